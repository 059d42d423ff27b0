/*
 * Holds one franchise application record as a data transfer object: the application code, the
 * certification state and times, the shop login data and mail address, the mail notification
 * result, remarks and the trial-shop data. Each value sits in a private field behind a plain
 * get/set property. Fields start at an empty string, SalonFactoryCommon.NULL_DATE, a default kind
 * or a new Mail, so a fresh instance has no null strings or Mail objects. The Key override from
 * AbstractDtoBase returns the application code, and Clone builds a separate Applicant from the
 * current values, including the RowID kept by the base class.
 */
using System;

using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Sys;

namespace Cloud.SalonFactory.Client.Data.DTO
{
    /// <summary>
    /// 加盟申請
    /// </summary>
    public sealed class Applicant : AbstractDtoBase
    {
        #region コンストラクタ

        /// <summary>
        /// The field initializers set every default, so the constructor body has nothing to do.
        /// </summary>
        public Applicant()
        {
        }

        #endregion

        #region 加盟申請番号プロパティ

        /// <summary>
        /// Key returns this value as it stands, so until a code is set every new Applicant has the
        /// same empty key.
        /// </summary>
        private string applicantCode = "";

        /// <summary>
        /// 加盟申請番号を取得または設定します
        /// </summary>
        public string ApplicantCode
        {
            get { return this.applicantCode; }
            set { this.applicantCode = value; }
        }

        #endregion

        #region 申請日時プロパティ

        /// <summary>
        /// NULL_DATE is the default for this and the other DateTime fields in place of null,
        /// because DateTime is a value type and cannot hold null.
        /// </summary>
        private DateTime applyDateTime = SalonFactoryCommon.NULL_DATE;

        /// <summary>
        /// 申請日時を取得または設定します
        /// </summary>
        public DateTime ApplyDateTime
        {
            get { return this.applyDateTime; }
            set { this.applyDateTime = value; }
        }

        #endregion

        #region 認証状態区分プロパティ

        /// <summary>
        /// Starts at CertificateKind.None; the setter stores whatever kind object it is given.
        /// </summary>
        private CertificateKind certificateKind = CertificateKind.None;

        /// <summary>
        /// 認証状態区分を取得または設定します
        /// </summary>
        public CertificateKind CertificateKind
        {
            get { return this.certificateKind; }
            set { this.certificateKind = value; }
        }

        #endregion

        #region 認証結果保存日時プロパティ

        private DateTime certificationDateTime = SalonFactoryCommon.NULL_DATE;

        /// <summary>
        /// 認証結果保存日時を取得または設定します
        /// </summary>
        public DateTime CertificationDateTime
        {
            get { return this.certificationDateTime; }
            set { this.certificationDateTime = value; }
        }

        #endregion

        #region 最終認証履歴番号プロパティ

        /// <summary>
        /// Held as a string like the other codes, so it starts empty rather than at zero.
        /// </summary>
        private string lastCertificationHistoryNumber = "";

        /// <summary>
        /// 最終認証履歴番号を取得または設定します
        /// </summary>
        public string LastCertificationHistoryNumber
        {
            get { return this.lastCertificationHistoryNumber; }
            set { this.lastCertificationHistoryNumber = value; }
        }

        #endregion

        #region 店舗コードプロパティ

        private string shopCode = "";

        /// <summary>
        /// 店舗コードを取得または設定します
        /// </summary>
        public string ShopCode
        {
            get { return this.shopCode; }
            set { this.shopCode = value; }
        }

        #endregion

        #region 店舗パスワードプロパティ

        private string shopPassword = "";

        /// <summary>
        /// 店舗パスワードを取得または設定します
        /// </summary>
        public string ShopPassword
        {
            get { return this.shopPassword; }
            set { this.shopPassword = value; }
        }

        #endregion

        #region 店舗メールアドレスプロパティ

        /// <summary>
        /// Starts as a new Mail rather than null; the setter still accepts null, and Clone keeps a
        /// null Mail as null.
        /// </summary>
        private Mail shopMail = new Mail();

        /// <summary>
        /// 店舗メールアドレスを取得または設定します
        /// </summary>
        public Mail ShopMail
        {
            get { return this.shopMail; }
            set { this.shopMail = value; }
        }

        #endregion

        #region メール通知成功日時プロパティ

        private DateTime mailSendDateTime = SalonFactoryCommon.NULL_DATE;

        /// <summary>
        /// メール通知成功日時を取得または設定します
        /// </summary>
        public DateTime MailSendDateTime
        {
            get { return this.mailSendDateTime; }
            set { this.mailSendDateTime = value; }
        }

        #endregion

        #region メール送信結果区分プロパティ

        /// <summary>
        /// Held as a plain string, not as a kind type like CertificateKind, so it starts empty and
        /// takes any text.
        /// </summary>
        private string mailResultKind = "";

        /// <summary>
        /// メール送信結果区分を取得または設定します
        /// </summary>
        public string MailResultKind
        {
            get { return this.mailResultKind; }
            set { this.mailResultKind = value; }
        }

        #endregion

        #region 根本的問題備考プロパティ

        private string rootRemark = "";

        /// <summary>
        /// 根本的問題備考を取得または設定します
        /// </summary>
        public string RootRemark
        {
            get { return this.rootRemark; }
            set { this.rootRemark = value; }
        }

        #endregion

        #region 体験店舗コードプロパティ

        private string trialShopCode = "";

        /// <summary>
        /// 体験店舗コードを取得または設定します
        /// </summary>
        public string TrialShopCode
        {
            get { return this.trialShopCode; }
            set { this.trialShopCode = value; }
        }

        #endregion

        #region 体験メールアドレスプロパティ

        /// <summary>
        /// Like ShopMail, this starts as its own Mail instance, so the two mail fields never share
        /// an object by default.
        /// </summary>
        private Mail trialMailAddress = new Mail();

        /// <summary>
        /// 体験メールアドレスを取得または設定します
        /// </summary>
        public Mail TrialMailAddress
        {
            get { return this.trialMailAddress; }
            set { this.trialMailAddress = value; }
        }

        #endregion

        #region 体験区分プロパティ

        /// <summary>
        /// Starts at TrialConvertKind.New until a caller sets another kind.
        /// </summary>
        private TrialConvertKind trialConvertKind = TrialConvertKind.New;

        /// <summary>
        /// 体験区分を取得または設定します
        /// </summary>
        public TrialConvertKind TrialConvertKind
        {
            get { return this.trialConvertKind; }
            set { this.trialConvertKind = value; }
        }

        #endregion

        #region 実装プロパティ

        /// <summary>
        /// Returns the application code unchanged, so two Applicants with the same code produce the
        /// same key.
        /// </summary>
        public override string Key
        {
            get { return this.applicantCode; }
        }

        #endregion

        #region 自己参照プロパティ

        /// <summary>
        /// 複製する
        /// </summary>
        /// <returns></returns>
        public Applicant Clone()
        {
            // The copy starts from the constructor defaults, so any field this method does not
            // assign keeps its default rather than the source value.
            Applicant clone = new Applicant();
            clone.ApplicantCode = this.applicantCode;
            clone.CertificateKind = (this.certificateKind == null) ? null : this.certificateKind;
            clone.CertificationDateTime = this.certificationDateTime;
            clone.LastCertificationHistoryNumber = this.lastCertificationHistoryNumber;
            clone.ShopCode = this.shopCode;
            clone.ShopPassword = this.shopPassword;
            // Both Mail fields go through Mail.Clone instead of sharing the source reference; a
            // null source Mail stays null in the copy.
            clone.ShopMail = (this.shopMail == null) ? null : this.shopMail.Clone();
            clone.MailSendDateTime = this.mailSendDateTime;
            clone.MailResultKind = (this.mailResultKind == null) ? null : this.mailResultKind;
            clone.RootRemark = this.rootRemark;
            clone.TrialShopCode = this.trialShopCode;
            clone.TrialMailAddress = (this.trialMailAddress == null) ? null : this.trialMailAddress.Clone();
            // RowID is read from the base class's rowId field, so the copy carries the same row
            // identifier as the source.
            clone.RowID = this.rowId;
            return clone;
        }

        #endregion
    }
}
