using System.Collections.Generic;

namespace Cloud.SalonFactory.Common.Types {
	/// <summary>数値範囲区分</summary>
	public sealed class NRangeKind : AbstractKindBase {

		/// <summary>以上</summary>
		public const string OVER = "O";

		/// <summary>以下</summary>
		public const string UNDER = "U";

		/// <summary>から</summary>
		public const string BETWEEN = "D";

		/// <summary>のみ</summary>
		public const string ONLY = "N";

		/// <summary>未選択</summary>
		public static NRangeKind None {
			// Built with the parameterless constructor, so its code is whatever the base class
			// sets by default. Name matches that code against NONE.
			get { return new NRangeKind(); }
		}

		/// <summary>以上</summary>
		public static NRangeKind Over {
			get { return new NRangeKind(OVER); }
		}

		/// <summary>以下</summary>
		public static NRangeKind Under {
			get { return new NRangeKind(UNDER); }
		}

		/// <summary>から</summary>
		public static NRangeKind Between {
			get { return new NRangeKind(BETWEEN); }
		}

		/// <summary>のみ</summary>
		public static NRangeKind Only {
			get { return new NRangeKind(ONLY); }
		}

		/// <summary>選択肢の一覧</summary>
		public static IList<NRangeKind> RangeKinds {
			get {
				// A new list on each read, without None, in the order over, under, between, only.
				IList<NRangeKind> kinds = new List<NRangeKind>();
				kinds.Add(Over);
				kinds.Add(Under);
				kinds.Add(Between);
				kinds.Add(Only);
				return kinds;
			}
		}

		public NRangeKind() { }

		public NRangeKind(string kind) : base(kind) { }

		/// <summary>区分名称</summary>
		public string Name {
			get {
				switch (this.kind) {
					case NONE: return "";
					case OVER: return "以上";
					case UNDER: return "以下";
					case BETWEEN: return "から";
					case ONLY: return "のみ";
					// Unknown codes are logged and return the base ERROR text instead of throwing.
					default: logger.Warn("不正な数値範囲区分:" + this.kind); return ERROR;
				}
			}
		}

		public bool IsUnder() { return this.kind == UNDER; }

		/// <summary>同じ範囲を表す日付の範囲区分（以上→以降、以下→以前、から、のみ）</summary>
		public DRangeKind CreateDRangeKind() {
			switch (this.kind) {
				case OVER: return DRangeKind.Since;
				case UNDER: return DRangeKind.Before;
				case BETWEEN: return DRangeKind.Between;
				case ONLY: return DRangeKind.Only;
				// Any code other than the four, None included, maps to DRangeKind.None.
				default: return DRangeKind.None;
			}
		}

		public NRangeKind Clone() {
			return new NRangeKind(this.kind);
		}
	}
}
