using System.Collections.Generic;

namespace Cloud.SalonFactory.Common.Types {
	/// <summary>希望終了時刻区分</summary>
	public sealed class WishEndTimeKind : AbstractKindBase {

		/// <summary>希望あり</summary>
		private const string WISH = "W";

		/// <summary>未選択</summary>
		public static WishEndTimeKind None {
			get { return new WishEndTimeKind(); }
		}

		/// <summary>希望あり</summary>
		public static WishEndTimeKind Wish {
			get { return new WishEndTimeKind(WISH); }
		}

		/// <summary>選択肢の一覧</summary>
		public static IList<WishEndTimeKind> WishEndTimeKinds {
			get {
				IList<WishEndTimeKind> kinds = new List<WishEndTimeKind>();
				kinds.Add(None);
				kinds.Add(Wish);
				return kinds;
			}
		}

		private WishEndTimeKind() { }

		private WishEndTimeKind(string kind) : base(kind) { }

		/// <summary>区分名称</summary>
		public string Name {
			get {
				// NONE is declared in the base class. Any code other than NONE and "W" is logged
				// as a warning and returns the base ERROR text.
				switch (this.kind) {
					case NONE: return "希望なし";
					case WISH: return "希望あり";
					default: logger.Warn("不正な希望終了時刻区分:" + this.kind); return ERROR;
				}
			}
		}

		/// <summary>
		/// Only "W" counts as a wish, so None and unknown codes give false.
		/// </summary>
		public bool IsWish() { return this.kind == WISH; }
	}
}
