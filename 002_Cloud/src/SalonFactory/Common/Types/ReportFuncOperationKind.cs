/*
 * Pairs a report function kind with an operation kind, so that the two can be copied and compared
 * as one value.
 */
namespace Cloud.SalonFactory.Common.Types {
    
    public sealed class ReportFuncOperationKind {

        public ReportFuncOperationKind() : this(ReportFuncKind.None, OperationKind.None) {
        }

        public ReportFuncOperationKind(ReportFuncKind funcKind, OperationKind operationKind) {
            this.reportFuncKind = funcKind;
            this.operationKind = operationKind;
        }

        public ReportFuncKind ReportFuncKind {
            get {
                return reportFuncKind;
            }
            set {
                reportFuncKind = value;
            }
        }

        public OperationKind OperationKind {
            get {
                return operationKind;
            }
            set {
                operationKind = value;
            }
        }

        public ReportFuncOperationKind Clone() {
            // Each part is copied through its own Clone, so the copy does not share either kind
            // object with the original.
            return new ReportFuncOperationKind(this.reportFuncKind.Clone(), this.operationKind.Clone());
        }

        public bool IsSame(ReportFuncOperationKind kind) {
            // Compares the Kind codes of both parts, not the object references. A null argument or
            // a null part throws NullReferenceException.
            return this.reportFuncKind.Kind == kind.reportFuncKind.Kind && this.operationKind.Kind == kind.operationKind.Kind;
        }

        /// <summary>
        /// Joins the two Kind codes with Environment.NewLine. This is declared without override, so
        /// it is used only when called through this type.
        /// </summary>
        public string ToString() {
            return reportFuncKind.Kind + System.Environment.NewLine + operationKind.Kind;
        }
        private ReportFuncKind reportFuncKind;
        private OperationKind operationKind;
    }
}
