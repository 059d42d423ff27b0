/*
 * Separates ordinary options from hidden system entries by a kind code; Option and System build
 * the two values and IsOption tests for the first.
 */
namespace Cloud.SalonFactory.Common.Types {
    /// <summary>
    /// オプション区分クラスです。
    /// </summary>
    public sealed class OptionKind : AbstractKindBase {
        /// <summary>オプション</summary>
        private const string OPTION  = "";
        /// <summary>システム（非表示）</summary>
        private const string SYSTEM  = "S";

        /// <summary>オプション</summary>
        public static OptionKind Option {
            get { return new OptionKind(OPTION); }
        }

        /// <summary>システム（非表示）</summary>
        public static OptionKind System {
            get { return new OptionKind(SYSTEM); }
        }

        private OptionKind() {
        }

        private OptionKind(string kind) : base(kind) {
        }

        #region Public Methods ---------------
        /// <summary>
        /// オプションならtrueを返します。
        /// </summary>
        public bool IsOption() {
            // Only the OPTION code counts; a System instance or any other code returns false.
            return this.kind == OPTION;
        }
        #endregion
    }
}
