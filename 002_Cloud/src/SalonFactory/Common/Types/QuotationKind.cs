namespace Cloud.SalonFactory.Common.Types {
	/// <summary>引用符区分</summary>
	public sealed class QuotationKind : AbstractKindBase {

		/// <summary>ダブルクォーテーション</summary>
		private const string DOUBLE_QUOTE = "D";

		/// <summary>ダブルクォーテーション</summary>
		public static QuotationKind DoubleQuote {
			// Each read returns a new instance holding the only defined code, "D".
			get { return new QuotationKind(DOUBLE_QUOTE); }
		}

		private QuotationKind() { }

		private QuotationKind(string kind) : base(kind) { }
	}
}
