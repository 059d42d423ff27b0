/*
 * Holds one customer's row for sales analysis: codes, last and next visit dates, birthday, total
 * and average spend, visit count, and mail and postal DM settings, on top of the personal details
 * inherited from AbstractPersonBase. The constructor sets empty or zero defaults, and plain
 * properties read and write the fields. Clone builds an independent copy for callers who must
 * change a row without touching the source. GetIdentifyCode picks, per the user setting, which of
 * the two codes identifies the customer.
 */
using System;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Sys;
using static Cloud.SalonFactory.Client.Sys.ResourceManager;

namespace Cloud.SalonFactory.Client.Data.DTO
{
    /// <summary>
    /// Fields used below but not declared here, such as code, name, address, tel and rowId, come
    /// from AbstractPersonBase.
    /// </summary>
    public class AnalyzeCustomer : AbstractPersonBase
    {
        #region フィールド

        private string memberCode;
        private DateTime lastComingDate;
        private DateTime againDate;
        private bool isAgain;
        /// <summary>
        /// Created here so Birthday, and the birthday.Clone() call in Clone, have an object on a
        /// new instance unless a caller later sets null.
        /// </summary>
        private MultiDate birthday = new MultiDate();
        private decimal totalPrice;
        private decimal averagePrice;
        private decimal comingCount;

        /// <summary>
        /// DM送信設定クラス
        /// </summary>
        private DMSendKind dmMailKind = DMSendKind.Able;

        /// <summary>
        /// DM送信設定クラス
        /// </summary>
        private DMSendKind dmPostKind = DMSendKind.Able;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AnalyzeCustomer()
        {
            // Unset dates take SalonFactoryCommon.NULL_DATE, so callers should compare against
            // that value, not DateTime.MinValue, to detect a missing visit date.
            memberCode = "";
            lastComingDate = SalonFactoryCommon.NULL_DATE;
            againDate = SalonFactoryCommon.NULL_DATE;
            isAgain = false;
            totalPrice = 0;
            averagePrice = 0;
            comingCount = 0;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 顧客コード
        /// </summary>
        public string CustomerCode
        {
            // CustomerCode has no field of its own; it reads and writes the inherited code, the
            // same value GetIdentifyCode returns when member codes are off.
            get { return code; }
            set { code = value; }
        }

        /// <summary>
        /// 会員コード
        /// </summary>
        public string MemberCode
        {
            get { return memberCode; }
            set { memberCode = value; }
        }

        /// <summary>
        /// 最終来店日
        /// </summary>
        public DateTime LastComingDate
        {
            get { return lastComingDate; }
            set { lastComingDate = value; }
        }

        /// <summary>
        /// 次回来店予定日
        /// </summary>
        public DateTime AgainDate
        {
            get { return againDate; }
            set { againDate = value; }
        }

        /// <summary>
        /// 次回来店予定確認フラグ
        /// </summary>
        public bool IsAgain
        {
            get { return isAgain; }
            set { isAgain = value; }
        }

        /// <summary>
        /// お客様誕生日
        /// </summary>
        public MultiDate Birthday
        {
            get { return birthday; }
            set { birthday = value; }
        }

        /// <summary>
        /// 合計金額
        /// </summary>
        public decimal TotalPrice
        {
            get { return totalPrice; }
            set { totalPrice = value; }
        }

        /// <summary>
        /// 平均金額
        /// </summary>
        public decimal AveragePrice
        {
            get { return averagePrice; }
            set { averagePrice = value; }
        }

        /// <summary>
        /// 来店回数
        /// </summary>
        public decimal ComingCount
        {
            get { return comingCount; }
            set { comingCount = value; }
        }

        /// <summary>
        /// DM送信設定(DMパック用)
        /// </summary>
        public DMSendKind DMPostKind
        {
            get { return dmPostKind; }
            set { dmPostKind = value; }
        }

        /// <summary>
        /// DM送信設定(メールDM用)
        /// </summary>
        public DMSendKind DMMailKind
        {
            get { return dmMailKind; }
            set { dmMailKind = value; }
        }

        #endregion

        #region メソッド
        /// <summary>
        /// ディープコピーを行う
        /// </summary>
        /// <returns></returns>
        public AnalyzeCustomer Clone()
        {
            // The new object first gets constructor defaults, and each member is then overwritten,
            // so any member missing from this list keeps its default in the copy.
            AnalyzeCustomer entity = new AnalyzeCustomer();

            // Object members are copied through their own Clone, while dates, decimals, flags and
            // strings are assigned directly, so later edits to the copy's objects do not reach the
            // original.
            entity.Address = address.Clone();
            entity.AgainDate = againDate;
            entity.AveragePrice = averagePrice;
            entity.Birthday = birthday.Clone();
            entity.Cellular = cellular.Clone();
            entity.CustomerCode = code;
            entity.ComingCount = comingCount;
            entity.IsAgain = isAgain;
            entity.KanaName = kanaName.Clone();
            entity.LastComingDate = lastComingDate;
            entity.Mail = mail.Clone();
            entity.MemberCode = memberCode;
            entity.Name = name;
            entity.RowID = rowId;
            entity.SexKind = sexKind.Clone();
            entity.Tel = tel.Clone();
            entity.TotalPrice = totalPrice;
            entity.Tel = tel.Clone();
            entity.DMMailKind = dmMailKind.Clone();
            entity.DMPostKind = dmPostKind.Clone();
            return entity;
        }


        /// <summary>
        /// 識別用コードを取得
        /// </summary>
        /// <returns>識別用コード</returns>
        public string GetIdentifyCode()
        {
            // With UseMemberCode false a customer with code "C1" and member code "M9" is
            // identified as "C1"; with it true, as "M9", even if memberCode is still the
            // constructor's empty string.
            if (!UserConfig.Customer.UseMemberCode)
            {
                return code;
            }

            return memberCode;
        }
        #endregion
    }
}
