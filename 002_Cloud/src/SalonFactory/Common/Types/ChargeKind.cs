/*
 * Staff role code held as a single letter (L main, R reception, C register, M technical), each
 * with a Japanese display name. Static accessors build a new instance on every call, and Clone
 * copies the code.
 */
using log4net;

namespace Cloud.SalonFactory.Common.Types {
	/// <summary>担当区分</summary>
	public sealed class ChargeKind : AbstractKindBase {

		/// <summary>主担当</summary>
		public const string LEADER = "L";

		/// <summary>受付担当</summary>
		public const string RECEPTION = "R";

		/// <summary>レジ担当</summary>
		public const string CASH = "C";

		/// <summary>技術担当</summary>
		public const string MENU = "M";

		/// <summary>主担当</summary>
		public static ChargeKind Leader {
			get { return new ChargeKind(LEADER); }
		}

		/// <summary>受付担当</summary>
		public static ChargeKind Reception {
			get { return new ChargeKind(RECEPTION); }
		}

		/// <summary>レジ担当</summary>
		public static ChargeKind Cash {
			get { return new ChargeKind(CASH); }
		}

		/// <summary>技術担当</summary>
		public static ChargeKind Menu {
			get { return new ChargeKind(MENU); }
		}
			
		private ChargeKind() { }
		private ChargeKind(string kind) : base(kind) { }

		/// <summary>区分名称</summary>
		public string Name {
			get {
				switch (this.kind) {
					case LEADER	: return "主担当";
					case RECEPTION	: return "受付担当";
					case CASH	: return "レジ担当";
					case MENU	: return "技術担当";
					// Any other code logs a warning and shows '？' instead of throwing.
					default		: logger.Warn("不正な担当区分:" + this.kind); return "？";
				}
			}
		}

		public ChargeKind Clone() {
			return new ChargeKind(this.kind);
		}
	}
}
