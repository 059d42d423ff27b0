/*
 * Carries one row of a weak-customer analysis: an item label with this period's and last month's
 * customer counts and price totals, keyed by the label. It implements IDto directly, not
 * AbstractDtoBase, so it has no base members to inherit.
 */
namespace Cloud.SalonFactory.Client.Data.DTO
{
    /// <summary>
    /// 苦手客分析のDT0です。
    /// </summary>
    public sealed class WeakPointAnalyze :IDto
    {
        /// <summary>
        /// 文字列
        /// </summary>
        private string itemText;
        public string ItemText
        {
            get { return itemText; }
            set { itemText = value; }
        }
        /// <summary>
        /// 合計人数
        /// </summary>
        private int totalCount;
        public int TotalCount
        {
            get { return totalCount; }
            set { totalCount = value; }
        }
        /// <summary>
        /// 先月合計人数
        /// </summary>
        private int pastTotalCount;
        /// <summary>
        /// Paired with TotalCount, and PastTotalPrice with TotalPrice, so each row holds the
        /// current and last-month value side by side.
        /// </summary>
        public int PastTotalCount
        {
            get { return pastTotalCount; }
            set { pastTotalCount = value; }
        }
        /// <summary>
        /// 合計金額
        /// </summary>
        private double totalPrice;
        public double TotalPrice
        {
            get { return totalPrice; }
            set { totalPrice = value; }
        }
        /// <summary>
        /// 先月合計金額
        /// </summary>
        private double pastTotalPrice;
        public double PastTotalPrice
        {
            get { return pastTotalPrice; }
            set { pastTotalPrice = value; }
        }

        /// <summary>
        /// Rows with equal ItemText get equal keys; a null ItemText yields a null key.
        /// </summary>
        public string Key
        {
            get { return CreateKey(itemText); }
        }

        /// <summary>
        /// Static so callers can build the lookup key from label text alone; the key is the text
        /// unchanged, for example "A" maps to "A".
        /// </summary>
        public static string CreateKey(string itemText)
        {
            return itemText;
        }

    }
}
