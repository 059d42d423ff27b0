/*
 * Fills the inherited layoutList with four Layout entries keyed 0 to 3 and sets a row height of 20
 * with rowPad off; only the entry at key 0 is built with true.
 */
using Cloud.SalonFactory.Main.Common;

namespace Cloud.SalonFactory.Main.Analyzes.Controls
{
    public class WeakPointCellLayout : CellLayoutBase
    {
        protected override void InitializeLayoutList()
        {
            this.layoutList = new Cloud.SalonFactory.Common.Types.HashtableList();
            // The counter c supplies consecutive keys, so the order of the Add calls fixes each
            // entry's key.
            int c = 0;
            this.layoutList.Add(c, new Layout(66, true));
            c = (c + 1);
            this.layoutList.Add(c, new Layout(58, false));
            c = (c + 1);
            this.layoutList.Add(c, new Layout(73, false));
            c = (c + 1);
            this.layoutList.Add(c, new Layout(73, false));
            this.rowHeight = 20;
            this.rowPad = false;
        }
    }
}
