/*
 * Wraps the kind of report mail (daily sales, monthly sales or shop operations) and maps it to the
 * subject line used when sending; each static property returns a new instance.
 */
using System;
using log4net;

namespace Cloud.SalonFactory.Common.Types
{
    /// <summary>
    /// 日報メール区分を表す列挙可能な型安全な列挙型クラス
    /// 不変オブジェクト
    /// </summary>
    public sealed class ReportMailKind : AbstractKindBase
    {
        public const string SLIP_DAILY = "D";
        public const string SLIP_MONTHLY = "M";
        public const string SHOP = "S";

        public static ReportMailKind None
        {
            get { return new ReportMailKind(""); }
        }

        public static ReportMailKind SlipDaily
        {
            get { return new ReportMailKind(SLIP_DAILY); }
        }

        public static ReportMailKind SlipMonthly
        {
            get { return new ReportMailKind(SLIP_MONTHLY); }
        }

        public static ReportMailKind Shop
        {
            get { return new ReportMailKind(SHOP); }
        }

        private ReportMailKind() { }

        private ReportMailKind(string kind) : base(kind) { }

        #region ICloneable メンバ

        /// <summary>
        /// Returns a new instance with the same code.
        /// </summary>
        public ReportMailKind Clone()
        {
            return new ReportMailKind(kind);
        }

        #endregion

        // メール送信処理で使用
        public string MailSubject
        {
            get
            {
                // Switches on the Kind property, and None or an unknown code gives an empty
                // subject.
                switch(this.Kind)
                {
                    case ReportMailKind.SHOP:
                        return "店舗運営日報";

                    case ReportMailKind.SLIP_DAILY:
                        return "売上日報";

                    case ReportMailKind.SLIP_MONTHLY:
                        return "売上月報";

                    default:
                        return "";
                }
            }
        }
    }
}
