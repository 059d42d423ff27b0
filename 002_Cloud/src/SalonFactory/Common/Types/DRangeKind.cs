/*
 * Range qualifier codes (B before, S since, D between, N only) with display names and a list of
 * choices. Unlike most kinds here its constructors are public, so any string can be wrapped.
 */
using System.Collections.Generic;
using log4net;

namespace Cloud.SalonFactory.Common.Types {
	/// <summary>範囲区分</summary>
	public sealed class DRangeKind : AbstractKindBase {

		/// <summary>以前</summary>
		public const string BEFORE = "B";

		/// <summary>以降</summary>
		public const string SINCE = "S";

		/// <summary>から</summary>
		public const string BETWEEN = "D";

		/// <summary>のみ</summary>
		public const string ONLY = "N";

		/// <summary>なし</summary>
		public static DRangeKind None {
			// This is explicitly the empty code. Name has no case for it, so None.Name logs a
			// warning and returns '？'.
			get { return new DRangeKind(""); }
		}

		/// <summary>以前</summary>
		public static DRangeKind Before {
			get { return new DRangeKind(BEFORE); }
		}

		/// <summary>以降</summary>
		public static DRangeKind Since {
			get { return new DRangeKind(SINCE); }
		}

		/// <summary>から</summary>
		public static DRangeKind Between {
			get { return new DRangeKind(BETWEEN); }
		}

		/// <summary>のみ</summary>
		public static DRangeKind Only {
			get { return new DRangeKind(ONLY); }
		}

		public DRangeKind() { }
		public DRangeKind(string kind) : base(kind) { }

		/// <summary>区分名称</summary>
		public string Name {
			get {
				switch (this.kind) {
					case BEFORE	: return "以前";
					case SINCE	: return "以降";
					case BETWEEN	: return "から";
					case ONLY	: return "のみ";
					default		: logger.Warn("不正な範囲区分:" + this.kind); return "？";
				}
			}
		}

		/// <summary>範囲区分リスト</summary>
		public static IList<DRangeKind> RangeKinds {
			get {
				// Holds four fresh instances in the order B, S, D, N; None is left out.
				IList<DRangeKind> list = new List<DRangeKind>();
				list.Add(Before);
				list.Add(Since);
				list.Add(Between);
				list.Add(Only);
				return list;
			}
		}
		
		public bool IsBefore() { return this.kind == BEFORE; }

		public bool IsSince() { return this.kind == SINCE; }

		public bool IsBetween() { return this.kind == BETWEEN; }

		public bool IsOnly() { return this.kind == ONLY; }

		public DRangeKind Clone() {
			return new DRangeKind(this.kind);
		}
	}
}
