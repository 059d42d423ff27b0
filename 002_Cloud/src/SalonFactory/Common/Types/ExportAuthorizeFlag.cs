using System;
using System.Text;

namespace Cloud.SalonFactory.Common.Types {

	/// <summary>
	/// 書き出し（ファイル出力）の権限。添字0はまとまり、それ以外は画面ごとの書き出しです。
	/// 100文字の'0'/'1'で、添字の位置が'1'ならば許可です。
	/// </summary>
	public class ExportAuthorizeFlag : AbstractFlagBase {
		/// <summary>書き出しの項目</summary>
		public static class Item {
			/// <summary>予約</summary>
			public const int Reserves = 3;
			/// <summary>メニュー単位予約</summary>
			public const int ReserveMenu = 6;
		}

		public static ExportAuthorizeFlag Default {
			get { return new ExportAuthorizeFlag(DEFAULT_FLAG); }
		}

		public static ExportAuthorizeFlag Admin {
			get { return new ExportAuthorizeFlag(ADMIN_FLAG); }
		}

		public ExportAuthorizeFlag(string flag) : base(flag) {
		}

		/// <summary>
		/// 添字0（書き出し全体）に属する添字。それ以外はnullです。
		/// </summary>
		public static int[] GetSubGroup(int index) {
			switch (index) {
				// Indexes 7 and 11 are absent here and in GetName. Keep the two lists aligned when
				// adding an item.
				case 0: return new int[] { 1, 2, 3, 4, 5, 6, 8, 9, 10, 12 };
			}
			return null;
		}

		public static string GetName(int index) {
			switch (index) {
				case 0: return "書き出し";
				case 1: return "顧客情報";
				case 2: return "分析";
				case 3: return "予約";
				case 4: return "伝票";
				case 5: return "従業員";
				case 6: return "メニュー単位予約";
				case 8: return "入金・出金";
				case 9: return "レジ点検";
				case 10: return "共有名";
				case 12: return "ＤＭ（ＣＳＶ）";
			}
			// Unnamed indexes, 7 and 11 included, give an empty string.
			return "";
		}

		public ExportAuthorizeFlag Clone() {
			// This round-trips through the string form, so the copy is separate.
			return new ExportAuthorizeFlag(this.ToString());
		}

	}
}
