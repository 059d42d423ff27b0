using Cloud.SalonFactory.Main.Common;

namespace Cloud.SalonFactory.Main.Analyzes.Controls
{
    /// <summary>
    /// クロス売上集計条件一覧（名称・説明・登録日）のレイアウト
    /// </summary>
    public class CrossFavoriteCellLayout : CellLayoutBase
    {
        protected override void InitializeLayoutList()
        {
            this.layoutList = new Cloud.SalonFactory.Common.Types.HashtableList();
            // Keys start at 0 and follow column order. Inserting a column shifts the keys of every
            // column after it.
            int index = 0;
            this.layoutList.Add(index++, new Layout(180f, false));  // 名称
            this.layoutList.Add(index++, new Layout(210f, true));   // 説明
            this.layoutList.Add(index++, new Layout(80f, false));   // 登録日
            this.rowHeight = 20;
            this.rowPad = false;
        }
    }
}
