/*
 * Menu category codes of two letters each, with Japanese display names and three fixed lists: all
 * twelve categories, the eleven service categories, and goods alone. Every static accessor and
 * list entry is a new instance, and CreateCommonNameKind hands the same code to CommonNameKind.
 */
using System.Collections.Generic;
using log4net;

namespace Cloud.SalonFactory.Common.Types {

	/// <summary>メニュー区分</summary>
	public sealed class MenuKind : AbstractKindBase {

		/// <summary>
		/// The two-letter codes are the stored values, and Name and the lists below key off them. A
		/// new code therefore needs a case in Name and a place in the lists.
		/// </summary>
		public const string CUT		= "CU";
		public const string PERMANENT	= "PE";
		public const string COLOR	= "CO";
		public const string STYLING	= "ST";
		public const string TREATMENT	= "TO";
		public const string RELAXATION	= "RE";
		public const string MAKE	= "MK";
		public const string ESTHETIQUE	= "ES";
		public const string NAIL	= "NA";
		public const string DRESSING	= "KI";
		public const string OTHER	= "OT";
		public const string GOODS	= "GO";

		/// <summary>
		/// Both constructors are private, so instances come only from the named accessors and
		/// Clone.
		/// </summary>
		private MenuKind() { }

		/// <summary>空</summary>
		public static MenuKind None {
			get { return new MenuKind(); }
		}

		public static MenuKind Cut {
			get { return new MenuKind(CUT); }
		}

		public static MenuKind Permanent {
			get { return new MenuKind(PERMANENT); }
		}

		public static MenuKind Color {
			get { return new MenuKind(COLOR); }
		}

		public static MenuKind Styling {
			get { return new MenuKind(STYLING); }
		}

		public static MenuKind Treatment {
			get { return new MenuKind(TREATMENT); }
		}

		public static MenuKind Relaxation {
			get { return new MenuKind(RELAXATION); }
		}

		public static MenuKind Make {
			get { return new MenuKind(MAKE); }
		}

		public static MenuKind Esthetique {
			get { return new MenuKind(ESTHETIQUE); }
		}

		public static MenuKind Nail {
			get { return new MenuKind(NAIL); }
		}

		public static MenuKind Dressing {
			get { return new MenuKind(DRESSING); }
		}

		public static MenuKind Other {
			get { return new MenuKind(OTHER); }
		}

		public static MenuKind Goods {
			get { return new MenuKind(GOODS); }
		}

		private MenuKind(string kind) : base(kind) { }

		/// <summary>メニュー区分リスト</summary>
		public static IList<MenuKind> MenuKinds {
			get {
				// Goods comes last, after the eleven service categories, so this list equals
				// ServiceMenuKinds followed by GoodsMenuKinds.
				IList<MenuKind> list = new List<MenuKind>();
				list.Add(Cut);
				list.Add(Permanent);
				list.Add(Color);
				list.Add(Styling);
				list.Add(Treatment);
				list.Add(Relaxation);
				list.Add(Make);
				list.Add(Esthetique);
				list.Add(Nail);
				list.Add(Dressing);
				list.Add(Other);
				list.Add(Goods);
				return list;
			}
		}

		/// <summary>サービスメニュー区分リスト</summary>
		public static IList<MenuKind> ServiceMenuKinds {
			get {
				// Same as MenuKinds without Goods; keep the two in step when adding a service
				// category.
				IList<MenuKind> list = new List<MenuKind>();
				list.Add(Cut);
				list.Add(Permanent);
				list.Add(Color);
				list.Add(Styling);
				list.Add(Treatment);
				list.Add(Relaxation);
				list.Add(Make);
				list.Add(Esthetique);
				list.Add(Nail);
				list.Add(Dressing);
				list.Add(Other);
				return list;
			}
		}

		/// <summary>商品メニュー区分リスト</summary>
		public static IList<MenuKind> GoodsMenuKinds {
			get {
				IList<MenuKind> list = new List<MenuKind>();
				list.Add(Goods);
				return list;
			}
		}

		/// <summary>NameKindを生成する</summary>
		public CommonNameKind CreateCommonNameKind() {
			// Passes the raw two-letter code, e.g. 'CU' for Cut, to the CommonNameKind
			// constructor.
			return new CommonNameKind(this.kind);
		}

		/// <summary>区分名称</summary>
		public string Name {
			get {
				switch (this.kind) {
					case CUT		: return "カット";
					case PERMANENT		: return "パーマ";
					case COLOR		: return "カラー";
					case STYLING		: return "スタイリング";
					case TREATMENT		: return "トリートメント";
					case RELAXATION		: return "リラクゼーション";
					case MAKE		: return "メイク";
					case ESTHETIQUE		: return "エステ";
					case NAIL		: return "ネイル";
					case DRESSING		: return "着付け";
					case OTHER		: return "その他サービス";
					case GOODS		: return "商品";
					// Unknown codes are logged and shown as '？'.
					default			: logger.Warn("不正なメニュー区分:" + this.kind); return "？";
				}
			}
		}

		public MenuKind Clone() {
			return new MenuKind(this.kind);
		}
	}
}
