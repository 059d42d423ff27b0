using System.Collections.Generic;

namespace Cloud.SalonFactory.Common.Types {
	/// <summary>従業員区分</summary>
	public sealed class EmployeeKind : AbstractKindBase {

		/// <summary>スタイリスト</summary>
		private const string STYLIST = "S";

		/// <summary>アシスタント</summary>
		private const string ASSISTANT = "A";

		/// <summary>その他</summary>
		private const string OTHER = "O";

		/// <summary>スタイリスト</summary>
		public static EmployeeKind Stylist {
			get { return new EmployeeKind(STYLIST); }
		}

		/// <summary>アシスタント</summary>
		public static EmployeeKind Assistant {
			get { return new EmployeeKind(ASSISTANT); }
		}

		/// <summary>その他</summary>
		public static EmployeeKind Other {
			get { return new EmployeeKind(OTHER); }
		}

		/// <summary>選択肢の一覧</summary>
		public static IList<EmployeeKind> EmployeeKinds {
			get {
				// A new list is built on each call, in the order Stylist, Assistant, Other.
				// Changing it does not change the choices.
				IList<EmployeeKind> kinds = new List<EmployeeKind>();
				kinds.Add(Stylist);
				kinds.Add(Assistant);
				kinds.Add(Other);
				return kinds;
			}
		}

		private EmployeeKind() { }

		private EmployeeKind(string kind) : base(kind) { }

		/// <summary>区分名称</summary>
		public string Name {
			get {
				switch (this.kind) {
					case STYLIST: return "スタイリスト";
					case ASSISTANT: return "アシスタント";
					case OTHER: return "その他";
					// An unknown code is logged and named ERROR instead of throwing.
					default: logger.Warn("不正な従業員区分:" + this.kind); return ERROR;
				}
			}
		}

		public EmployeeKind Clone() {
			return new EmployeeKind(this.kind);
		}
	}
}
