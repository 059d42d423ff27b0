/*
 * A spread grid that takes its cell layout from a WeakPointCellLayout. When a cell below the
 * column header is clicked, it makes the clicked row the selected row of the active
 * WeakPointSheetView before the base click handling runs. If that handling cancels the click, the
 * earlier selected row is put back.
 */
namespace Cloud.SalonFactory.Main.Analyzes.Controls {
    using FarPoint.Win.Spread;
    using Cloud.SalonFactory.Main.Common;

    using FS = FarPoint.Win.Spread.FpSpread;
    using SCCHS = FarPoint.Win.Spread.CellClickEventHandler;
    using SCLOS = FarPoint.Win.Spread.CellClickEventArgs;

    using FarPoint.Win;

    using System.Windows.Forms;


    internal class WeakPointSpread : FpSpread2 {
        private SpreadCellLayout cellLayout;

        private int spreadNumber;

        public WeakPointSpread() : base() {
            cellLayout = new SpreadCellLayout(this, new WeakPointCellLayout());
        }

        protected override void OnCellClick(CellClickEventArgs e) {
            WeakPointSheetView sheet = null;
            int activateRow = -1;
            if (!e.ColumnHeader) {
                sheet = this.ActiveSheet as WeakPointSheetView;
                // Saved so that a cancelled click can restore it.
                activateRow = sheet.SelectedRow;
                // Tag holds the value that was selected before this click, and it keeps that value
                // even when the click is cancelled.
                sheet.Tag = sheet.SelectedValue;
                sheet.SelectedRow = e.Row;
            }
            base.OnCellClick(e);
            if (!e.ColumnHeader && e.Cancel) {
                sheet.SelectedRow = activateRow;
            }
        }

        public int SpreadNumber {
            get { return this.spreadNumber; }
            set { this.spreadNumber = value; }
        }
    }
}
