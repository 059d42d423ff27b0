/*
 * Holds the holiday settings for one target year as twelve HolidayFlag objects, one per month,
 * keyed by the year string. The constructor fills every month with a new HolidayFlag, and the
 * setter rejects null flags and out-of-range months. The getter returns the stored instance for
 * months 1 to 12, so callers change the year's data by editing the returned flag. IsEmpty checks
 * all twelve months, and Clone copies the year, the row ID and a clone of each month's flag.
 */
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DTO
{
    /// <summary>
    /// 休日設定 データ転送オブジェクト クラス
    /// </summary>
    public sealed class Holiday : AbstractDtoBase
    {

        /// <summary>
        /// Month n is stored at index n - 1, so January is index 0 and December is index 11.
        /// </summary>
        private HolidayFlag[] monthHolidayFlags;

        private string targetYear = "";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="targetYear">対象年</param>
        public Holiday(string targetYear)
        {
            this.targetYear = targetYear;

            // Every slot is filled here, which is what lets IsEmpty call IsEmpty on each element
            // without a null check.
            monthHolidayFlags = new HolidayFlag[12];
            for (int i = 0; i < 12; i++)
            {
                monthHolidayFlags[i] = new HolidayFlag();
            }
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public Holiday() : this("") { }
        /// <summary>
        /// 対象年
        /// </summary>
        public string TargetYear
        {
            get { return targetYear; }
            set { targetYear = value; }
        }

        /// <summary>
        /// 指定された月の休日設定を取得する
        /// </summary>
        /// <param name="month">月</param>
        /// <returns>休日設定</returns>
        public HolidayFlag GetMonthHolidayFlag(int month)
        {
            if (month >= 1 && month <= 12)
            {
                // Returns the stored object itself, not a copy, so edits to it change this
                // Holiday.
                return monthHolidayFlags[month - 1];
            }
            else
            {
                // A month outside 1 to 12, for example 0 or 13, gets a new detached flag, and
                // changes made to it are not kept anywhere.
                return new HolidayFlag();
            }
        }

        /// <summary>
        /// 指定された月の休日設定を設定する
        /// </summary>
        /// <param name="month">月</param>
        /// <param name="holidayFlag">休日設定</param>
        public void SetMonthHolidayFlag(int month, HolidayFlag holidayFlag)
        {
            // A null flag or an out-of-range month is ignored, and the month keeps its previous
            // flag.
            if (month >= 1 && month <= 12 && holidayFlag != null)
            {
                monthHolidayFlags[month - 1] = holidayFlag;
            }
        }

        /// <summary>
        /// 値を保持しているか
        /// </summary>
        /// <returns>true:空/false:とくていの休日が含まれる</returns>
        public bool IsEmpty()
        {
            for (int i = 0; i < 12; i++)
            {
                // Stops at the first month that holds a setting; with only March set, this returns
                // false at i = 2.
                if (!monthHolidayFlags[i].IsEmpty())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// クローンを作成する
        /// </summary>
        /// <returns>クローン</returns>
        public Holiday Clone()
        {
            // The default constructor has already filled all twelve months with empty flags before
            // they are overwritten below.
            Holiday cloneDto = new Holiday();
            cloneDto.TargetYear = targetYear;
            for (int i = 0; i < 12; i++)
            {
                //エラーになるのでNULLが設定されてしまった場合
                //空にして新しいオブジェクトを設定する
                if (monthHolidayFlags[i] == null)
                {
                    // Because SetMonthHolidayFlag ignores null, this leaves the empty flag that
                    // the clone's constructor created for that month.
                    cloneDto.SetMonthHolidayFlag(i + 1, null);
                }
                else
                {
                    cloneDto.SetMonthHolidayFlag(i + 1, monthHolidayFlags[i].Clone());
                }
            }
            // rowId is inherited from AbstractDtoBase; copying it ties the clone to the same row
            // as the source.
            cloneDto.RowID = rowId;

            return cloneDto;
        }

        /// <summary>
        /// キーを返却する
        /// </summary>
        public override string Key
        {
            get { return CreateKey(targetYear); }
        }

        /// <summary>
        /// 指定された値からキー文字列を作成する
        /// </summary>
        /// <param name="targetYear">対象年</param>
        /// <returns>キー文字列</returns>
        public static string CreateKey(string targetYear)
        {
            // The key is the year text exactly as stored.
            return targetYear;
        }
    }
}
