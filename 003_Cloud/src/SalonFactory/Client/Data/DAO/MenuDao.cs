/*
 * Holds one shared instance that caches menu records (services and goods) and offers grouped views
 * of that cache, plus insert, update, delete, usage-check and numbering queries. The query ID
 * passed to the base constructor names the cache query. GetCacheDto turns a reader row into a Menu
 * and also files it into a sub-list keyed by its menu kind. Initialize creates a fresh sub-list
 * dictionary before calling base.Initialize, so GetCacheDto always has a dictionary to add to and
 * lists from earlier loads are dropped.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DAO
{
	public sealed class MenuDao : AbstractCacheDaoBase
	{
		/// <summary>
		/// Created during type initialization; Create hands out this same object every time.
		/// </summary>
		private static MenuDao instance = new MenuDao(); 
		/// <summary>
		/// Maps each MenuKind value to its menus, in the order GetCacheDto received them. It stays
		/// null until Initialize runs.
		/// </summary>
		private IDictionary<string, IList<Menu>> cacheSubListCollection;


		/// <summary>
		/// コンストラクタ。
		/// </summary>
		private MenuDao()
			: base("MNUS071001")
		{
		}

		public static MenuDao Create()
		{
			return instance;
		}

		public override void Initialize()
		{
			cacheSubListCollection = new Dictionary<string, IList<Menu>>();
			// The dictionary must exist before this call, because GetCacheDto adds to it.
			base.Initialize();
		}

		protected override IDto GetCacheDto(IDataReader reader)
		{
			Menu menu = new Menu();

			menu.MenuKind.Kind = GetString(reader, "MenuKind");
			menu.MenuCode = GetString(reader, "MenuCode");
			menu.LongName = GetString(reader, "LongName");
			menu.ShortName = GetString(reader, "ShortName");
			menu.GroupCode = GetString(reader, "GroupCode");
			menu.SkillCode = GetString(reader, "SkillCode");
			menu.UnitPrice = Convert.ToInt32(GetString(reader, "UnitPrice"));
			menu.TaxKind.Kind = GetString(reader, "TaxKind");
			menu.Point = Convert.ToInt32(GetString(reader, "Point"));
			menu.Remark = GetString(reader, "Remark");
			menu.ActiveKind.Kind = GetString(reader, "ActiveKind");
			menu.RowID = GetString(reader, "RowID");

			// The kind list is created on the first menu of each kind.
			if (!cacheSubListCollection.ContainsKey(menu.MenuKind.Kind))
			{
				cacheSubListCollection.Add(menu.MenuKind.Kind, new List<Menu>());
			}
			cacheSubListCollection[menu.MenuKind.Kind].Add(menu);

			return menu;
		}


		/// <summary>
		/// メニュー情報を取得します。
		/// </summary>
		/// <param name="key">メニュー情報キー。</param>
		/// <returns>メニュー情報。</returns>
		public Menu GetMenu(string key)
		{
			IDto dto = GetDto(key);
			if (dto == null)
			{
				return null;
			}

			// This returns null when the cached item is not a Menu, as well as when no item was
			// found.
			return dto as Menu;
		}

		/// <summary>
		/// 指定した区分の商品物販情報の一覧を取得します。
		/// </summary>
		/// <param name="kind">商品物販区分</param>
		/// <returns>取得した商品物販情報。該当する区分が無い場合はnull。</returns>
		public IList<Menu> GetSubMenuList(MenuKind kind)
		{
			if (cacheSubListCollection == null)
			{
				// The first access loads the cache lazily.
				Initialize();
			}

			// An unknown kind gives null, not an empty list.
			if (!cacheSubListCollection.ContainsKey(kind.Kind))
			{
				return null;
			}

			// The cached list itself is returned, so a caller that changes it changes the cache.
			return cacheSubListCollection[kind.Kind];
		}

		/// <summary>
		/// 商品物販名のマスタリストを取得します。
		/// </summary>
		/// <returns>商品物販名のマスタリスト。</returns>
		public IDictionary<string, IList<Menu>> GetSubMenuListCollection()
		{
			if (cacheSubListCollection == null)
			{
				Initialize();
			}

			return cacheSubListCollection;
		}

		/// <summary>
		/// 商品物販情報をデータベースに登録する。
		/// </summary>
		/// <param name="menu">商品物販情報</param>
		/// <returns>登録件数</returns>
		public int Insert(Menu menu)
		{
			InitializeParameter();
			// The new row ID is stored on the caller's menu before the insert, so the object
			// carries it even if the insert fails.
			menu.RowID = GetNewRowID();
			AddParameter("?NewRowID", menu.RowID);
			AddParameter("?MenuKind", menu.MenuKind.Kind);
			AddParameter("?MenuCode", menu.MenuCode);
			AddParameter("?LongName", menu.LongName);
			AddParameter("?ShortName", menu.ShortName);
			AddParameter("?GroupCode", menu.GroupCode);
			AddParameter("?SkillCode", menu.SkillCode);
			AddParameter("?UnitPrice", menu.UnitPrice.ToString());
			AddParameter("?TaxKind", menu.TaxKind.Kind);
			AddParameter("?Point", menu.Point.ToString());
			AddParameter("?Remark", menu.Remark);
			AddParameter("?ActiveKind", menu.ActiveKind.Kind);

			return ExecuteInsert("MNUI072001", 1);
		}

		/// <summary>
		/// 商品物販情報を更新する。
		/// </summary>
		/// <param name="menu">商品物販情報</param>
		/// <returns>更新件数</returns>
		public int Update(Menu menu)
		{
			InitializeParameter();
			AddParameter("?MenuKind", menu.MenuKind.Kind);
			AddParameter("?MenuCode", menu.MenuCode);
			// The current row ID is added before it is replaced, so ?RowID carries the old value
			// and ?NewRowID the new one. The menu keeps the new value even if no row is updated.
			AddParameter("?RowID", menu.RowID);

			menu.RowID = GetNewRowID();
			AddParameter("?NewRowID", menu.RowID);
			AddParameter("?LongName", menu.LongName);
			AddParameter("?ShortName", menu.ShortName);
			AddParameter("?GroupCode", menu.GroupCode);
			AddParameter("?SkillCode", menu.SkillCode);
			AddParameter("?UnitPrice", menu.UnitPrice.ToString());
			AddParameter("?TaxKind", menu.TaxKind.Kind);
			AddParameter("?Point", menu.Point.ToString());
			AddParameter("?Remark", menu.Remark);
			AddParameter("?ActiveKind", menu.ActiveKind.Kind);

			return ExecuteUpdate("MNUU072001", 1);
		}

		/// <summary>
		/// 商品物販情報を削除する。
		/// </summary>
		/// <param name="menu">商品物販情報</param>
		/// <returns>削除件数</returns>
		public int Delete(Menu menu)
		{
			InitializeParameter();
			AddParameter("?MenuKind", menu.MenuKind.Kind);
			AddParameter("?MenuCode", menu.MenuCode);
			AddParameter("?RowID", menu.RowID);

			return ExecuteDelete("MNUD072001", 1);
		}

		/// <summary>
		/// 指定された商品物販名が何処で使用されているのかリストに含めて返します。
		/// </summary>
		/// <param name="menu">商品物販情報</param>
		/// <returns>使用されている場所</returns>
		public IList<string> UsingCheck(Menu menu)
		{

			InitializeParameter();
			AddParameter("?MenuKind", menu.MenuKind.Kind);
			AddParameter("?MenuCode", menu.MenuCode);

			IDataReader reader = GetReader("MNUS072011");
			if (reader == null)
			{
				return null;
			}

			// The counts start at -1, so a query that returns no row yields an empty list.
			int dctCount = -1;
			int slmCount = -1;
			if (reader.Read())
			{
				// A database null converts to an empty string, and int.Parse then throws
				// FormatException.
				dctCount = int.Parse(reader["DCT_COUNT"].ToString());
				slmCount = int.Parse(reader["SLM_COUNT"].ToString());
			}

			reader.Close();

			IList<string> list = new List<string>();
			if (dctCount > 0)
				list.Add("値引情報（メニュー）");
			if (slmCount > 0)
				list.Add("売上明細情報（メニュー）");

			return list;
		}

		/// <summary>
		/// 新しい商品物販コードを取得します。
		/// </summary>
		/// <param name="menuKind">商品物販区分。</param>
		/// <returns>新しい商品物販コード。</returns>
		public string GetNewMenuCode(MenuKind menuKind)
		{
			InitializeParameter();
			AddParameter("?MenuKind", menuKind.Kind);

			IDataReader reader = GetReader("MNUS072001");
			if (reader == null)
			{
				return null;
			}

			string maxValue = null;
			int serialNo = 1;									// 検索開始値==1
			// The loop walks the codes and compares each with the next expected three-digit
			// number, stopping at the first gap. For example, 001, 002 and 004 give 003; 001 and
			// 002 give 003; no rows give 001. A gap is found this way only if the rows arrive in
			// ascending order.
			while (reader.Read())
			{
				maxValue = reader["MenuCode"].ToString();
				if (maxValue != serialNo.ToString("000"))		// 検索開始値と異なる場合（採番抜けが有った場合）
				{
					break;
				}

				serialNo = serialNo + 1;						// 検索開始値を加算
			}

			reader.Close();

			string menuCode = null;

			int maxCodeNo = serialNo;							// 最終的な空本数=採番番号
			// The "000" format pads to at least three digits but does not truncate, so 1000
			// becomes "1000".
			menuCode = maxCodeNo.ToString("000");				// 採番番号を文字列変換

			string menuCode2 = null;
			if (menuCode != null)
			{
				menuCode2 = menuCode;
			}
			else
			{
				menuCode2 = "001";
			}

			// When 001 to 999 are all used, serialNo reaches 1000 and null is returned.
			if (menuCode2.Length > 3)
			{
				return null;
			}

			return menuCode2;
		}

		/// <summary>
		/// 商品物販情報リストから、区分・商品物販名・GBコード別リストを取得します
		/// </summary>
		/// <param name="isService">サービス情報含む場合true</param>
		/// <param name="isGoods">物販情報含む場合true</param>
		/// <returns>区分・商品物販名・GBコード別 メニューリスト</returns>
		public IDictionary<string, IList<IDictionary<string, IList<Menu>>>> GetMenuList(bool isService, bool isGoods)
		{
			// Unlike GetAllMenus, this method does not load the cache; it returns null if the
			// cache was never initialized.
			if (cacheList == null)
			{
				return null;
			}

			// The result maps each kind to a list of single-entry dictionaries. Each key is the
			// kind followed by the group code, for example "1" and "05" give "105", and each value
			// holds clones of the menus in that group.
			IDictionary<string, IList<IDictionary<string, IList<Menu>>>> resultData = new Dictionary<string, IList<IDictionary<string, IList<Menu>>>>();

			// リストを加工する
			foreach (Menu data in cacheList)
			{
				IList<IDictionary<string, IList<Menu>>> kindList = new List<IDictionary<string, IList<Menu>>>();
				IDictionary<string, IList<Menu>> groupList = new Dictionary<string, IList<Menu>>();
				IList<Menu> nameList = new List<Menu>();

				// The method works on clones, so changes to the result do not reach the cached
				// menus.
				Menu newData = data.Clone();
				string kind = newData.MenuKind.Kind;
				string group = kind + newData.GroupCode;

				// サービスが含まれない場合はスルー
				if (!isService && newData.MenuKind.Kind != MenuKind.Goods.Kind)
				{
					continue;
				}

				// 物販が含まれない場合はスルー
				if (!isGoods && newData.MenuKind.Kind == MenuKind.Goods.Kind)
				{
					continue;
				}

				// 区分のキーが存在した場合
				if (resultData.ContainsKey(kind))
				{
					kindList = resultData[kind];
					bool bGroup = false;
					int pos = 0;

					// The kind's dictionaries are searched for the group, and pos counts the index
					// of the one that holds it.
					foreach (IDictionary<string, IList<Menu>> list in kindList)
					{
						// グループののキーが存在した場合
						if (list.ContainsKey(group))
						{
							nameList = list[group];
							nameList.Add(newData);

							// グループ要素を更新
							list.Remove(group);
							list.Add(group, nameList);
							groupList = list;
							bGroup = true;
							break;
						}

						pos++;
					}

					// グループのキーが無かった場合
					if (!bGroup)
					{
						// For a group seen for the first time, a new single-entry dictionary is
						// appended to the kind's list.
						nameList.Add(newData);
						groupList.Add(group, nameList);
					}
					else
					{
						// Group要素を作り直してるので重複削除
						kindList.RemoveAt(pos);
					}
					// A found group's dictionary is removed at pos and appended again, so the
					// group fed last ends up last. For example, kind 1 menus in groups A, B, A
					// give [{1B}, {1A: two menus}].
					kindList.Add(groupList);

					// キーを更新
					resultData.Remove(kind);
					// This re-adds the same list under the same key; the entry's contents do not
					// change.
					resultData.Add(kind, kindList);
				}
				else
				{
					// グループ要素を作り直し
					nameList.Add(newData);
					groupList.Add(group, nameList);
					kindList.Add(groupList);

					// キーのみを登録
					resultData.Add(kind, kindList);
				}
			}

			return resultData;
		}

		/// <summary>
		/// 全商品物販情報を区分別で取得します。
		/// </summary>
		/// <returns>区分別の全商品物販情報。</returns>
		public IDictionary<string, IDictionary<string, IList<Menu>>> GetAllMenus()
		{
			if (cacheList == null)
			{
				// Unlike GetMenuList, this method loads the cache when it is missing.
				Initialize();
			}

			// The result maps kind to group code to the original cached objects (not clones), in
			// cache order.
			IDictionary<string, IDictionary<string, IList<Menu>>> result = new Dictionary<string, IDictionary<string, IList<Menu>>>();

			// 商品物販情報を区分別に加工する
			foreach (Menu data in cacheList)
			{
				// 区分情報を取得
				string kind = data.MenuKind.Kind;

				if (!result.ContainsKey(kind))
				{
					// 商品物販’未作成の’区分別商品物販情報を取得
					// 作成用のディクショナリを作成
					result.Add(kind, new Dictionary<string, IList<Menu>>());
				}

				// ’作成用’商品物販情報リストを取得
				IDictionary<string, IList<Menu>> groupCollection
					= result[kind];

				// グループコードを取得
				string group = data.GroupCode;

				// 商品物販情報のグループリストの取得
				IList<Menu> dataList;
				if (groupCollection.ContainsKey(group))
				{
					// リストがある場合はリストを取得
					dataList = groupCollection[group];
				}
				else
				{
					// 無い場合は作成してグループに登録
					// データリストを作成
					dataList = new List<Menu>();

					// リストをグループコレクションに登録
					groupCollection.Add(group, dataList);
				}

				// グループにデータを追加
				dataList.Add(data);
			}

			return result;
		}
	}
}
