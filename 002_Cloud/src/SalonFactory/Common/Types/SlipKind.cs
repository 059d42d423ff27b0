using System.Drawing;

namespace Cloud.SalonFactory.Common.Types {
	/// <summary>伝票区分</summary>
	public sealed class SlipKind : AbstractKindBase {

		/// <summary>来店中</summary>
		private const string IN = "I";

		/// <summary>会計済</summary>
		private const string SLIP = "";

		/// <summary>来店中</summary>
		public static SlipKind In {
			get { return new SlipKind(IN); }
		}

		/// <summary>会計済</summary>
		public static SlipKind Slip {
			get { return new SlipKind(SLIP); }
		}

		private SlipKind() { }

		private SlipKind(string kind) : base(kind) { }

		/// <summary>区分名称</summary>
		public string Name {
			get {
				switch (this.kind) {
					case IN: return "来店中";
					case SLIP: return "会計済";
					default: logger.Warn("不正な伝票区分:" + this.kind); return ERROR;
				}
			}
		}

		public bool IsIn() { return this.kind == IN; }

		public bool IsSlip() { return this.kind == SLIP; }

		/// <summary>一覧に表示する文字の色（来店中は青）</summary>
		public Color TextColor {
			// Any code other than IN, including an unknown one, is drawn in black.
			get { return this.kind == IN ? Color.Blue : Color.Black; }
		}

		/// <summary>在店状況の一覧に表示する状況</summary>
		public string GetInstate() {
			// This goes through Name, so an unknown code logs a warning on every call and shows
			// ERROR.
			return this.Name;
		}

		public SlipKind Clone() {
			return new SlipKind(this.kind);
		}
	}
}
