using System.Drawing;

namespace Cloud.SalonFactory.Common.Types {
	/// <summary>来店状況区分</summary>
	public sealed class InstateKind : AbstractKindBase {

		/// <summary>予約中</summary>
		private const string RESERVING = "R";

		/// <summary>来店</summary>
		private const string IN = "I";

		/// <summary>キャンセル</summary>
		private const string CANCEL = "C";

		/// <summary>予約中</summary>
		public static InstateKind Reserving {
			get { return new InstateKind(RESERVING); }
		}

		/// <summary>来店</summary>
		public static InstateKind In {
			get { return new InstateKind(IN); }
		}

		/// <summary>キャンセル</summary>
		public static InstateKind Cancel {
			get { return new InstateKind(CANCEL); }
		}

		private InstateKind() { }

		private InstateKind(string kind) : base(kind) { }

		/// <summary>区分名称</summary>
		public string Name {
			get {
				switch (this.kind) {
					case RESERVING: return "予約中";
					case IN: return "来店";
					case CANCEL: return "キャンセル";
					// An unknown code is logged with its raw value and shown as the base ERROR
					// text.
					default: logger.Warn("不正な来店状況区分:" + this.kind); return ERROR;
				}
			}
		}

		public bool IsReserving() { return this.kind == RESERVING; }

		public bool IsIn() { return this.kind == IN; }

		public bool IsCancel() { return this.kind == CANCEL; }

		/// <summary>一覧に表示する名称の色（キャンセルは赤、来店は青）</summary>
		public Color NameColor {
			get {
				// Reserving and any unknown code both fall to black here, and unlike Name no
				// warning is logged.
				switch (this.kind) {
					case CANCEL: return Color.Red;
					case IN: return Color.Blue;
					default: return Color.Black;
				}
			}
		}

		public InstateKind Clone() {
			return new InstateKind(this.kind);
		}
	}
}
