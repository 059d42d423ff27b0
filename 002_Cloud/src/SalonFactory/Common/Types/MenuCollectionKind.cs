using System.Collections.Generic;

namespace Cloud.SalonFactory.Common.Types {
	/// <summary>メニュー集計区分</summary>
	public sealed class MenuCollectionKind : AbstractKindBase {

		/// <summary>全体</summary>
		private const string ALL = "A";

		/// <summary>技術</summary>
		private const string SERVICE = "S";

		/// <summary>店販</summary>
		private const string GOODS = "G";

		/// <summary>全体</summary>
		public static MenuCollectionKind All {
			get { return new MenuCollectionKind(ALL); }
		}

		/// <summary>技術</summary>
		public static MenuCollectionKind Service {
			get { return new MenuCollectionKind(SERVICE); }
		}

		/// <summary>店販</summary>
		public static MenuCollectionKind Goods {
			get { return new MenuCollectionKind(GOODS); }
		}

		/// <summary>選択肢の一覧</summary>
		public static IList<MenuCollectionKind> MenuCollectionKinds {
			get {
				// The list is built fresh on each call, in the order All, Service, Goods, which is
				// the order of the choices.
				IList<MenuCollectionKind> kinds = new List<MenuCollectionKind>();
				kinds.Add(All);
				kinds.Add(Service);
				kinds.Add(Goods);
				return kinds;
			}
		}

		private MenuCollectionKind() { }

		private MenuCollectionKind(string kind) : base(kind) { }

		/// <summary>
		/// True only for the "G" code, so All gives false here even though its label covers every
		/// menu.
		/// </summary>
		public bool IsGoods() { return this.kind == GOODS; }
	}
}
