/*
 * Fills the inherited layoutList with six Layout entries keyed 0 to 5, then sets the inherited
 * rowHeight to 30 and turns rowPad off.
 */
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Common;

namespace Cloud.SalonFactory.Main.Customers.Controls
{
  public class ConditionCellLayout : 
    CellLayoutBase
  {
    protected override void InitializeLayoutList()
    {
      this.layoutList = new HashtableList();
      // key++ hands out keys in insertion order, so each entry's key equals its position, 0
      // through 5.
      int key = 0;
      this.layoutList.Add(key++, new Layout(0.0f, false));
      this.layoutList.Add(key++, new Layout(0.0f, false));
      this.layoutList.Add(key++, new Layout(0.0f, false));
      this.layoutList.Add(key++, new Layout(90f, false));
      // Key 4 is the only entry here built with true.
      this.layoutList.Add(key++, new Layout(120f, true));
      this.layoutList.Add(key++, new Layout(30f, false));
      this.rowHeight = 30f;
      this.rowPad = false;
    }
  }
}
