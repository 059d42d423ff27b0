/*
 * Holds one staff member's days off for a target year as twelve WorkOffDayFlag objects, one per
 * month, keyed by the year and the staff code. The constructor fills every month, and the month
 * setter ignores null flags and months outside 1 to 12. IsEmpty and Clone both read the months
 * through GetMonthWorkOffDayFlag, walking months 1 to 12. Clone copies the year, staff code, row
 * ID and a clone of each month's flag.
 */
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DTO
{
    /// <summary>
    /// スタッフ休日設定データ転送オブジェクト クラス
    /// </summary>
    public sealed class WorkOffDay : AbstractDtoBase
    {
        /// <summary>
        /// Month n is stored at index n - 1.
        /// </summary>
        private WorkOffDayFlag[] monthWorkOffDayFlags;

        /// <summary>
        /// The year and staff code both start as "", so a new instance's Key is "".
        /// </summary>
        private string targetYear = "";

        private string employeeCode = "";

        #region コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public WorkOffDay()
        {
            monthWorkOffDayFlags = new WorkOffDayFlag[12];
            for (int i = 0; i < 12; i++)
            {
                // Filling every slot lets IsEmpty call IsEmpty on each month without a null check.
                monthWorkOffDayFlags[i] = new WorkOffDayFlag();
            }
        }
        #endregion

        /// <summary>
        /// 対象年
        /// </summary>
        public string TargetYear
        {
            get { return targetYear; }
            set { targetYear = value; }
        }

        /// <summary>
        /// スタッフコード
        /// </summary>
        public string EmployeeCode
        {
            get { return employeeCode; }
            set { employeeCode = value; }
        }

        /// <summary>
        /// 指定された月の休日設定を取得する
        /// </summary>
        /// <param name="month">月</param>
        /// <returns>スタッフ休日設定</returns>
        public WorkOffDayFlag GetMonthWorkOffDayFlag(int month)
        {
            if (month >= 1 && month <= 12)
            {
                // Returns the stored instance itself, so callers edit this object's data through
                // it.
                return monthWorkOffDayFlags[month - 1];
            }
            else
            {
                // For a month outside 1 to 12, such as 0 or 13, a new detached flag is returned
                // and edits to it are lost.
                return new WorkOffDayFlag();
            }
        }

        /// <summary>
        /// 指定された月のスタッフ休日設定を設定する
        /// </summary>
        /// <param name="month">月</param>
        /// <param name="workOffDayFlag">スタッフ休日設定</param>
        public void SetMonthWorkOffDayFlag(int month, WorkOffDayFlag workOffDayFlag)
        {
            // Null or out-of-range calls are ignored, and the previous flag stays.
            if (month >= 1 && month <= 12 && workOffDayFlag != null)
            {
                monthWorkOffDayFlags[month - 1] = workOffDayFlag;
            }
        }

        /// <summary>
        /// 値を保持しているか
        /// </summary>
        /// <returns>true:空/false:休日設定が含まれる</returns>
        public bool IsEmpty()
        {
            // The loop runs over months 1 to 12 through the getter and returns false at the first
            // month that holds a setting.
            for (int i = 1; i <= 12; i++)
            {
                if (!GetMonthWorkOffDayFlag(i).IsEmpty())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// キーを返却する
        /// </summary>
        public override string Key
        {
            get { return CreateKey(targetYear, employeeCode); }
        }

        /// <summary>
        /// 指定された値からキー文字列を作成する
        /// </summary>
        /// <param name="targetYear">対象年</param>
        /// <param name="employeeCode">スタッフコード</param>
        /// <returns>キー文字列</returns>
        public static string CreateKey(string targetYear, string employeeCode)
        {
            // Year text followed directly by the staff code with no separator.
            return targetYear + employeeCode;
        }

        /// <summary>
        /// クローンを作成する
        /// </summary>
        /// <returns>クローン</returns>
        public WorkOffDay Clone()
        {
            // The new instance starts with twelve empty flags from its constructor.
            WorkOffDay cloneDto = new WorkOffDay();
            cloneDto.TargetYear = targetYear;
            cloneDto.EmployeeCode = employeeCode;
            for (int i = 1; i <= 12; i++)
            {
                // When the month holds null, null is passed on; the setter ignores it, so the
                // clone keeps its own empty flag for that month.
                cloneDto.SetMonthWorkOffDayFlag(i, GetMonthWorkOffDayFlag(i) == null ? null : GetMonthWorkOffDayFlag(i).Clone());
            }
            // Copies the inherited row ID so the clone refers to the same row.
            cloneDto.RowID = rowId;

            return cloneDto;
        }
    }
}
