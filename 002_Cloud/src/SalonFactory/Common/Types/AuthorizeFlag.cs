using System;
using System.Text;

namespace Cloud.SalonFactory.Common.Types {

	/// <summary>
	/// メニューの利用権限。添字はメニューIDで、一の位が0のIDはその十の位のメニューのまとまりです。
	/// 100文字の'0'/'1'で、添字の位置が'1'ならば許可です。
	/// </summary>
	public class AuthorizeFlag : AbstractFlagBase {
		/// <summary>
		/// Each read builds a new instance from DEFAULT_FLAG, so changes to one result never reach
		/// another.
		/// </summary>
		public static AuthorizeFlag Default {
			get { return new AuthorizeFlag(DEFAULT_FLAG); }
		}

		public static AuthorizeFlag Admin {
			get { return new AuthorizeFlag(ADMIN_FLAG); }
		}

		public AuthorizeFlag(string flag) : base(flag) {
		}

		/// <summary>
		/// まとまりのメニューIDに属するメニューID。まとまりでないIDはnullです。
		/// </summary>
		public static int[] GetSubGroup(int index) {
			// Only group IDs (ending in 0) have members, and group 0 has only member 2. Any other
			// index, member IDs included, returns null, so callers must check before iterating.
			switch (index) {
				case 0: return new int[] { 2 };
				case 10: return new int[] { 11, 12 };
				case 30: return new int[] { 31, 32, 33, 34 };
				case 40: return new int[] { 41, 42, 43, 44 };
				case 60: return new int[] { 61, 62, 63, 64 };
				case 70: return new int[] { 71, 72, 73, 74, 75 };
				case 80: return new int[] { 81, 82, 83, 84, 85, 86, 87 };
				case 90: return new int[] { 91, 92, 93, 94 };
			}
			return null;
		}

		/// <summary>
		/// An unknown index gives an empty string, not null.
		/// </summary>
		public static string GetName(int index) {
			switch (index) {
				case 0: return "メイン";
				case 2: return "操作員の変更";
				case 10: return "顧客";
				case 11: return "顧客登録";
				case 12: return "顧客情報";
				case 30: return "予約";
				case 31: return "予約登録";
				case 32: return "来店受付";
				case 33: return "予約検索";
				case 34: return "メニュー単位予約検索";
				case 40: return "伝票";
				case 41: return "伝票登録";
				case 42: return "伝票検索";
				case 43: return "会計日報";
				case 44: return "ポイント変更";
				case 60: return "従業員";
				case 61: return "従業員登録";
				case 62: return "従業員検索";
				case 63: return "操作員設定";
				case 64: return "権限付与";
				case 70: return "自店";
				case 71: return "自店情報設定";
				case 72: return "メニュー設定";
				case 73: return "店販メニュー設定";
				case 74: return "週間予定";
				case 75: return "売上レポート配信設定";
				case 80: return "レジ";
				case 81: return "開店設定・レジ点検";
				case 82: return "レジ点検検索";
				case 83: return "入金・出金登録";
				case 84: return "入金・出金検索";
				case 85: return "アンケート印刷";
				case 86: return "レシートテンプレート選択";
				case 87: return "レシートテンプレート作成";
				case 90: return "環境";
				case 91: return "環境設定";
				case 92: return "共有名設定";
				case 93: return "ユーザー登録情報";
				case 94: return "バックアップ・リストア";
			}
			return "";
		}

		public AuthorizeFlag Clone() {
			// The copy is built from the string form that ToString returns.
			return new AuthorizeFlag(this.ToString());
		}

	}
}
