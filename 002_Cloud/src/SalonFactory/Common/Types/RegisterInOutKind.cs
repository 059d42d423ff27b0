/*
 * One-letter codes for the kinds of cash-register entries: paying in, paying out, preparing and
 * checking the register, exchange, sales slips, other, and none. Each static property builds a new
 * instance, and Name gives the Japanese label. RegisterInOutKinds lists the entries in a fixed
 * order.
 */
namespace Cloud.SalonFactory.Common.Types {

    using System.Collections.Generic;

    public sealed class RegisterInOutKind : AbstractKindBase {
        public const string NONE = "N";
        public const string IN = "I";
        public const string OUT = "O";
        public const string PREPARE = "P";
        public const string CONFIRM = "C";
        public const string EXCHANGE = "E";
        public const string UNCERTAINLY = "U";
        public const string SLIP = "S";

        /// <summary>
        /// Each property creates a fresh instance, so callers never share one that might be
        /// changed.
        /// </summary>
        public static RegisterInOutKind In {
            get {
                return new RegisterInOutKind(IN);
            }
        }
        public static RegisterInOutKind Out {
            get {
                return new RegisterInOutKind(OUT);
            }
        }
        public static RegisterInOutKind Prepare {
            get {
                return new RegisterInOutKind(PREPARE);
            }
        }
        public static RegisterInOutKind Confirm {
            get {
                return new RegisterInOutKind(CONFIRM);
            }
        }
        public static RegisterInOutKind Exchange {
            get {
                return new RegisterInOutKind(EXCHANGE);
            }
        }
        public static RegisterInOutKind Slip {
            get {
                return new RegisterInOutKind(SLIP);
            }
        }
        public static RegisterInOutKind Uncertainly {
            get {
                return new RegisterInOutKind(UNCERTAINLY);
            }
        }
        public static RegisterInOutKind None {
            get {
                return new RegisterInOutKind(NONE);
            }
        }
        /// <summary>
        /// Both constructors are private, so instances come only from the static properties and
        /// Clone.
        /// </summary>
        private RegisterInOutKind() {
        }
        private RegisterInOutKind(string kind) : base(kind) {
        }

        public RegisterInOutKind Clone() {
            return new RegisterInOutKind(kind);
        }

        public string Name {
            get {
                // Maps each of the eight codes to its Japanese label, for example "I" to 入金 and
                // "S" to 売上会計.
                switch (kind) {
                    case IN:
                        return "入金";
                    case OUT:
                        return "出金";
                    case PREPARE:
                        return "レジ準備";
                    case CONFIRM:
                        return "レジ確認";
                    case EXCHANGE:
                        return "両替";
                    case SLIP:
                        return "売上会計";
                    case UNCERTAINLY:
                        return "その他";
                    case NONE:
                        return "不明";
                }
                // For an unknown code, a warning with the bad value is logged and "？" is returned
                // instead of throwing.
                logger.Warn("不正な入出金区分:" + kind);
                return "？";
            }
        }

        public static IList<RegisterInOutKind> RegisterInOutKinds {
            get {
                // The order is Prepare, Confirm, In, Out, Exchange, Uncertainly, then None. Slip
                // is not in this list even though it has a property and a name.
                IList<RegisterInOutKind> RegisterInOutKinds = new List<RegisterInOutKind>();
                RegisterInOutKinds.Add(RegisterInOutKind.Prepare);
                RegisterInOutKinds.Add(RegisterInOutKind.Confirm);
                RegisterInOutKinds.Add(RegisterInOutKind.In);
                RegisterInOutKinds.Add(RegisterInOutKind.Out);
                RegisterInOutKinds.Add(RegisterInOutKind.Exchange);
                RegisterInOutKinds.Add(RegisterInOutKind.Uncertainly);
                RegisterInOutKinds.Add(RegisterInOutKind.None);
                return RegisterInOutKinds;
            }
        }
    }
}
