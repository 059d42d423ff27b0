/*
 * Builds the same first five entries as ConditionCellLayout, keys 0 to 4, without its final 30f
 * entry, and uses the same row height and row padding.
 */
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Common;

namespace Cloud.SalonFactory.Main.Customers.Controls
{
  public class ConditionCellLayout2 : 
    CellLayoutBase
  {
    protected override void InitializeLayoutList()
    {
      this.layoutList = new HashtableList();
      // Keys start at 0, so each entry's key matches its position.
      int key = 0;
      this.layoutList.Add(key++, new Layout(0.0f, false));
      this.layoutList.Add(key++, new Layout(0.0f, false));
      this.layoutList.Add(key++, new Layout(0.0f, false));
      this.layoutList.Add(key++, new Layout(90f, false));
      // Key 4, the last entry, is the only one built with true.
      this.layoutList.Add(key++, new Layout(120f, true));
      this.rowHeight = 30f;
      this.rowPad = false;
    }
  }
}
