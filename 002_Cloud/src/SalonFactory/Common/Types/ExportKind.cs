namespace Cloud.SalonFactory.Common.Types {
	/// <summary>エクスポート区分</summary>
	public sealed class ExportKind : AbstractKindBase {

		/// <summary>顧客</summary>
		private const string CUSTOMER = "C";

		/// <summary>予約</summary>
		private const string RESERVE = "R";

		/// <summary>伝票</summary>
		private const string SLIP = "S";

		/// <summary>レジ点検履歴</summary>
		private const string REGISTER_CHECK_HISTORY = "K";

		/// <summary>入出金履歴</summary>
		private const string REGISTER_IN_OUT_HISTORY = "I";

		/// <summary>未選択</summary>
		public static ExportKind None {
			// This is built with no code, so FileTag falls to its default for it.
			get { return new ExportKind(); }
		}

		/// <summary>顧客</summary>
		public static ExportKind Customer {
			get { return new ExportKind(CUSTOMER); }
		}

		/// <summary>予約</summary>
		public static ExportKind Reserve {
			get { return new ExportKind(RESERVE); }
		}

		/// <summary>伝票</summary>
		public static ExportKind Slip {
			get { return new ExportKind(SLIP); }
		}

		/// <summary>レジ点検履歴</summary>
		public static ExportKind RegisterCheckHistory {
			get { return new ExportKind(REGISTER_CHECK_HISTORY); }
		}

		/// <summary>入出金履歴</summary>
		public static ExportKind RegisterInOutHistory {
			get { return new ExportKind(REGISTER_IN_OUT_HISTORY); }
		}

		private ExportKind() { }

		private ExportKind(string kind) : base(kind) { }

		/// <summary>出力ファイル名の頭に付ける文字</summary>
		public string FileTag {
			// The tag begins the output file name. Customer gives a name starting with
			// "customer_".
			get {
				switch (this.kind) {
					case CUSTOMER: return "customer_";
					case RESERVE: return "reserve_";
					case SLIP: return "slip_";
					case REGISTER_CHECK_HISTORY: return "registercheck_";
					case REGISTER_IN_OUT_HISTORY: return "registerinout_";
					// None and unknown codes get no prefix, so the file name carries no kind tag.
					default: return "";
				}
			}
		}
	}
}
