
using Cloud.SalonFactory.Client;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	/// DM用メール環境設定。
	/// </summary>
	public sealed class DMMailServerSetting : AbstractDtoBase
	{
		/// <summary>
		/// メールアドレス。
		/// </summary>
		private Mail email;
		/// <summary>
		/// 送信元名。
		/// </summary>
		private string name;
		/// <summary>
		/// メールアカウント。
		/// </summary>
		private string mailAccount;
		/// <summary>
		/// メールパスワード。
		/// </summary>
		private string mailPassword;
		/// <summary>
		/// POP 3ポート番号。
		/// </summary>
		private int popPortNo;
		/// <summary>
		/// SMTPポート番号。
		/// </summary>
		private int smtpPortNo;
		/// <summary>
		/// POPサーバ名。
		/// </summary>
		private string popServerName;
		/// <summary>
		/// SMTPサーバ名。
		/// </summary>
		private string smtpServerName;
		/// <summary>
		/// SMTP認証種別。
		/// </summary>
		private SMTPAuthKind smtpAuthKind;
		/// <summary>
		/// SMTP認証アカウント。
		/// </summary>
		private string smtpAuthAccount;
		/// <summary>
		/// SMTP認証パスワード。
		/// </summary>
		private string smtpAuthPassword;
		/// <summary>
		/// メール間送信間隔。
		/// </summary>
		private decimal sendIntervalPerMail;
		/// <summary>
		/// 送信規制数(送信通数)。
		/// </summary>
		private decimal sendNumber;
		/// <summary>
		/// 送信規制数(送信時間)。
		/// </summary>
		private decimal sendInterval;
		

		/// <summary>
		/// デフォルトコンストラクタ。
		/// </summary>
		public DMMailServerSetting()
		{
			// Every field starts at a non-null empty value or 0, so a new setting can be copied
			// without null checks.
			this.Email = new Mail();
			this.Name = "";
			this.MailAccount = "";
			this.MailPassword = "";
			this.POPPortNo = 0;
			this.SMTPPortNo = 0;
			this.POPServerName = "";
			this.SMTPServerName = "";
			this.SMPTAuthKind = SMTPAuthKind.None;
			this.SMTPAuthAccount = "";
			this.SMTPAuthPassword = "";
			this.SendIntervalPerMail = 0;
			this.SendNumber = 0;
			this.SendInterval = 0;
		}


		/// <summary>
		/// メールアドレス。
		/// </summary>
		public Mail Email
		{
			get
			{
				return this.email;
			}
			set
			{
				this.email = value;
			}
		}
		/// <summary>
		/// 送信元名。
		/// </summary>
		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}
		/// <summary>
		/// メールアカウント。
		/// </summary>
		public string MailAccount
		{
			get
			{
				return this.mailAccount;
			}
			set
			{
				this.mailAccount = value;
			}
		}
		/// <summary>
		/// メールパスワード。
		/// </summary>
		public string MailPassword
		{
			get
			{
				return this.mailPassword;
			}
			set
			{
				this.mailPassword = value;
			}
		}
		/// <summary>
		/// POP 3ポート番号。
		/// </summary>
		public int POPPortNo
		{
			get
			{
				return this.popPortNo;
			}
			set
			{
				this.popPortNo = value;
			}
		}
		/// <summary>
		/// SMTPポート番号。
		/// </summary>
		public int SMTPPortNo
		{
			get
			{
				return this.smtpPortNo;
			}
			set
			{
				this.smtpPortNo = value;
			}
		}
		/// <summary>
		/// POPサーバ名。
		/// </summary>
		public string POPServerName
		{
			get
			{
				return this.popServerName;
			}
			set
			{
				this.popServerName = value;
			}
		}
		/// <summary>
		/// SMTPサーバ名。
		/// </summary>
		public string SMTPServerName
		{
			get
			{
				return this.smtpServerName;
			}
			set
			{
				this.smtpServerName = value;
			}
		}
		/// <summary>
		/// SMTP認証種別。
		/// </summary>
		public SMTPAuthKind SMPTAuthKind
		{
			get
			{
				return this.smtpAuthKind;
			}
			set
			{
				this.smtpAuthKind = value;
			}
		}
		/// <summary>
		/// SMTP認証アカウント。
		/// </summary>
		public string SMTPAuthAccount
		{
			get
			{
				return this.smtpAuthAccount;
			}
			set
			{
				this.smtpAuthAccount = value;
			}
		}
		/// <summary>
		/// SMTP認証パスワード。
		/// </summary>
		public string SMTPAuthPassword
		{
			get
			{
				return this.smtpAuthPassword;
			}
			set
			{
				this.smtpAuthPassword = value;
			}
		}
		/// <summary>
		/// メール間送信間隔。
		/// </summary>
		public decimal SendIntervalPerMail
		{
			get
			{
				return this.sendIntervalPerMail;
			}
			set
			{
				this.sendIntervalPerMail = value;
			}
		}
		/// <summary>
		/// 送信規制数(送信通数)。
		/// </summary>
		public decimal SendNumber
		{
			get
			{
				return this.sendNumber;
			}
			set
			{
				this.sendNumber = value;
			}
		}
		/// <summary>
		/// 送信規制数(送信時間)。
		/// </summary>
		public decimal SendInterval
		{
			get
			{
				return this.sendInterval;
			}
			set
			{
				this.sendInterval = value;
			}
		}


		/// <summary>
		/// キー。
		/// </summary>
		public override string Key
		{
			get
			{
				// Every instance returns the same empty key.
				return "";
			}
		}


		/// <summary>
		/// コピーする。
		/// </summary>
		/// <param name="dto">コピー元</param>
		/// <returns>クローン</returns>
		public DMMailServerSetting Copy( DMMailServerSetting dto )
		{
			// Writes into the given instance and returns it. Email and the auth kind are cloned so
			// the two objects do not share them; the strings are immutable and can be shared.
			dto.Email = this.email.Clone();
			dto.MailAccount = this.mailAccount;
			dto.MailPassword = this.mailPassword;
			dto.Name = this.name;
			dto.POPPortNo = this.popPortNo;
			dto.POPServerName = this.popServerName;
			// RowID is copied too, so the copy still refers to the same stored row.
			dto.RowID = this.rowId;
			dto.SendInterval = this.sendInterval;
			dto.SendIntervalPerMail = this.sendIntervalPerMail;
			dto.SendNumber = this.sendNumber;
			dto.SMTPAuthAccount = this.smtpAuthAccount;
			dto.SMPTAuthKind = this.smtpAuthKind.Clone();
			dto.SMTPAuthPassword = this.smtpAuthPassword;
			dto.SMTPPortNo = this.smtpPortNo;
			dto.SMTPServerName = this.smtpServerName;
			return dto;
		}

		/// <summary>
		/// クローンを作成する。
		/// </summary>
		/// <returns>クローン</returns>
		public DMMailServerSetting Clone()
		{
			// Uses Copy on a fresh instance, so every field copied there is set in the clone.
			return this.Copy( new DMMailServerSetting() );
		}
	}
}
