namespace Cloud.SalonFactory.Common.Types {
	/// <summary>金額入力区分</summary>
	public sealed class InputMoneyKind : AbstractKindBase {

		/// <summary>金額のみ</summary>
		private const string MONEY_ONLY = "M";

		/// <summary>未選択</summary>
		public static InputMoneyKind None {
			get { return new InputMoneyKind(); }
		}

		/// <summary>金額のみ</summary>
		public static InputMoneyKind MoneyOnly {
			get { return new InputMoneyKind(MONEY_ONLY); }
		}

		private InputMoneyKind() { }

		private InputMoneyKind(string kind) : base(kind) { }

		/// <summary>
		/// True only for the "M" code; every other code gives false.
		/// </summary>
		public bool IsMoneyOnly() { return this.kind == MONEY_ONLY; }

		public InputMoneyKind Clone() {
			return new InputMoneyKind(this.kind);
		}
	}
}
