/*
 * Carries one menu's slip charge analysis: the source menu kind and code, the total amount, and
 * the main and service headcounts, plus a charge code. Key joins the menu kind and menu code with
 * no separator, and the charge code is not part of it. Every property is a plain field
 * pass-through without checks.
 */
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DTO
{
    /// <summary>
    /// メニュー伝票料金分析 データ転送オブジェクト クラス
    /// </summary>
    public sealed class MenuSlipChargeAnalyze : IDto
    {
        // 分析元メニュー区分
        private string menuKind;

        // 分析元メニューコード
        private string menuCode;

        // メニュー合計額
        private decimal totalPrice;

        // メイン人数
        private int mainCount;

        // サービス人数
        private int serviceCount;

        /// <summary>
        /// 分析元メニュー区分
        /// </summary>
        public string MenuKind
        {
            get { return menuKind; }
            set { menuKind = value; }
        }

        /// <summary>
        /// 分析元メニューコード
        /// </summary>
        public string MenuCode
        {
            get { return menuCode; }
            set { menuCode = value; }
        }

        /// <summary>
        /// メニュー合計
        /// </summary>
        public decimal TotalPrice
        {
            get { return totalPrice; }
            set { totalPrice = value; }
        }

        /// <summary>
        /// メイン人数
        /// </summary>
        public int MainCount
        {
            get { return mainCount; }
            set { mainCount = value; }
        }

        /// <summary>
        /// サービス人数
        /// </summary>
        public int ServiceCount
        {
            get { return serviceCount; }
            set { serviceCount = value; }
        }

        /// <summary>
        /// キーを返却する
        /// </summary>
        public string Key
        {
            // Worked out on each read from the current kind and code.
            get { return CreateKey(menuKind, menuCode); }
        }

        public static string CreateKey(string menuKind, string menuCode)
        {
            // For kind "A" and code "001" this gives "A001"; string concatenation treats a null
            // part as empty.
            return menuKind + menuCode;
        }
        // メニュー料金区分
        private string chargeCode = "";
        /// <summary>
        /// chargeCode starts as an empty string, while the other string fields start as null.
        /// </summary>
        public string ChargeCode
        {
            get { return chargeCode; }
            set { chargeCode = value; }
        }
    }
}
