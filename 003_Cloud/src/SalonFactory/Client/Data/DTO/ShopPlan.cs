/*
 * Represents one salon schedule entry built on AbstractPlanBase's period and time fields, adding a
 * plan kind letter, a reason kind and a manager number. Several methods switch on the kind letter
 * (B, R, N, H, F, D, C) to derive what a schedule sheet shows: a display name, a single character
 * and whether a time range exists, and unknown letters fall to a default in each. Static helpers
 * build the dictionary key from the sequence, a sub key from the kind letter and a link key from a
 * date plus kind. Clone copies the entry, and PlanComparer orders entries by insert time.
 */
using System;
using System.Collections.Generic;

using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DTO
{
    /// <summary>
    /// saloonplanの内容を取り扱うクラスです。
    /// </summary>
    public sealed class ShopPlan : AbstractPlanBase
    {
        #region 変数

        /// <summary>予定区分</summary>
        private ShopPlanKind shopPlanKind = ShopPlanKind.Business;

        /// <summary>予定理由</summary>
        private ShopPlanReasonKind shopPlanReasonKind = ShopPlanReasonKind.None;

        /// <summary>店長識別番号</summary>
        private String shopPlanMgrNumber;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 予定期間からサロン予定内容を作成する
        /// </summary>
        public ShopPlan(DateTime targetStartDate, DateTime targetEndDate)
            : this(targetStartDate, targetEndDate, ShopPlanKind.Business, ShopPlanReasonKind.None)
        {
        }

        /// <summary>
        /// サロン予定内容を作成する
        /// </summary>
        /// <param name="targetStartDate">予定開始日</param>
        /// <param name="targetEndDate">予定終了日</param>
        /// <param name="shopPlanKind">予定区分</param>
        /// <param name="shopPlanReasonKind">予定理由</param>
        public ShopPlan(DateTime targetStartDate, DateTime targetEndDate, 
                        ShopPlanKind shopPlanKind, ShopPlanReasonKind shopPlanReasonKind)
        {
            // 必要な項目を設定する
            this.targetStartDate = targetStartDate;
            // Only the period and the two kinds are set here; times, name, sequence and the other
            // base fields keep whatever AbstractPlanBase initializes them to.
            this.targetEndDate = targetEndDate;
            this.shopPlanKind = shopPlanKind;
            this.shopPlanReasonKind = shopPlanReasonKind;
        }

        /// <summary>
        /// デフォルトコンストラクタです
        /// </summary>
        public ShopPlan()
        {
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 予定区分を取得、及び設定する
        /// </summary>
        public ShopPlanKind ShopPlanKind
        {
            get { return shopPlanKind; }
            set { shopPlanKind = value; }
        }

        /// <summary>
        /// 予定理由を取得、及び設定する
        /// </summary>
        public ShopPlanReasonKind ShopPlanReasonKind
        {
            get { return shopPlanReasonKind; }
            set { shopPlanReasonKind = value; }
        }

        /// <summary>
        /// 店長識別番号を取得、及び設定する
        /// </summary>
        public String ShopPlanMgrNumber
        {
            get { return shopPlanMgrNumber; }
            set { shopPlanMgrNumber = value; }
        }

        /// <summary>
        /// 仮休キーを取得する
        /// </summary>
        /// <returns>仮休キー</returns>
        public Char GetVirtualHolidayChar()
        {
            // Kinds B, R and F, and any unlisted letter, map to 'R'; only N and H keep their own
            // letter. Unlike GetPlanHolidayChar this never yields '\0' or 'T' and ignores the
            // reason kind.
            switch (shopPlanKind.Kind)
            {
                case "B":
                    return Convert.ToChar('R');

                case "R":
                    return Convert.ToChar('R');

                case "N":
                    return Convert.ToChar('N');

                case "H":
                    return Convert.ToChar('H');

                case "F":
                    return Convert.ToChar('R');

                default:
                    return Convert.ToChar('R');
            }
        }

        /// <summary>
        /// DictionaryKeyを取得する
        /// </summary>
        public override String Key
        {
            // Built from the inherited sequence number as its decimal string, e.g. sequence 12
            // gives "12", so entries are unique in a dictionary only while sequences are.
            get { return CreateKey(sequence); }
        }

        /// <summary>
        /// サブDictionaryKeyを取得する
        /// </summary>
        public String SubKey
        {
            // Only the kind letter, so every plan of the same kind shares one sub key.
            get { return CreateSubKey(shopPlanKind); }
        }

        /// <summary>
        /// リンクキーを作成する
        /// </summary>
        public static String CreateLinkKey(DateTime targetDate, ShopPlanKind shopPlanKind)
        {
            // The date is formatted as zero-padded year/month/day with the kind letter appended
            // directly, so kind H gives the date text followed by H. The time of day is dropped,
            // so two plans of the same kind on one date share a link key. The / in the pattern is
            // replaced by the current culture's date separator.
            return targetDate.ToString("yyyy/MM/dd") + shopPlanKind.Kind;
        }

        /// <summary>
        /// DictionaryKeyを作成する
        /// </summary>
        public static String CreateKey(Int32 sequence)
        {
            return sequence.ToString();
        }

        /// <summary>
        /// サブDictionaryKeyを作成する
        /// </summary>
        public static String CreateSubKey(ShopPlanKind shopPlanKind)
        {
            return shopPlanKind.Kind;
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 予定名称を取得する
        /// </summary>
        /// <returns>予定名称</returns>
        public String GetPlanName()
        {
            // Most kinds return the kind's own name; H may use the reason's name, F uses the
            // free-text planName, and an unlisted letter returns null, so callers must handle
            // null.
            switch (shopPlanKind.Kind)
            {
                case "B":
                    return shopPlanKind.Name;

                case "R":
                    return shopPlanKind.Name;

                case "N":
                    return shopPlanKind.Name;

                case "H":
                    // A holiday with reason None shows the generic kind name; any other reason
                    // shows that reason's name instead.
                    if (shopPlanReasonKind.IsNone())
                    {
                        return shopPlanKind.Name;
                    }
                    else
                    {
                        return shopPlanReasonKind.Name;
                    }

                case "F":
                    return planName;

                case "D":
                    return shopPlanKind.Name;

                case "C":
                    return shopPlanKind.Name;

                default:
                    return null;
            }
        }

        /// <summary>
        /// シートに表示する時間が存在するかを確認する
        /// </summary>
        /// <returns>存在する(true) or 存在しない(false)</returns>
        public Boolean ExistPlanTime()
        {
            // True only when the sheet has a time range to draw: B and R whenever start and end
            // differ, F when not all-day and the times differ, every other kind false. A B plan
            // from 10:00 to 10:00 therefore reports false.
            switch (shopPlanKind.Kind)
            {
                case "B":
                case "R":
                    return !(Time.Same(startTime, endTime));

                case "N":
                    return false;

                case "H":
                    return false;

                case "F":
                    if (!allDayKind.IsAllDay())
                    {
                        return !(Time.Same(startTime, endTime));
                    }
                    else
                    { 
                        return false;
                    }
                default:
                    return false;
            }
        }

        /// <summary>
        /// シートに表示する値を取得する
        /// </summary>
        /// <returns>シートに表示する値</returns>
        public Char GetPlanHolidayChar()
        {
            // Unlike GetVirtualHolidayChar, F and any unlisted letter return the null character
            // '\0' here, D and C keep their own letters, and H splits on the reason.
            switch (shopPlanKind.Kind)
            {
                case "B":
                    return 'R';

                case "H":
                    // Reason holiday shows 'H'; any other reason, including None, shows 'T'.
                    if (shopPlanReasonKind.IsHoliday())
                    {
                        return 'H';
                    }
                    else
                    {
                        return 'T';
                    }
                case "R":
                    return 'R';
                case "N":
                    return 'N';
                case "D":
                    return 'D';
                case "C":
                    return 'C';
                default:
                    return '\0';
            }
        }

        /// <summary>
        /// サロン予定を複製する
        /// </summary>
        public ShopPlan Clone()
        {
            // Nullable kind and time objects are copied through Clone, with null kept as null;
            // numbers, dates and strings are assigned directly.
            ShopPlan clone = new ShopPlan();

            clone.Sequence = this.sequence;
            clone.PlanTermKind = (this.planTermKind == null) ? null : this.planTermKind.Clone();
            clone.DayOfWeekFlag = (this.dayOfWeekFlag == null) ? null : this.dayOfWeekFlag.Clone();
            clone.WeekInterval = this.weekInterval;
            clone.WeekNumber = this.weekNumber;
            clone.TermStartMonth = this.termStartMonth;
            clone.TermStartDay = this.termStartDay;
            clone.TermEndMonth = this.termEndMonth;
            clone.TermEndDay = this.termEndDay;
            clone.HolidayPriorityKind = (this.holidayPriorityKind == null) ? null : this.holidayPriorityKind.Clone();
            clone.AllDayKind = (this.allDayKind == null) ? null : this.allDayKind.Clone();
            clone.TargetStartDate = this.targetStartDate;
            clone.TargetEndDate = this.targetEndDate;
            clone.StartTime = (this.startTime == null) ? null : this.startTime.Clone();
            clone.EndTime = (this.endTime == null) ? null : this.endTime.Clone();
            clone.PlanName = this.planName;
            clone.Remark = this.remark;
            clone.ShopPlanKind = (this.shopPlanKind == null) ? null : this.shopPlanKind.Clone();
            clone.ShopPlanReasonKind = (this.shopPlanReasonKind == null) ? null : this.shopPlanReasonKind.Clone();
            clone.ShopPlanMgrNumber = this.shopPlanMgrNumber;
            clone.RowID = this.rowId;
            // InsertDateTime is copied too, so a clone sorts into the same position as its source
            // under PlanComparer.
            clone.InsertDateTime = this.insertDateTime;

            return clone;
        }

        #endregion

        #region PlanComparerクラス

        /// <summary>
        /// 比較用クラスです
        /// </summary>
        public class PlanComparer : IComparer<ShopPlan>
        {
            /// <summary>
            /// 挿入日付の比較を行う
            /// </summary>
            public int Compare(ShopPlan x, ShopPlan y)
            {
                // 挿入日付を比較して返します
                if (x.InsertDateTime > y.InsertDateTime)
                {
                    // Orders ascending by InsertDateTime: the later insert sorts after the
                    // earlier, and equal times compare as 0, which List.Sort may leave in any
                    // order. Both arguments must be non-null, since their InsertDateTime is read
                    // directly.
                    return 1;
                }
                else if (x.InsertDateTime < y.InsertDateTime)
                {
                    return -1;
                }
                else
                {
                    return 0;
                }
            }
        }

        #endregion
    }
}
