/*
 * A checkbox that carries one report-function and operation-kind pair and hands that pair out only
 * while it is ticked. Callers can read the stored pair at any time through the property, but the
 * getter method gives them the pair only for checked boxes.
 */
using Cloud.SalonFactory.Common.Types;
using System.Windows.Forms;

namespace Cloud.SalonFactory.Main.Shops.Controls
{
    public class ReportFuncOperationCheckBox : CheckBox
    {
        //レポート機能、オペレーション区分
        private ReportFuncOperationKind reportFuncOperationKind;

        public ReportFuncOperationCheckBox()
            : base()
        {
            // Starts with both kinds set to None, so the property holds a value even before a
            // caller assigns one.
            reportFuncOperationKind = new ReportFuncOperationKind(
                ReportFuncKind.None, OperationKind.None);
        }

        //レポート機能、オペレーション区分を取得、設定します
        public ReportFuncOperationKind ReportFuncOperationKind
        {
            get
            {
                return this.reportFuncOperationKind;
            }
            set
            {
                this.reportFuncOperationKind = value;
            }
        }

        //GetReportFuncOperationKind
        public ReportFuncOperationKind GetReportFuncOperationKind()
        {
            // An unchecked box gives null, so a caller gathering pairs from several boxes must
            // skip null results.
            if (this.Checked == false)
            {
                return null;
            }
            return this.reportFuncOperationKind;
        }
    }
}
