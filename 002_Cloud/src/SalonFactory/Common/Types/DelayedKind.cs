/*
 * Wraps a delay flag as a kind code, with None and Delayed as the two factory values and Text
 * giving the label to print.
 */
namespace Cloud.SalonFactory.Common.Types {
    /// <summary>
    /// 延滞区分クラスです。
    /// </summary>
    public sealed class DelayedKind : AbstractKindBase {
        /// <summary>延滞</summary>
        private const string DELAYED  = "D";

        /// <summary>通常</summary>
        public static DelayedKind None {
            get { return new DelayedKind(""); }
        }

        /// <summary>延滞</summary>
        public static DelayedKind Delayed {
            get { return new DelayedKind(DELAYED); }
        }

        private DelayedKind() {
        }

        private DelayedKind(string kind) : base(kind) {
        }

        #region Public Methods ----------
        /// <summary>
        /// 延滞の場合は"延滞"、通常の場合は""を返します。
        /// </summary>
        public string Text {
            get {
                // Any code other than DELAYED, including None's, gives an empty label, so
                // non-delayed values produce no text.
                return (kind == DELAYED ? "延滞" : "");
            }
        }
        #endregion
    }
}
