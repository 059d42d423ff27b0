/*
 * Exports either service or goods menus as CSV lines into a fixed work file. The constructor fixes
 * the mode and the work file path, and takes its field table and configured columns from
 * MenuFieldList. Export picks the menu kinds: every kind of the current mode when target is null
 * or empty, otherwise only the selected kind. It then empties the work file, writes the title line
 * and appends one line per sub-menu of each kind. GetTargetList offers the target choices, and
 * GetData turns one menu into the cell text for one column key.
 */
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;
using static Cloud.SalonFactory.Main.Exports.ExportForm;
using Cloud.SalonFactory.Main.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using Point = System.Drawing.Point;
using System.Windows.Forms;
using Menu = Cloud.SalonFactory.Client.Data.DTO.Menu;

namespace Cloud.SalonFactory.Main.Menus
{
	/// <summary>
	/// 「技術メニューエクスポート」フォーム
	/// </summary>
	public class MenuExport : ExportBase, IExport
	{
		private const string TEMP_FILE_NAME = "exp_mnu.csv";

		private MenuTypeMode menuTypeMode;

		private CommonNameDao commonNameDao = CommonNameDao.Create();

		public MenuExport(MenuTypeMode menuTypeMode)
		{
			this.menuTypeMode = menuTypeMode;
			// The path never changes, so each export reuses and overwrites the same work file, for
			// example StartupPath + "\work\exp_mnu.csv".
			tempFileName = Application.StartupPath + @"\work\" + TEMP_FILE_NAME;
			MenuFieldList fieldList = new MenuFieldList();
			fieldList.InitializeFieldTableList();
			fieldTableList = fieldList.FieldTableList;
			cols = fieldList.GetConfigCols();
		}


		public Bitmap TitleIcon { get { return Resources.ShopIcon; } }

		public string TitleName
		{
			get
			{
				// メニュー情報のタイトルを変える
				return menuTypeMode == MenuTypeMode.Goods ? "商品メニュー" : "技術メニュー";
			}
		}


		/// <summary>
		/// デフォルトのファイル名を指定
		/// </summary>
		/// <remarks>
		/// 種別に指定がある場合、末尾に（種別名）を付ける
		/// </remarks>
		public string FileName
		{
			get
			{
				string kindString = "";
				// With no kind selected the name is just "技術メニュー.csv" or "商品メニュー.csv". With a kind
				// selected, its name is added in full-width parentheses before ".csv".
				if (!string.IsNullOrEmpty(target))
				{
					MenuKind menuKind = MenuKind.None;
					menuKind.Kind = target;
					kindString = "（" + menuKind.Name + "）";
				}
				return (menuTypeMode == MenuTypeMode.Goods ? "商品メニュー" : "技術メニュー") + kindString + ".csv";
			}
		}

		/// <summary>
		/// 「コードを提供する」
		/// </summary>
		public override bool IsContainsCode
		{
			get { return false; }
		}

		public override bool IsContainsActiveKind
		{
			get { return true; }
		}

		public enum MenuTypeMode
		{
			Service,
			Goods
		};

		public override HashtableList GetTargetList()
		{
			IList<MenuKind> menuKinds = menuTypeMode == MenuTypeMode.Goods ? MenuKind.GoodsMenuKinds : MenuKind.ServiceMenuKinds;

			HashtableList targetList = new HashtableList();
			// The empty key comes first and stands for all kinds; Export treats an empty or null
			// target as every kind of the current mode.
			targetList.Add("", "すべて");
			foreach (MenuKind kind in menuKinds)
			{
				targetList.Add(kind.Kind, kind.Name);
			}
			return targetList;
		}

		protected override string GetData(string col, IDto dto)
		{
			Menu menu = dto as Menu;
			switch (col)
			{
				case "MKind": return menu.MenuKind.Name;
				case "GCode": return menu.GroupCode;
				// The group name is looked up by a name kind derived from the menu kind plus the
				// group code, so each exported row makes one lookup call.
				case "Group": return commonNameDao.GetShortName(menu.MenuKind.CreateCommonNameKind(), menu.GroupCode);
				case "Code": return menu.MenuCode;
				case "LName": return menu.LongName;
				case "SName": return menu.ShortName;
				case "UPrice": return menu.UnitPrice.ToString();
				case "Tax": return menu.TaxKind.Name;
				case "Point": return menu.Point.ToString();
				case "Act": return menu.ActiveKind.Name;
				// An unknown column key gives an empty cell instead of failing.
				default: return "";

			}
		}

		/// <summary>
		/// サブメニューデータのエクスポート
		/// </summary>
		public bool Export()
		{
			MenuDao menuDao = MenuDao.Create();
			IList<MenuKind> menuKinds;
			if (target == null || target == "")
			{
				menuKinds = menuTypeMode == MenuTypeMode.Goods ? MenuKind.GoodsMenuKinds : MenuKind.ServiceMenuKinds;
			}
			else
			{
				menuKinds = new List<MenuKind>();
				MenuKind menuKind = MenuKind.None;
				menuKind.Kind = target;
				menuKinds.Add(menuKind);
			}

			// Writing an empty string first clears any earlier export, so the title line becomes
			// the first line of the file.
			TextUtil.NewWriteToFile("", tempFileName);
			TextUtil.WriteToFile(GetTitleText(), tempFileName);

			for (int i = 0; i < menuKinds.Count; i++)
			{
				IList<Menu> menus = menuDao.GetSubMenuList(menuKinds[i]);
				// A DAO error on any kind stops the whole export and returns false. Rows already
				// written for earlier kinds stay in the work file.
				if (menuDao.IsError())
				{
					// エラーの場合処理中断
					if (!SalonFactoryFormBase.SearchError(menuDao))
					{
						SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
					}
					return false;
				}
				else if (menus != null)
				{
					// データあり
					foreach (Menu menu in menus)
					{
						string text = GetDataText(menu);
						if (text != null)
						{
							// Each row is prefixed with a newline rather than followed by one, so
							// the file has no trailing newline. Rows whose text is null are
							// skipped.
							TextUtil.WriteToFile(Environment.NewLine + text, tempFileName);
						}
					}
				}
			}
			return true;
		}
	}
}
