/*
 * Represents a common-name category as a two-letter code and groups those codes into lists for
 * menu, service menu, goods, slip and customer use. ItemName turns a code into its display label.
 * The five free-item codes instead return a per-instance name set through the write-only
 * FreeItemName property. Every static list property builds new instances on each read, so their
 * free names start empty. Clone carries the free name over by reading ItemName and writing it back
 * through FreeItemName.
 */
using System.Collections;
using System.Collections.Generic;
using log4net;
namespace Cloud.SalonFactory.Common.Types {
	/// <summary>
	/// CommonNameKindの概要の説明です。
	/// </summary>
	public sealed class CommonNameKind: AbstractKindBase {
		/// <summary>
		/// FREE is separate from FREE1 to FREE5: IsCustomer accepts it, but it appears in no list,
		/// and ItemName logs a warning and returns ERROR for it.
		/// </summary>
		public const string
			CUT = "CU", PERMANENT = "PE", COLOR = "CO",
			STYLING = "ST", TREATMENT = "TO", RELAXATION = "RE",
			MAKE = "MK", ESTHETIQUE = "ES", NAIL = "NA",
			DRESSING = "KI", OTHER = "OT", GOODS = "GO",
			PAYMENT = "PA", CHARGE = "CH", DISCOUNT_REASON = "DR",
			WORK = "WK", MARRIAGE = "MA", HOBBY = "HO", MOTIVE = "MO", PERSONALITY = "PS", AGE = "AG",
			FREE = "FR",
			FREE1 = "F1", FREE2 = "F2", FREE3 = "F3", FREE4 = "F4", FREE5 = "F5";
		/// <summary>
		/// Only the field that matches the current kind is ever read or written, through ItemName
		/// and FreeItemName.
		/// </summary>
		private string freeName1 = "";
		private string freeName2 = "";
		private string freeName3 = "";
		private string freeName4 = "";
		private string freeName5 = "";
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CommonNameKind(string kind): base (kind) {}
		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public CommonNameKind() {
		}
		/// <summary>
		/// MenuCommonNameKindsのプロパティ
		/// </summary>
		public static IList<CommonNameKind> MenuCommonNameKinds {
			// Holds the same eleven codes, in the same order, as ServiceMenuCommonNameKinds with
			// GOODS added at the end, twelve entries in all.
			get {
				IList<CommonNameKind> list = new List<CommonNameKind>();
				list.Add(new CommonNameKind(CUT));
				list.Add(new CommonNameKind(PERMANENT));
				list.Add(new CommonNameKind(COLOR));
				list.Add(new CommonNameKind(STYLING));
				list.Add(new CommonNameKind(TREATMENT));
				list.Add(new CommonNameKind(RELAXATION));
				list.Add(new CommonNameKind(MAKE));
				list.Add(new CommonNameKind(ESTHETIQUE));
				list.Add(new CommonNameKind(NAIL));
				list.Add(new CommonNameKind(DRESSING));
				list.Add(new CommonNameKind(OTHER));
				list.Add(new CommonNameKind(GOODS));
				return list;
			}
		}
		/// <summary>
		/// ServiceMenuCommonNameKindsのプロパティ
		/// </summary>
		public static IList<CommonNameKind> ServiceMenuCommonNameKinds {
			get {
				IList<CommonNameKind> list = new List<CommonNameKind>();
				list.Add(new CommonNameKind(CUT));
				list.Add(new CommonNameKind(PERMANENT));
				list.Add(new CommonNameKind(COLOR));
				list.Add(new CommonNameKind(STYLING));
				list.Add(new CommonNameKind(TREATMENT));
				list.Add(new CommonNameKind(RELAXATION));
				list.Add(new CommonNameKind(MAKE));
				list.Add(new CommonNameKind(ESTHETIQUE));
				list.Add(new CommonNameKind(NAIL));
				list.Add(new CommonNameKind(DRESSING));
				list.Add(new CommonNameKind(OTHER));
				return list;
			}
		}
		/// <summary>
		/// GoodsMenuCommonNameKindsのプロパティ
		/// </summary>
		public static IList<CommonNameKind> GoodsMenuCommonNameKinds {
			get {
				IList<CommonNameKind> list = new List<CommonNameKind>();
				list.Add(new CommonNameKind(GOODS));
				return list;
			}
		}
		/// <summary>
		/// SlipCommonNameKindsのプロパティ
		/// </summary>
		public static IList<CommonNameKind> SlipCommonNameKinds {
			get {
				IList<CommonNameKind> list = new List<CommonNameKind>();
				list.Add(new CommonNameKind(PAYMENT));
				list.Add(new CommonNameKind(CHARGE));
				list.Add(new CommonNameKind(DISCOUNT_REASON));
				return list;
			}
		}
		/// <summary>
		/// CustomerCommonNameKindsのプロパティ
		/// </summary>
		public static IList<CommonNameKind> CustomerCommonNameKinds {
			get {
				IList<CommonNameKind> list = new List<CommonNameKind>();
				// Lists the six fixed customer attributes, starting with AGE, then FREE1 to FREE5,
				// eleven entries in all.
				list.Add(new CommonNameKind(AGE));
				list.Add(new CommonNameKind(WORK));
				list.Add(new CommonNameKind(MARRIAGE));
				list.Add(new CommonNameKind(HOBBY));
				list.Add(new CommonNameKind(MOTIVE));
				list.Add(new CommonNameKind(PERSONALITY));
				list.Add(new CommonNameKind(FREE1));
				list.Add(new CommonNameKind(FREE2));
				list.Add(new CommonNameKind(FREE3));
				list.Add(new CommonNameKind(FREE4));
				list.Add(new CommonNameKind(FREE5));
				return list;
			}
		}
		/// <summary>
		/// ItemNameのgetプロパティメソッド
		/// </summary>
		public string ItemName {
			get {
				switch (kind) {
					case CUT:
						return "カット";
					case PERMANENT:
						return "パーマ";
					case COLOR:
						return "カラー";
					case STYLING:
						return "スタイリング";
					case TREATMENT:
						return "トリートメント";
					case RELAXATION:
						return "リラクゼーション";
					case MAKE:
						return "メイク";
					case ESTHETIQUE:
						return "エステ";
					case NAIL:
						return "ネイル";
					case DRESSING:
						return "着付け";
					case OTHER:
						return "その他サービス";
					case GOODS:
						return "商品";
					case PAYMENT:
						return "支払方法";
					case CHARGE:
						return "担当種別";
					case DISCOUNT_REASON:
						return "値引理由";
					case WORK:
						return "職業";
					case MARRIAGE:
						return "未既婚";
					case HOBBY:
						return "趣味";
					case MOTIVE:
						return "来店動機";
					case AGE:
						return "年代";
					case PERSONALITY:
						return "性格";
					// Free codes return whatever FreeItemName stored, which is an empty string on
					// a new instance.
					case FREE1:
						return freeName1;
					case FREE2:
						return freeName2;
					case FREE3:
						return freeName3;
					case FREE4:
						return freeName4;
					case FREE5:
						return freeName5;
					// Any code not listed above, including NONE from the default constructor and
					// FREE, logs a warning and returns "？".
					default:
						logger.Warn("不正な共通名称区分:" + kind);
						return AbstractKindBase.ERROR;
				}
			}
		}
		/// <summary>
		/// FreeItemNameのsetプロパティメソッド
		/// </summary>
		public string FreeItemName {
			// The value is ignored unless the current kind is one of FREE1 to FREE5; with no
			// getter, the stored name can only be read back through ItemName.
			set {
				switch (kind) {
					case FREE1:
						freeName1 = value;
						break;
					case FREE2:
						freeName2 = value;
						break;
					case FREE3:
						freeName3 = value;
						break;
					case FREE4:
						freeName4 = value;
						break;
					case FREE5:
						freeName5 = value;
						break;
				}
			}
		}
		/// <summary>
		/// フリー項目判定
		/// </summary>
		/// <returns></returns>
		public bool IsFreeItem() {
			return kind == FREE1 || kind == FREE2 || kind == FREE3 || kind == FREE4 || kind == FREE5;
		}
		/// <summary>
		/// 顧客情報処理（名称追加、名称変更）判定
		/// </summary>
		/// <returns></returns>
		public bool IsCustomer() {
			// Broader than IsFreeItem: also true for the six customer attribute codes and FREE,
			// while menu, goods and slip codes return false.
			return kind == WORK || kind == MARRIAGE || kind == HOBBY || kind == MOTIVE || kind == AGE || kind == PERSONALITY || kind == FREE1 || kind == FREE2 || kind == FREE3 || kind == FREE4 || kind == FREE5 || kind == FREE;
		}
		public CommonNameKind Clone() {
			CommonNameKind c = new CommonNameKind(kind);
			// For a fixed code the setter ignores this label, so only free codes actually carry a
			// name across; for an unknown code this read also logs a warning.
			c.FreeItemName = ItemName;
			return c;
		}
	}
}
