/*
 * Holds one staff member's analysis row: staff code, analysis date text, past display level, menu
 * totaling category, and a headcount and amount total. It implements IDto with a Key built only
 * from the staff code. The date text, display level and totaling category play no part in the key,
 * so rows for the same staff under different totaling categories share one key.
 */
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DTO
{
    /// <summary>
    /// スタッフ情報分析 データ転送オブジェクト クラス
    /// </summary>
    public sealed class EmployeeAnalyze : IDto
    {
        // 表示対象スタッフコード
        private string employeeCode;

        // 分析対象日「yyyy/mm/dd」
        private string dateText;

        // 過去レベル表示
        private int pastShowLevel;

        // メニュー集計区分
        private string menuTotalKind;

        // スタッフ合計人数「メニュー集計区分ごと」
        private int totalCount;

        // スタッフ合計金額「メニュー集計区分ごと」
        private double totalPrice;

        /// <summary>
        /// 表示対象スタッフコード
        /// </summary>
        public string EmployeeCode
        {
            // All properties are plain field pass-throughs with no checks, so null strings are
            // stored as given.
            get { return employeeCode; }
            set { employeeCode = value; }
        }

        /// <summary>
        /// 分析対象日「yyyy/mm/dd」
        /// </summary>
        public string DateText
        {
            get { return dateText; }
            set { dateText = value; }
        }

        /// <summary>
        /// 過去レベル表示
        /// </summary>
        public int PastShowLevel
        {
            get { return pastShowLevel; }
            set { pastShowLevel = value; }
        }

        /// <summary>
        /// メニュー集計区分
        /// </summary>
        public string MenuTotalKind
        {
            get { return menuTotalKind; }
            set { menuTotalKind = value; }
        }

        /// <summary>
        /// スタッフ合計人数
        /// </summary>
        public int TotalCount
        {
            get { return totalCount; }
            set { totalCount = value; }
        }

        /// <summary>
        /// スタッフ合計金額
        /// </summary>
        public double TotalPrice
        {
            get { return totalPrice; }
            set { totalPrice = value; }
        }

        /// <summary>
        /// キーを返却する
        /// </summary>
        public string Key
        {
            // Worked out on every read, so assigning EmployeeCode changes the key at once.
            get { return CreateKey(employeeCode); }
        }

        /// <summary>
        /// 指定された値からキー文字列を作成する
        /// </summary>
        /// <param name="employeeCode">スタッフコード</param>
        /// <returns>キー文字列</returns>
        public static string CreateKey(string employeeCode)
        {
            // Returns the code unchanged; a null code gives a null key.
            return employeeCode;
        }
    }
}
