namespace Cloud.SalonFactory.Main.Common
{
    using FarPoint.Win.Spread;

    /// <summary>
    /// FpSpreadのサブクラス
    /// <para>リンクボタンタイプのセルクリック時に一回目を無視される問題を解消する。</para>
    /// </summary>
    internal class FpSpread2 : FpSpread    
    {
        /// <summary>
        /// OnCellClickイベントを上書きする。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnCellClick(CellClickEventArgs e)
        {
            // Takes focus before base handling so the first click on a link-button cell is not
            // swallowed.
            this.Focus();                   // 注) FpSpreadのフォーカスを持ってくるとうまくいった。this.ParentでもNG
            base.OnCellClick(e);
        }
    }
}
