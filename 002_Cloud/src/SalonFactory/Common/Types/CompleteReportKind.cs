namespace Cloud.SalonFactory.Common.Types {
	/// <summary>送信完了通知区分</summary>
	public sealed class CompleteReportKind : AbstractKindBase {

		/// <summary>通知する</summary>
		private const string SEND = "S";

		/// <summary>未選択</summary>
		public static CompleteReportKind None {
			get { return new CompleteReportKind(); }
		}

		/// <summary>通知する</summary>
		public static CompleteReportKind Send {
			get { return new CompleteReportKind(SEND); }
		}

		private CompleteReportKind() { }

		private CompleteReportKind(string kind) : base(kind) { }

		/// <summary>
		/// True only for the exact code SEND. Every other stored code reads as false.
		/// </summary>
		public bool IsSend {
			get { return this.kind == SEND; }
		}

		public CompleteReportKind Clone() {
			return new CompleteReportKind(this.kind);
		}
	}
}
