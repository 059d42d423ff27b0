namespace Cloud.SalonFactory.Common.Types {
	/// <summary>レシート文字情報コンテンツ付加情報（文字情報の印字方法の指定）</summary>
	public sealed class ReceiptContentsS : AbstractKindBase {

		/// <summary>郵便番号を印字しない（住所）</summary>
		private const string NOT_POSTCODE = "1";

		/// <summary>都道府県を印字しない（住所）</summary>
		private const string NOT_PREFECTURE = "2";

		/// <summary>コードのみ印字（担当者）</summary>
		private const string CODE_ONLY = "C";

		/// <summary>姓(カナ)のみ印字（担当者）</summary>
		private const string KANA_ONLY = "H";

		/// <summary>姓(漢字)のみ印字（担当者）</summary>
		private const string KANJI_ONLY = "K";

		/// <summary>ポイント印字あり（売上明細）</summary>
		private const string PRINT_POINT = "P";

		/// <summary>大（QRコード）</summary>
		private const string LARGE = "L";

		/// <summary>中（QRコード）</summary>
		private const string MIDDLE = "M";

		/// <summary>小（QRコード）</summary>
		private const string SMALL = "S";

		/// <summary>郵便番号を印字しない</summary>
		public static ReceiptContentsS NotPostcode {
			get { return new ReceiptContentsS(NOT_POSTCODE); }
		}

		/// <summary>都道府県を印字しない</summary>
		public static ReceiptContentsS NotPrefecture {
			get { return new ReceiptContentsS(NOT_PREFECTURE); }
		}

		/// <summary>コードのみ印字</summary>
		public static ReceiptContentsS CodeOnly {
			get { return new ReceiptContentsS(CODE_ONLY); }
		}

		/// <summary>姓(カナ)のみ印字</summary>
		public static ReceiptContentsS KanaOnly {
			get { return new ReceiptContentsS(KANA_ONLY); }
		}

		/// <summary>姓(漢字)のみ印字</summary>
		public static ReceiptContentsS KanjiOnly {
			get { return new ReceiptContentsS(KANJI_ONLY); }
		}

		/// <summary>ポイント印字あり</summary>
		public static ReceiptContentsS PrintPoint {
			get { return new ReceiptContentsS(PRINT_POINT); }
		}

		/// <summary>大</summary>
		public static ReceiptContentsS Large {
			get { return new ReceiptContentsS(LARGE); }
		}

		/// <summary>中</summary>
		public static ReceiptContentsS Middle {
			get { return new ReceiptContentsS(MIDDLE); }
		}

		/// <summary>小</summary>
		public static ReceiptContentsS Small {
			get { return new ReceiptContentsS(SMALL); }
		}

		private ReceiptContentsS(string kind) : base(kind) { }

		/// <summary>
		/// コードからコンテンツ種別に使える付加情報を取得します。使えないコードは null です。
		/// </summary>
		/// <param name="code">付加情報コード</param>
		/// <param name="contentsKind">レシート文字情報コンテンツ種別</param>
		public static ReceiptContentsS GetReceiptContentsS(string code, ReceiptContentsKind contentsKind) {
			string[] codes;
			switch (contentsKind.Kind) {
				case ReceiptContentsKind.SLIP_SHOP_ADDRESS:
					codes = new string[] { NOT_POSTCODE, NOT_PREFECTURE };
					break;
				case ReceiptContentsKind.REGISTER_EMPLOYEE:
				case ReceiptContentsKind.MAIN_EMPLOYEE:
					codes = new string[] { CODE_ONLY, KANA_ONLY, KANJI_ONLY };
					break;
				case ReceiptContentsKind.SLIP_DETAIL:
					codes = new string[] { PRINT_POINT };
					break;
				case ReceiptContentsKind.QR_CODE:
					codes = new string[] { LARGE, MIDDLE, SMALL };
					break;
				default:
					return null;
			}
			foreach (string c in codes) {
				if (c == code) {
					return new ReceiptContentsS(c);
				}
			}
			return null;
		}

		public ReceiptContentsS Clone() {
			return new ReceiptContentsS(this.kind);
		}
	}
}
