namespace Cloud.SalonFactory.Common.Types {
	/// <summary>採番するコード・番号の種類</summary>
	public sealed class CodeNumberKind : AbstractKindBase {

		/// <summary>顧客コード</summary>
		private const string CUSTOMER_CODE = "C";

		/// <summary>会員番号</summary>
		private const string MEMBER_CODE = "M";

		/// <summary>予約番号</summary>
		private const string RESERVE_NUMBER = "R";

		/// <summary>伝票番号</summary>
		private const string SLIP_NUMBER = "S";

		/// <summary>顧客コード</summary>
		public static CodeNumberKind CustomerCode {
			get { return new CodeNumberKind(CUSTOMER_CODE); }
		}

		/// <summary>会員番号</summary>
		public static CodeNumberKind MemberCode {
			get { return new CodeNumberKind(MEMBER_CODE); }
		}

		/// <summary>予約番号</summary>
		public static CodeNumberKind ReserveNumber {
			get { return new CodeNumberKind(RESERVE_NUMBER); }
		}

		/// <summary>伝票番号</summary>
		public static CodeNumberKind SlipNumber {
			get { return new CodeNumberKind(SLIP_NUMBER); }
		}

		private CodeNumberKind() { }

		private CodeNumberKind(string kind) : base(kind) { }

		/// <summary>採番の最小値（最初に振る番号）</summary>
		public int Min {
			// Numbering starts at 1 for every kind.
			get { return 1; }
		}

		/// <summary>番号を文字列にするときの書式（桁数分の0）</summary>
		public string Foramt {
			get {
				// Customer and member codes pad to six digits and the rest to four, e.g. 42 gives
				// "000042" or "0042". Wider numbers are not cut, so 12345 prints as "12345" with
				// "0000".
				switch (this.kind) {
					case CUSTOMER_CODE:
					case MEMBER_CODE:
						return "000000";
					default:
						return "0000";
				}
			}
		}

		public CodeNumberKind Clone() {
			return new CodeNumberKind(this.kind);
		}
	}
}
