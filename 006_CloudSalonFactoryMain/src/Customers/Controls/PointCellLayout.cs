/*
 * Defines a three-column cell layout, keyed 0 to 2, with widths of 80, 80 and 60 and a true flag
 * for each, plus a row height of 20 with row padding switched on.
 */
using Cloud.SalonFactory.Main.Common;

namespace Cloud.SalonFactory.Main.Customers.Controls
{
    public class PointCellLayout : CellLayoutBase
    {
        protected override void InitializeLayoutList()
        {
            layoutList = new Cloud.SalonFactory.Common.Types.HashtableList();

            int c = 0;
            layoutList.Add(c++, new Cloud.SalonFactory.Main.Common.CellLayoutBase.Layout(80, true));
            layoutList.Add(c++, new Cloud.SalonFactory.Main.Common.CellLayoutBase.Layout(80, true));
            layoutList.Add(c++, new Cloud.SalonFactory.Main.Common.CellLayoutBase.Layout(60, true));

            rowHeight = 20;
            rowPad = true;
        }
    }
}
