namespace Cloud.SalonFactory.Common.Types {
	/// <summary>SMTP認証区分</summary>
	public sealed class SMTPAuthKind : AbstractKindBase {

		/// <summary>POP3と同じ設定を使用</summary>
		private const string SAME_POP = "S";

		/// <summary>アカウントとパスワード</summary>
		private const string ACCOUNT_AND_PASSWORD = "A";

		/// <summary>POP before SMTP</summary>
		private const string POP_BEFORE_SMTP = "P";

		/// <summary>未選択</summary>
		public static SMTPAuthKind None {
			// None uses the parameterless constructor, so an unselected setting carries the base
			// default code, distinct from S, A and P.
			get { return new SMTPAuthKind(); }
		}

		/// <summary>POP3と同じ設定を使用</summary>
		public static SMTPAuthKind SamePOP {
			get { return new SMTPAuthKind(SAME_POP); }
		}

		/// <summary>アカウントとパスワード</summary>
		public static SMTPAuthKind AccountAndPassword {
			get { return new SMTPAuthKind(ACCOUNT_AND_PASSWORD); }
		}

		/// <summary>POP before SMTP</summary>
		public static SMTPAuthKind POPBeforeSMTP {
			get { return new SMTPAuthKind(POP_BEFORE_SMTP); }
		}

		private SMTPAuthKind() { }

		private SMTPAuthKind(string kind) : base(kind) { }

		/// <summary>
		/// Getters return new instances, so compare methods by code, not by reference.
		/// </summary>
		public SMTPAuthKind Clone() {
			return new SMTPAuthKind(this.kind);
		}
	}
}
