/*
 * Builds twenty Layout entries keyed 0 to 19 in the inherited layoutList, then sets a row height
 * of 30 with rowPad off. The entries follow one seven-entry pattern: three entries with 0, then
 * 90, 120 with true, 30 and 10. The pattern runs twice and then once more without the final 10, so
 * keys 4, 11 and 18 are the only ones built with true.
 */
using Cloud.SalonFactory.Main.Common;

namespace Cloud.SalonFactory.Main.Customers.Controls
{
    public class ConditionArrangeCellLayout : CellLayoutBase
    {
        protected override void InitializeLayoutList()
        {
            this.layoutList = new Cloud.SalonFactory.Common.Types.HashtableList();
            // Each Add uses the current c and then increments it, so inserting or removing an
            // entry shifts the key of every later entry; for example, deleting the entry at key 5
            // would move the second group's true entry from key 11 to key 10.
            int c = 0;
            this.layoutList.Add(c, new Layout(0, false));
            c = (c + 1);
            this.layoutList.Add(c, new Layout(0, false));
            c = (c + 1);
            this.layoutList.Add(c, new Layout(0, false));
            c = (c + 1);
            this.layoutList.Add(c, new Layout(90, false));
            c = (c + 1);
            this.layoutList.Add(c, new Layout(120, true));
            c = (c + 1);
            this.layoutList.Add(c, new Layout(30, false));
            c = (c + 1);
            this.layoutList.Add(c, new Layout(10, false));
            c = (c + 1);
            this.layoutList.Add(c, new Layout(0, false));
            c = (c + 1);
            this.layoutList.Add(c, new Layout(0, false));
            c = (c + 1);
            this.layoutList.Add(c, new Layout(0, false));
            c = (c + 1);
            this.layoutList.Add(c, new Layout(90, false));
            c = (c + 1);
            this.layoutList.Add(c, new Layout(120, true));
            c = (c + 1);
            this.layoutList.Add(c, new Layout(30, false));
            c = (c + 1);
            this.layoutList.Add(c, new Layout(10, false));
            c = (c + 1);
            this.layoutList.Add(c, new Layout(0, false));
            c = (c + 1);
            this.layoutList.Add(c, new Layout(0, false));
            c = (c + 1);
            this.layoutList.Add(c, new Layout(0, false));
            c = (c + 1);
            this.layoutList.Add(c, new Layout(90, false));
            c = (c + 1);
            this.layoutList.Add(c, new Layout(120, true));
            c = (c + 1);
            this.layoutList.Add(c, new Layout(30, false));
            this.rowHeight = 30;
            this.rowPad = false;
        }
    }
}
