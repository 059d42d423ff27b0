/*
 * Builds the table of authorization-setting rows shown for employees, grouped into five
 * categories: main-screen panels, general authorizations, option applications, and Excel export
 * for users and for DM. Each category adds a title row and one child row per flag, all stored as
 * ImageField entries in fieldTableList under a type-and-key string. A single running index gives
 * the default order across every category. Child rows carry their title's key as groupKey, which
 * ties them back to that title. GetDefaultList rebuilds this table as a side effect and returns an
 * empty list.
 */
using System.Collections.Generic;
using System.Drawing;

using Cloud.SalonFactory.Main.Common;
using static Cloud.SalonFactory.Main.Common.FieldForm;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.Employees {
	/// <summary>
	/// 権限の表項目の配列を持つクラス
	/// </summary>
	public class AuthorizeFieldList : FieldListBase, IFieldList {
		public Bitmap TitleIcon {
			get {
				return Properties.Resources.CustomerIcon;
			}
		}
		/// <summary>
		/// 表名、列名と表項目クラスを結びつけるハッシュリストの初期化
		/// </summary>
		public void InitializeFieldTableList() {
			// フィールド表一覧の初期化、ハッシュリストを作る
			int index = 0;

			// A fresh list is made on every call, so calling again replaces the earlier rows
			// rather than adding to them.
			fieldTableList = new HashtableList();
			
			// メイン画面(パネル)
			ImageField.FieldTypes mainPanelAuthorizeType = ImageField.FieldTypes.MainPanelAuthorize;
			int[] mainPanelAuthorizeFlags = new int[] {
				10,
				20,
				30,
				40,
			};
			// Each group holds a key, its child flags and a caption. The title row uses "-1" as
			// both its key and its group key, while its children use "-1" as their group key.
			object[][] mainPanel = new object[][] {
				new object[] {
					"-1",
					mainPanelAuthorizeFlags,
					"メイン画面（パネル）"
				},
			};
			foreach (object[] group in mainPanel) {
				object groupKey = group[0];
				int[] flags = (int[])group[1];
				if (mainPanelAuthorizeFlags != null && flags.Length > 0) {
					// With four flags this adds the title at index 0 and children 10, 20, 30 and
					// 40 at indexes 1 to 4, so the next category starts at 5.
					FieldAdd(index++, true, mainPanelAuthorizeType, groupKey.ToString(), groupKey.ToString(), group[2].ToString());
					for (int j = 0; j < flags.Length; j++) {
						int flag = flags[j];
						FieldAdd(index++, false, mainPanelAuthorizeType, flag.ToString(), groupKey.ToString(), MainPanelAuthorizeFlag.GetName(flag));
					}
				}
			}

			// 権限設定
			ImageField.FieldTypes authorizeType = ImageField.FieldTypes.Authorize;
			// Listed order, not numeric order, sets the row order here, so 70 comes before 60 and
			// 90 before 80.
			int[] flags1 = new int[] {
				0, 
				10, 
				30, 
				40, 
				70, 
				60, 
				90, 
				80
			};
			foreach (int i in flags1) {
				int[] subFlags = AuthorizeFlag.GetSubGroup(i);
				// A flag without sub-flags adds no rows at all and leaves index unchanged.
				if (subFlags != null && subFlags.Length > 0) {
					FieldAdd(index++, true, authorizeType, i.ToString(), i.ToString(), AuthorizeFlag.GetName(i));
					for (int j = 0; j < subFlags.Length; j++) {
						int subFlag = subFlags[j];
						FieldAdd(index++, false, authorizeType, subFlag.ToString(), i.ToString(), AuthorizeFlag.GetName(subFlag));
					}
				}
			}
			
			// お申し込み変更
			ImageField.FieldTypes optionOfferAuthorizeType = ImageField.FieldTypes.OptionOfferAuthorize;
			int[] optionOfferFlags = new int[] {
				0
			};
			object[][] optionOffer = new object[][] {
				new object[] {
					"-1",
					optionOfferFlags,
					"オプション申込・変更"
				},
			};
			foreach (object[] group in optionOffer) {
				object groupKey = group[0];
				int[] flags = (int[])group[1];
				if (optionOfferFlags != null && flags.Length > 0) {
					FieldAdd(index++, true, optionOfferAuthorizeType, groupKey.ToString(), groupKey.ToString(), group[2].ToString());
					for (int j = 0; j < flags.Length; j++) {
						int flag = flags[j];
						FieldAdd(index++, false, optionOfferAuthorizeType, flag.ToString(), groupKey.ToString(), OptionOfferAuthorizeFlag.GetName(flag));
					}
				}
			}

			// Excel出力権限設定(利用者)
			ImageField.FieldTypes exportAuthorizeType = ImageField.FieldTypes.ExportAuthorize;
			int[] flags2 = new int[] {
				0
			};
			foreach (int i in flags2) {
				int[] subFlags = ExportAuthorizeFlag.GetSubGroup(i);
				if (subFlags != null && subFlags.Length > 0) {
					FieldAdd(index++, true, exportAuthorizeType, i.ToString(), i.ToString(), ExportAuthorizeFlag.GetName(i));
					for (int j = 0; j < subFlags.Length; j++) {
						int subFlag = subFlags[j];
						FieldAdd(index++, false, exportAuthorizeType, subFlag.ToString(), i.ToString(), ExportAuthorizeFlag.GetName(subFlag));
					}
				}
			}

			// Excel出力権限設定(ＤＭ)
			ImageField.FieldTypes dmAuthorizeType = ImageField.FieldTypes.DMAuthorize;
			int[] flags3 = new int[] {
				0
			};
			foreach (int i in flags3) {
				int[] subFlags = DMAuthorizeFlag.GetSubGroup(i);
				if (subFlags != null && subFlags.Length > 0) {
					FieldAdd(index++, true, dmAuthorizeType, i.ToString(), i.ToString(), DMAuthorizeFlag.GetName(i));
					for (int j = 0; j < subFlags.Length; j++) {
						int subFlag = subFlags[j];
						FieldAdd(index++, false, dmAuthorizeType, subFlag.ToString(), i.ToString(), DMAuthorizeFlag.GetName(subFlag));
					}
				}
			}
		}

		/// <summary>
		/// 表項目クラスのインスタンスを生成して、ハッシュリストに登録する
		/// </summary>
		private void FieldAdd(int defaultIndex, bool isTitle, ImageField.FieldTypes fieldType, string key, string groupKey, string name) {
			// The field type is joined to the key, so key 0, used by several categories, still
			// yields a separate entry for each type.
			fieldTableList.Add(fieldType + ":" + key, new ImageField(defaultIndex, fieldType, key, groupKey, name, isTitle));
		}

		/// <summary>
		/// グリッドに表示する列一覧を、決まった順番で読み込む
		/// </summary>
		/// <returns></returns>
		public IList<string> GetConfigCols() {
			return null;
		}

		/// <summary>
		/// グリッドに表示する列一覧を、決まった順番で保存する
		/// </summary>
		/// <param name="fields"></param>
		public void SetConfigCols(Field[] fields) {
		}

		/// <summary>
		/// 編集可能な表項目を返す
		/// </summary>
		public HashtableList GetDefaultList() {
			// The call rebuilds fieldTableList; the list returned is new and empty.
			InitializeFieldTableList();
			// デフォルトのリストは固定
			return new HashtableList();
		}

	}
}
