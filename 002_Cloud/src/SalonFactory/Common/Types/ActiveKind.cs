/*
 * Models a two-state usage flag as a mutable kind code. Active and Deactive build instances around
 * ACTIVE and DEACTIVE. IsActive and Name read the stored code, SetActive and SetDeactive overwrite
 * it in place, and IsTrue answers the base class's override with IsActive.
 */
namespace Cloud.SalonFactory.Common.Types {
    /// <summary>
    /// 使用区分クラスです。
    /// </summary>
    public sealed class ActiveKind : AbstractKindExBase {
        /// <summary>使用中</summary>
        private const string ACTIVE = "";
        /// <summary>使用停止中</summary>
        private const string DEACTIVE = "D";
        /// <summary>使用区分（使用中）</summary>
        public static ActiveKind Active {
            // Each read builds a new instance, so calling SetDeactive on one caller's value cannot
            // change what later reads of Active return.
            get { return new ActiveKind(ACTIVE); }
        }

        /// <summary>使用区分（使用停止中）</summary>
        public static ActiveKind Deactive {
            get { return new ActiveKind(DEACTIVE); }
        }

        private ActiveKind() {
        }

        private ActiveKind(string kind) : base(kind) {
        }

        #region Public Methods ---------------
        /// <summary>
        /// 名称を返します。
        /// </summary>
        public string Name {
            get {
                // Any code other than ACTIVE, not only DEACTIVE, yields 使用停止中.
                return kind == ACTIVE ? "使用中" : "使用停止中";
            }
        }

        /// <summary>
        /// Trueならば使用中です。
        /// </summary>
        public bool IsActive() {
            return kind == ACTIVE;
        }

        /// <summary>
        /// 値をActiveに設定します。
        /// </summary>
        public void SetActive() {
            kind = ACTIVE;
        }

        /// <summary>
        /// 値をDeactiveに設定します。
        /// </summary>
        public void SetDeactive() {
            kind = DEACTIVE;
        }

        /// <summary>
        /// 使用中ならばtrueを返す
        /// </summary>
        protected override bool IsTrue() {
            return this.IsActive();
        }

        /// <summary>
        /// インスタンスを複製して返します。
        /// </summary>
        /// <returns>複製された使用区分</returns>
        public ActiveKind Clone() {
            // The copy has its own code, so later SetActive or SetDeactive calls on either object
            // leave the other unchanged.
            return new ActiveKind(this.kind);
        }
        #endregion
    }
}
