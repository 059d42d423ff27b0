namespace Cloud.SalonFactory.Common.Types {
	/// <summary>メール送信状況</summary>
	public sealed class EmailSendStatus : AbstractKindBase {

		/// <summary>送信済</summary>
		private const string SENT = "S";

		/// <summary>送信エラー</summary>
		private const string ERROR_SEND = "E";

		/// <summary>未選択</summary>
		public static EmailSendStatus None {
			get { return new EmailSendStatus(); }
		}

		private EmailSendStatus() { }

		private EmailSendStatus(string kind) : base(kind) { }

		/// <summary>区分名称</summary>
		public string Name {
			get {
				switch (this.kind) {
					// None has a real name here, "未送信", instead of an empty one.
					case NONE: return "未送信";
					case SENT: return "送信済";
					case ERROR_SEND: return "送信エラー";
					// An unknown code is logged and named ERROR instead of throwing.
					default: logger.Warn("不正なメール送信状況:" + this.kind); return ERROR;
				}
			}
		}

		public EmailSendStatus Clone() {
			return new EmailSendStatus(this.kind);
		}
	}
}
