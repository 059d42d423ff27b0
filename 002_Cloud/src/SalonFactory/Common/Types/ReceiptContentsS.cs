namespace Cloud.SalonFactory.Common.Types {
	/// <summary>
	/// レシート文字情報コンテンツの付加情報（表示のしかた）の区分です。
	/// 使える区分はコンテンツの種類で決まります（担当者・お客様名の表示、住所の省略、QRコードの大きさ、明細のポイント）。
	/// </summary>
	public sealed class ReceiptContentsS : AbstractKindBase {

		/// <summary>コードのみ</summary>
		public const string CODE_ONLY = "C";
		/// <summary>漢字（姓）のみ</summary>
		public const string KANJI_ONLY = "K";
		/// <summary>カナ（姓）のみ</summary>
		public const string KANA_ONLY = "H";
		/// <summary>大</summary>
		public const string LARGE = "L";
		/// <summary>中</summary>
		public const string MIDDLE = "M";
		/// <summary>小</summary>
		public const string SMALL = "S";
		/// <summary>郵便番号を印字しない</summary>
		public const string NOT_POSTCODE = "1";
		/// <summary>都道府県を印字しない</summary>
		public const string NOT_PREFECTURE = "2";
		/// <summary>ポイントを印字する</summary>
		public const string PRINT_POINT = "P";

		public static ReceiptContentsS CodeOnly { get { return new ReceiptContentsS(CODE_ONLY); } }
		public static ReceiptContentsS KanjiOnly { get { return new ReceiptContentsS(KANJI_ONLY); } }
		public static ReceiptContentsS KanaOnly { get { return new ReceiptContentsS(KANA_ONLY); } }
		public static ReceiptContentsS Large { get { return new ReceiptContentsS(LARGE); } }
		public static ReceiptContentsS Middle { get { return new ReceiptContentsS(MIDDLE); } }
		public static ReceiptContentsS Small { get { return new ReceiptContentsS(SMALL); } }
		public static ReceiptContentsS NotPostcode { get { return new ReceiptContentsS(NOT_POSTCODE); } }
		public static ReceiptContentsS NotPrefecture { get { return new ReceiptContentsS(NOT_PREFECTURE); } }
		public static ReceiptContentsS PrintPoint { get { return new ReceiptContentsS(PRINT_POINT); } }

		/// <summary>
		/// Private, so outside code gets instances only through the static properties,
		/// GetReceiptContentsS and Clone.
		/// </summary>
		private ReceiptContentsS(string kind) : base(kind) { }

		/// <summary>
		/// コードの付加情報を返します。そのコンテンツの種類で使えないコードは null です。
		/// </summary>
		/// <param name="code">付加情報のコード</param>
		/// <param name="contentsKind">コンテンツの種類</param>
		public static ReceiptContentsS GetReceiptContentsS(string code, ReceiptContentsKind contentsKind) {
			// A null contents kind becomes the empty code rather than throwing.
			string kind = contentsKind == null ? "" : contentsKind.Kind;
			// Null comes back both for an unknown code and for a known code the contents kind does
			// not allow, so callers must check for null.
			switch (code) {
				case CODE_ONLY:
				case KANJI_ONLY:
				case KANA_ONLY:
					// For example, KANJI_ONLY with CUSTOMER_NAME gives an instance, and with
					// QR_CODE it gives null.
					return (kind == ReceiptContentsKind.REGISTER_EMPLOYEE || kind == ReceiptContentsKind.MAIN_EMPLOYEE
						|| kind == ReceiptContentsKind.CUSTOMER_NAME) ? new ReceiptContentsS(code) : null;
				case LARGE:
				case MIDDLE:
				case SMALL:
					return kind == ReceiptContentsKind.QR_CODE ? new ReceiptContentsS(code) : null;
				case NOT_POSTCODE:
				case NOT_PREFECTURE:
					return (kind == ReceiptContentsKind.SLIP_SHOP_ADDRESS || kind == ReceiptContentsKind.RECEIPT_SHOP_ADDRESS)
						? new ReceiptContentsS(code) : null;
				case PRINT_POINT:
					return kind == ReceiptContentsKind.SLIP_DETAIL ? new ReceiptContentsS(code) : null;
				default:
					return null;
			}
		}

		public ReceiptContentsS Clone() {
			// Clone skips the contents-kind check and copies whatever code this instance holds.
			return new ReceiptContentsS(this.kind);
		}
	}
}
