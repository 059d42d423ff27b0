namespace Cloud.SalonFactory.Common.Types {
	/// <summary>Ｅメールアドレス（アカウントとドメイン）</summary>
	public sealed class Mail {

		/// <summary>区切り文字</summary>
		private const string AT_MARK = "@";

		/// <summary>アカウント</summary>
		private string user;

		/// <summary>ドメイン</summary>
		private string domain;

		public Mail() : this("", "") { }

		public Mail(string user, string domain) {
			this.user = user;
			this.domain = domain;
		}

		/// <summary>アカウント</summary>
		public string User {
			get { return this.user; }
			set { this.user = value; }
		}

		/// <summary>ドメイン</summary>
		public string Domain {
			get { return this.domain; }
			set { this.domain = value; }
		}

		/// <summary>
		/// "アカウント@ドメイン"。両方とも空ならば空文字を返します。
		/// </summary>
		public override string ToString() {
			// Null and empty both count as blank. If only one part is set the "@" is still
			// written, so ("user", "") gives "user@".
			if (string.IsNullOrEmpty(this.user) && string.IsNullOrEmpty(this.domain)) {
				return "";
			}
			return this.user + AT_MARK + this.domain;
		}

		public Mail Clone() {
			return new Mail(this.user, this.domain);
		}
	}
}
