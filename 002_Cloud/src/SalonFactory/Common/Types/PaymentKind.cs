/*
 * Holds a payment kind code with two values, Active and Deactive, each getter building a new
 * instance; the codes themselves are public consts usable outside the class.
 */
namespace Cloud.SalonFactory.Common.Types {
    /// <summary>
    /// 支払区分クラスです。
    /// </summary>
    public sealed class PaymentKind : AbstractKindBase {
        /// <summary>有効</summary>
        public const string ACTIVE   = "";
        /// <summary>無効</summary>
        public const string DEACTIVE = "D";

        /// <summary>支払区分（有効）</summary>
        public static PaymentKind Active {
            get { return new PaymentKind(ACTIVE); }
        }

        /// <summary>支払区分（無効）</summary>
        public static PaymentKind Deactive {
            get { return new PaymentKind(DEACTIVE); }
        }

        private PaymentKind(string kind) : base(kind) {
        }

        private PaymentKind() {
        }
    }
}
