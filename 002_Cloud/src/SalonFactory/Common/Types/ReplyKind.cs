using System.Collections.Generic;

namespace Cloud.SalonFactory.Common.Types {
	/// <summary>ＤＭ効果区分</summary>
	public sealed class ReplyKind : AbstractKindBase {

		/// <summary>来店</summary>
		private const string COMING_SHOP = "C";

		/// <summary>問合せ</summary>
		private const string QUESTION = "Q";

		/// <summary>宛先不明</summary>
		private const string ADDRESS_UNKNOWN = "U";

		/// <summary>未選択</summary>
		public static ReplyKind None {
			// Built with the parameterless constructor; Name gives an empty label for the base
			// NONE code.
			get { return new ReplyKind(); }
		}

		/// <summary>来店</summary>
		public static ReplyKind ComingShop {
			get { return new ReplyKind(COMING_SHOP); }
		}

		/// <summary>問合せ</summary>
		public static ReplyKind Question {
			get { return new ReplyKind(QUESTION); }
		}

		/// <summary>宛先不明</summary>
		public static ReplyKind AddressUnknown {
			get { return new ReplyKind(ADDRESS_UNKNOWN); }
		}

		private ReplyKind() { }

		private ReplyKind(string kind) : base(kind) { }

		/// <summary>区分名称</summary>
		public string Name {
			get {
				switch (this.kind) {
					case NONE: return "";
					case COMING_SHOP: return "来店";
					case QUESTION: return "問合せ";
					case ADDRESS_UNKNOWN: return "宛先不明";
					// Unknown codes are logged and give ERROR.
					default: logger.Warn("不正なＤＭ効果区分:" + this.kind); return ERROR;
				}
			}
		}

		/// <summary>効果区分の名称一覧（GetKindsと同じ順）</summary>
		public static List<string> GetNames() {
			// None is left out of both lists, and the two must be edited together so they stay
			// aligned by index.
			return new List<string>(new string[] { ComingShop.Name, Question.Name, AddressUnknown.Name });
		}

		/// <summary>効果区分のコード一覧（GetNamesと同じ順）</summary>
		public static List<string> GetKinds() {
			return new List<string>(new string[] { COMING_SHOP, QUESTION, ADDRESS_UNKNOWN });
		}

		public ReplyKind Clone() {
			return new ReplyKind(this.kind);
		}
	}
}
