/*
 * Two-state display choice for a percentage, where an empty code means hidden and "S" means shown;
 * Name gives the Japanese label and IsTrue gives the same reading as IsShow.
 */
namespace Cloud.SalonFactory.Common.Types {

    public sealed class PercentShowKind : AbstractKindExBase {
        public const string HIDDEN = "";
        public const string SHOW = "S";
     
        public static PercentShowKind Show {
            get {
                return new PercentShowKind(SHOW);
            }
        }

        public static PercentShowKind Hidden {
            get {
                return new PercentShowKind(HIDDEN);
            }
        }
        
        private PercentShowKind() {
        }

        private PercentShowKind(string kind) : base(kind) {
        }

        public string Name {
            get {
                // Only "S" is named as shown; any other code, unknown ones included, reads as
                // hidden.
                switch (kind) {
                    case SHOW:
                        return "表示";
                }
                return "非表示";
            }
        }

        public bool IsShow() {
            return kind == SHOW;
        }
        
        /// <summary>
        /// Maps this kind onto the boolean that the base class asks for, so true means shown.
        /// </summary>
        protected override bool IsTrue() {
            return this.IsShow();
        }
        
        public PercentShowKind Clone() {
            return new PercentShowKind(kind);
        }
    }
}
