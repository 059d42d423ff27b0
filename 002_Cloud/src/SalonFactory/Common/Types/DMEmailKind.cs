/*
 * Wraps a one-letter mail kind code and derives every label and date rule from switches on that
 * code. Each static property builds a new instance, so two reads of Just give distinct objects
 * with the same code. The interval members apply only to the five scheduled kinds: reserve,
 * thank-you, interval, first visit and birthday. The two sales kinds, None and unknown codes give
 * empty interval text and an Operator of 0.
 */
using System;
using log4net;

namespace Cloud.SalonFactory.Common.Types
{
    /// <summary>
    /// DMメール区分を表す列挙可能な型安全な列挙型クラス
    /// 不変オブジェクト
    /// </summary>
    public sealed class DMEmailKind : AbstractKindBase
    {
        /// <summary>
        /// J and D are the two sales mail codes, and IsSales tests for exactly these two.
        /// </summary>
        public const string JUST = "J";
        public const string DATETIME = "D";
        public const string RESERVE = "R";
        public const string THANK_YOU = "T";
        public const string INTERVAL = "I";
        public const string FIRST = "F";
        public const string BIRTHDAY = "B";

        public static DMEmailKind None
        {
            get { return new DMEmailKind(""); }
        }

        public static DMEmailKind Just
        {
            get { return new DMEmailKind(JUST); }
        }

        public static DMEmailKind Datetime
        {
            get { return new DMEmailKind(DATETIME); }
        }

        public static DMEmailKind Reserve
        {
            get { return new DMEmailKind(RESERVE); }
        }

        public static DMEmailKind ThankYou
        {
            get { return new DMEmailKind(THANK_YOU); }
        }

        public static DMEmailKind Interval
        {
            get { return new DMEmailKind(INTERVAL); }
        }

        public static DMEmailKind First
        {
            get { return new DMEmailKind(FIRST); }
        }

        public static DMEmailKind Birthday
        {
            get { return new DMEmailKind(BIRTHDAY); }
        }

        private DMEmailKind() { }

        private DMEmailKind(string kind) : base(kind) { }

        #region ICloneable メンバ

        /// <summary>
        /// Copies the code through the Kind property into a new instance.
        /// </summary>
        public DMEmailKind Clone()
        {
            return new DMEmailKind(Kind);
        }

        #endregion

        public bool IsSales()
        {
            return kind == JUST || kind == DATETIME;
        }

        public string Name
        {
            get
            {
                switch (kind)
                {
                    case JUST:
                        return "販促メール（今すぐ送信）";

                    case DATETIME:
                        return "販促メール（時間指定）";

                    case RESERVE:
                        return "予約お知らせ";

                    case THANK_YOU:
                        return "サンキューメール";

                    case INTERVAL:
                        return "来店間隔";

                    case FIRST:
                        return "初回来店";

                    case BIRTHDAY:
                        return "お誕生日";

                    default:
                        return "";
               }
            }
        }

        /// <summary>
        /// Merges both sales kinds under one label and falls back to Name for every other code,
        /// including the empty label for unknown ones.
        /// </summary>
        public string Name2
        {
            get
            {
                switch (kind)
                {
                    case JUST:
                    case DATETIME:
                        return "販促メール";

                    default:
                        return this.Name;
                }
            }
        }

        // Ｅメール配信履歴で使用
        public string KindName
        {
            // Uses the same split as Name, with each label prefixed for the delivery history list;
            // unknown codes give an empty string.
            get
            {
                switch (kind)
                {
                    case JUST:
                        return "Ｅメール（今すぐ送信）";

                    case DATETIME:
                        return "Ｅメール（時間指定）";

                    case RESERVE:
                        return "Ｅメール（予約お知らせ）";

                    case THANK_YOU:
                        return "Ｅメール（サンキューメール）";

                    case INTERVAL:
                        return "Ｅメール（来店間隔）";

                    case FIRST:
                        return "Ｅメール（初回来店）";

                    case BIRTHDAY:
                        return "Ｅメール（お誕生日）";

                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Names the date that the day count is measured from, and GetIntervalText builds its
        /// phrase on it.
        /// </summary>
        public string IntervalText
        {
            get
            {
                switch (kind)
                {
                    case RESERVE:      // 予約お知らせ
                        return "来店予定日";

                    case THANK_YOU:    // サンキューメール
                        return "来店日";

                    case INTERVAL:     // 来店間隔
                        return "前回来店日";

                    case FIRST:        // 初回来店
                        return "初回来店日";

                    case BIRTHDAY:     // お誕生日
                        return "お誕生日";
                }

                return "";
            }
        }

        /// <summary>
        /// Reserve and birthday count days before their date, while the other three scheduled kinds
        /// count days after it; this matches the sign that Operator gives.
        /// </summary>
        public string IntervalUnitText
        {
            get
            {
                switch (kind)
                {
                    case RESERVE:      // 予約お知らせ
                    case BIRTHDAY:     // お誕生日
                        return "日前";

                    case THANK_YOU:    // サンキューメール
                    case INTERVAL:     // 来店間隔
                    case FIRST:        // 初回来店
                        return "日後";
                }

                return "";
            }
        }

        /// <summary>
        /// Sign to apply to a day count: -1 for kinds counted before the date, 1 for kinds counted
        /// after it, and 0 for the sales kinds and unknown codes.
        /// </summary>
        public int Operator
        {
            get
            {
                switch (kind)
                {
                    case RESERVE:      // 予約お知らせ
                    case BIRTHDAY:     // お誕生日
                        return -1;  // マイナス

                    case THANK_YOU:    // サンキューメール
                    case INTERVAL:     // 来店間隔
                    case FIRST:        // 初回来店
                        return 1;  // プラス
                }

                return 0;
            }
        }

        /// <summary>
        /// Joins the base date label, the day count and the unit. Example: Reserve with 3 or -3
        /// gives 来店予定日の3日前, and ThankYou with 0 gives 来店日当日. The sign of daysCount is dropped
        /// because the unit text already says before or after.
        /// </summary>
        public string GetIntervalText(int daysCount)
        {
            // 当日の場合
            if (daysCount == 0)
                return this.IntervalText + "当日";
            
            // 絶対値に変換
            if (daysCount < 0)
                daysCount *= -1;

            return IntervalText + "の" + daysCount.ToString() + this.IntervalUnitText;
        }
    }
}
