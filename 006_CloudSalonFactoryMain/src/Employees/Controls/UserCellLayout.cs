/*
 * Sets up a three-column cell layout with widths 100, 120 and 40, rows 20 high and no row padding.
 */
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Common;
using System.Windows.Forms;
namespace Cloud.SalonFactory.Main.Employees.Controls
{
  public class UserCellLayout: CellLayoutBase
  {
    protected override void InitializeLayoutList()
    {
      this.layoutList = new HashtableList();
      // Post-increment keys the columns 0, 1 and 2 in the order they are added.
      int num = 0;
      this.layoutList.Add(num++, new CellLayoutBase.Layout(100f, false));
      this.layoutList.Add(num++, new CellLayoutBase.Layout(120f, true));
      this.layoutList.Add(num++, new CellLayoutBase.Layout(40f, false));
      this.rowHeight = 20f;
      this.rowPad = false;
    }
  }
}
