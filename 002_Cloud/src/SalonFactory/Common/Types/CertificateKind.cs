namespace Cloud.SalonFactory.Common.Types {
	/// <summary>利用証書の発行停止区分（ユーザー登録の状態）</summary>
	public sealed class CertificateKind : AbstractKindBase {

		/// <summary>証書発行待ち</summary>
		private const string HOLD = "1";

		/// <summary>証書発行待ち（登録内容修正済み）</summary>
		private const string HOLD_REVISE = "2";

		/// <summary>利用停止</summary>
		private const string STOP = "3";

		/// <summary>利用停止（登録内容修正済み）</summary>
		private const string STOP_REVISE = "4";

		/// <summary>解約</summary>
		private const string DISMISS = "9";

		/// <summary>未選択</summary>
		public static CertificateKind None {
			get { return new CertificateKind(); }
		}

		private CertificateKind() { }

		private CertificateKind(string kind) : base(kind) { }

		/// <summary>
		/// Each check compares the stored code exactly, so a code matching none of the constants
		/// gives false from all of them.
		/// </summary>
		public bool IsHold() { return this.kind == HOLD; }

		public bool IsHoldRevise() { return this.kind == HOLD_REVISE; }

		public bool IsStop() { return this.kind == STOP; }

		public bool IsStopRevise() { return this.kind == STOP_REVISE; }

		public bool IsDismiss() { return this.kind == DISMISS; }

		/// <summary>
		/// Both setters change this instance in place. No setter leads back to HOLD, STOP or
		/// DISMISS.
		/// </summary>
		public void SetHoldRevise() { this.kind = HOLD_REVISE; }

		public void SetStopRevise() { this.kind = STOP_REVISE; }

		/// <summary>利用停止中（修正済みで確認待ちを含む）か</summary>
		public bool InStops() {
			return this.kind == STOP || this.kind == STOP_REVISE;
		}
	}
}
