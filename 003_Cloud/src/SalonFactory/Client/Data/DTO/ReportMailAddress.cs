/*
 * Holds one numbered report mail address, its Mail value and an active flag, keyed by the number.
 * Copy fills a caller-supplied instance, and Clone is Copy applied to a fresh instance.
 */
using Cloud.SalonFactory.Common;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DTO
{
    /// <summary>
    /// [レポートメールアドレス]のデータです
    /// </summary>
    public class ReportMailAddress : AbstractDtoBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ReportMailAddress()
        {
            mailAddressNumber = default(int);
            mail = new Mail();
            // New addresses start out active until a caller changes ActiveKind.
            activeKind = ActiveKind.Active;
        }
        private int mailAddressNumber;
        public int MailAddressNumber
        {
            get { return mailAddressNumber; }
            set { mailAddressNumber = value; }
        }
        private Mail mail;
        public Mail Mail
        {
            get { return mail; }
            set { mail = value; }
        }

        private ActiveKind activeKind;
        public ActiveKind ActiveKind
        {
            get { return activeKind; }
            set { activeKind = value; }
        }

        public override string Key
        {
            // The key is only the number's decimal text, so two addresses with the same number
            // share a key even if their mail differs; for example, number 3 gives "3".
            get { return mailAddressNumber.ToString(); }
        }

        /// <summary>
        /// Writes into the given dto and returns that same object, so dto must not be null. Mail
        /// and ActiveKind are replaced with the results of their own Clone calls rather than shared
        /// with this instance.
        /// </summary>
        public ReportMailAddress Copy(ReportMailAddress dto)
        {
            dto.mailAddressNumber = this.MailAddressNumber;
            dto.Mail = this.mail.Clone();
            dto.ActiveKind = this.activeKind.Clone();

            return dto;
        }

        public ReportMailAddress Clone()
        {
            // A fresh instance is made first, so its constructor defaults are overwritten by every
            // field Copy sets.
            return this.Copy(new ReportMailAddress());
        }
    }
}
