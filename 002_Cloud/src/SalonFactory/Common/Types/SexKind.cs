using System.Collections.Generic;

namespace Cloud.SalonFactory.Common.Types {
	/// <summary>性別区分</summary>
	public sealed class SexKind : AbstractKindBase {

		/// <summary>男性</summary>
		private const string MALE = "1";

		/// <summary>女性</summary>
		private const string FEMALE = "2";

		/// <summary>不明</summary>
		private const string UNKNOWN = "0";

		/// <summary>未選択</summary>
		public static SexKind None {
			// None is not the same as Unknown. None carries the base default and names as empty,
			// while Unknown is the stored code 0 and names as 不明.
			get { return new SexKind(); }
		}

		/// <summary>男性</summary>
		public static SexKind Male {
			get { return new SexKind(MALE); }
		}

		/// <summary>女性</summary>
		public static SexKind Female {
			get { return new SexKind(FEMALE); }
		}

		/// <summary>不明</summary>
		public static SexKind Unknown {
			get { return new SexKind(UNKNOWN); }
		}

		/// <summary>選択肢の一覧</summary>
		public static IList<SexKind> SexKinds {
			get {
				// None is left out of the choices; the list is rebuilt on each call.
				IList<SexKind> kinds = new List<SexKind>();
				kinds.Add(Male);
				kinds.Add(Female);
				kinds.Add(Unknown);
				return kinds;
			}
		}

		private SexKind() { }

		private SexKind(string kind) : base(kind) { }

		/// <summary>区分名称</summary>
		public string Name {
			get {
				switch (this.kind) {
					case NONE: return "";
					case MALE: return "男性";
					case FEMALE: return "女性";
					case UNKNOWN: return "不明";
					default: logger.Warn("不正な性別区分:" + this.kind); return ERROR;
				}
			}
		}

		/// <summary>
		/// These checks test the code only, so None answers false to all three.
		/// </summary>
		public bool IsMale() { return this.kind == MALE; }

		public bool IsFemale() { return this.kind == FEMALE; }

		public bool IsUnknown() { return this.kind == UNKNOWN; }

		public SexKind Clone() {
			return new SexKind(this.kind);
		}
	}
}
