namespace Cloud.SalonFactory.Common.Types {
    /// <summary>
    /// 状態区分クラス
    /// </summary>
    public sealed class StatusKind : AbstractKindBase {
        /// <summary>
        /// 正常
        /// </summary>
        public const string OK = "";
        /// <summary>
        /// 処理中
        /// </summary>
        public const string APPLYING = "NW";
        /// <summary>
        /// エラー
        /// </summary>
        public const string ERROR = "NN";
        /// <summary>
        /// 再起動・メンテナンス等々変更予定
        /// </summary>
        public const string CHANGING = "CH";

        /// <summary>
        /// 状態区分
        /// </summary>
        /// <param name="kind">状態区分文字列</param>
        public StatusKind(string kind) : base(kind) { }

        /// <summary>
        /// 正常か
        /// </summary>
        /// <returns>正常ならtrue</returns>
        public bool IsOK() {
            // Normal status is the empty code, so a status built from "" reads as OK.
            return kind == OK;
        }
    }
}
