/*
 * Caches common name records (kind, code, long and short name, remark, active flag, row ID) behind
 * a single shared DAO instance, and writes changes back through named statements. GetCacheDto
 * turns each reader row into a record and also files it into a per-kind list, so
 * GetSubCommonNameList can return every code of one kind in read order. Writes either run one
 * statement directly, or queue several with TransactionAdd and then run them all with
 * TransactionExecute. Each rewritten row gets a fresh row ID. Further methods check whether a code
 * is still referenced elsewhere, find the next code for a kind, resolve free item labels and build
 * a receipt questionnaire block.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;

using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Common;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;

using static System.Environment;

namespace Cloud.SalonFactory.Client.Data.DAO
{
    /// <summary>
    /// 顧客情報などのマスタ管理情報（区分、コード、名称、略称などから構成される）を扱う。
    /// </summary>
    public sealed class CommonNameDao : AbstractCacheDaoBase
    {
        /// <summary>
        /// Codes of the five free item records, which are stored under kind "FR". They are also the
        /// first code handed out by GetNewNameCode.
        /// </summary>
        private const string FREE1 = "01";
        private const string FREE2 = "02";
        private const string FREE3 = "03";
        private const string FREE4 = "04";
        private const string FREE5 = "05";

        // 小区分関連（小分類単位でListを保持する）
        private IDictionary<string, IList<CommonName>> cacheSubListCollection;

        /// <summary>
        /// The private constructor means the only instance is the static one declared at the end of
        /// the class. That instance is handed out by Create.
        /// </summary>
        private CommonNameDao() : base("COMS000010") { }    // シングルトンパターン

        #region ファクトリメソッド
        /// <summary>
        /// インスタンスを生成する。
        /// </summary>
        /// <returns>生成したインスタンス。</returns>
        public static CommonNameDao Create()
        {
            // Every call returns the same object, so the cache and the per-kind lists are shared
            // by all callers.
            return instance;
        }
        #endregion

        /// <summary>
        /// キャッシュを初期化する。
        /// </summary>
        public override void Initialize()
        {
            // A new dictionary replaces the old per-kind lists before base.Initialize runs. Any
            // GetCacheDto call made during that run therefore adds to empty lists instead of
            // appending to stale ones.
            cacheSubListCollection = new Dictionary<string, IList<CommonName>>();
            base.Initialize();
        }

        /// <summary>
        /// DataReaderからDtoの作成を行う。
        /// </summary>
        /// <param name="reader">DataReader。</param>
        /// <returns>作成したDto。</returns>
        protected override IDto GetCacheDto(IDataReader reader)
        {
            CommonName commonName = new CommonName();

            commonName.NameKind.Kind = GetString(reader, "NameKind");
            commonName.NameCode = GetString(reader, "NameCode");
            commonName.LongName = GetString(reader, "LongName");
            commonName.ShortName = GetString(reader, "ShortName");
            commonName.Remark = GetString(reader, "Remark");
            commonName.ActiveKind.Kind = GetString(reader, "ActiveKind");
            commonName.RowID = GetString(reader, "RowID");

            // 小区分関連
            if (!cacheSubListCollection.ContainsKey(commonName.NameKind.Kind))
            {
                cacheSubListCollection.Add(commonName.NameKind.Kind, new List<CommonName>());
            }

            // The same object is stored in the per-kind list and returned to the caller.
            cacheSubListCollection[commonName.NameKind.Kind].Add(commonName);

            return commonName;
        }

        /// <summary>
        /// 顧客情報などのマスタ管理情報を取得する。
        /// </summary>
        /// <param name="key">キー。</param>
        /// <returns>検索結果。</returns>
        public CommonName GetCommonName(string key)
        {
            // The as cast gives null both when the key is absent and when the cached object is not
            // a CommonName.
            return GetDto(key) as CommonName;
        }

        /// <summary>
        /// 小区分一覧を取得する。
        /// </summary>
        /// <param name="kind">区分値を指定（例：CommonNameKind.MAは、未既婚区分の一覧となる）。</param>
        /// <returns>小区分一覧。</returns>
        public IList<CommonName> GetSubCommonNameList(CommonNameKind kind)
        {
            // まれに顧客情報などのマスタ管理情報のリストが読み込まれていないのでこちらでも初期化する
            if (cacheSubListCollection == null)
            {
                // The dictionary stays null until Initialize has run once, so this call loads it
                // on demand.
                Initialize();
            }

            if (!cacheSubListCollection.ContainsKey(kind.Kind))
            {
                // A kind with no cached rows gives null rather than an empty list.
                return null;
            }

            // This is the cached list itself, not a copy, so changes made by the caller show up in
            // the cache.
            return cacheSubListCollection[kind.Kind];
        }

        /// <summary>
        /// 小区分と略名称の表示文字列を取得する。
        /// </summary>
        /// <param name="nameKind">区分。</param>
        /// <param name="code">コード。</param>
        /// <returns>表示文字列。</returns>
        public string GetShortName(CommonNameKind nameKind, string code)
        {
            // The kind and code are combined with CommonName.CreateKey into the cache key, and the
            // lookup is left to GetShortName(string).
            string key = CommonName.CreateKey(nameKind, code);
            return GetShortName(key);
        }

        /// <summary>
        /// 名称を挿入する。
        /// </summary>
        /// <param name="commonName">顧客情報などのマスタ管理情報。</param>
        /// <returns>影響を受けた行数。</returns>
        public int Insert(CommonName commonName)
        {
            InitializeParameter();

            // The new row ID is written into the caller's object before the insert runs, so the
            // object keeps it even if the insert fails.
            commonName.RowID = GetNewRowID();

            AddParameter("?NewRowID", commonName.RowID);

            AddParameter("?NameKind", commonName.NameKind.Kind);
            AddParameter("?NameCode", commonName.NameCode);

            AddParameter("?LongName", commonName.LongName);
            AddParameter("?ShortName", commonName.ShortName);
            // NameNumber is sent as text and is bound only on insert. The update methods do not
            // send it.
            AddParameter("?NameNumber", commonName.NameNumber.ToString());
            AddParameter("?Remark", commonName.Remark);

            AddParameter("?ActiveKind", commonName.ActiveKind.Kind);

            return ExecuteInsert("COMI000010", 1);
        }

        /// <summary>
        /// 名称を更新する。
        /// </summary>
        /// <param name="commonName">顧客情報などのマスタ管理情報。</param>
        /// <returns>影響を受けた行数。</returns>
        public int Update(CommonName commonName)
        {
            InitializeParameter();

            AddParameter("?NameKind", commonName.NameKind.Kind);
            AddParameter("?NameCode", commonName.NameCode);

            // The current row ID must be bound before the next line overwrites it, because both
            // the old value (?RowID) and the new one (?NewRowID) are sent.
            AddParameter("?RowID", commonName.RowID);

            commonName.RowID = GetNewRowID();

            AddParameter("?NewRowID", commonName.RowID);

            AddParameter("?LongName", commonName.LongName);
            AddParameter("?ShortName", commonName.ShortName);
            AddParameter("?Remark", commonName.Remark);

            AddParameter("?ActiveKind", commonName.ActiveKind.Kind);

            return ExecuteUpdate("COMU000010", 1);
        }

        /// <summary>
        /// グループを更新する。
        /// </summary>
        /// <param name="commonName">顧客情報などのマスタ管理情報。</param>
        /// <param name="menuList">メニュー管理情報のリスト。</param>
        /// <returns>影響を受けた行数。</returns>
        public int Update(CommonName commonName, IList<Menu> menuList)
        {
            InitializeParameter();

            AddParameter("?NameKind", commonName.NameKind.Kind);
            AddParameter("?NameCode", commonName.NameCode);

            AddParameter("?RowID", commonName.RowID);

            commonName.RowID = GetNewRowID();

            AddParameter("?NewRowID", commonName.RowID);

            AddParameter("?LongName", commonName.LongName);
            AddParameter("?ShortName", commonName.ShortName);
            AddParameter("?Remark", commonName.Remark);

            AddParameter("?ActiveKind", commonName.ActiveKind.Kind);

            // The group update is only queued here; nothing runs until TransactionExecute at the
            // end.
            TransactionAdd("COMU000010", 1);

            // With a null menu list only the group row is updated.
            if (menuList != null)
            {
                foreach (Menu menu in menuList)
                {
                    // Parameters are reset before each menu, so each queued statement carries only
                    // that menu's values.
                    InitializeParameter();

                    AddParameter("?MenuKind", menu.MenuKind.Kind);
                    AddParameter("?MenuCode", menu.MenuCode);

                    AddParameter("?RowID", menu.RowID);

                    menu.RowID = GetNewRowID();

                    AddParameter("?NewRowID", menu.RowID);

                    // Each menu takes over the group's active flag, both in the caller's object
                    // and in the statement.
                    menu.ActiveKind.Kind = commonName.ActiveKind.Kind;
                    AddParameter("?ActiveKind", menu.ActiveKind.Kind);

                    TransactionAdd("MNUU072011", 1);
                }
            }

            // Returns whatever TransactionExecute reports for all the statements queued above.
            return TransactionExecute();
        }

        /// <summary>
        /// 大区分の下のグループを更新する。
        /// </summary>
        /// <param name="activeKind">有効フラグ。</param>
        /// <param name="groupList">顧客情報などのマスタ管理情報またはメニュー情報のリスト。</param>
        /// <param name="menuListList">
        /// メニューカテゴリー（顧客情報などのマスタ管理情報）もしくはグループコードに紐づくメニュー管理情報リスト（IListの中にメニュー管理情報リストが紐づく）の管理情報（IListの中にメニュー管理情報リストが複数ある）。
        /// </param>
        /// <returns>影響を受けた行数。</returns>
        public int Update(ActiveKind activeKind, IList<CommonName> groupList, IList<IList<Menu>> menuListList)
        {
            // groupList must not be null. Every group in it is rewritten with a new row ID and the
            // given active flag.
            foreach (CommonName group in groupList)
            {
                InitializeParameter();

                AddParameter("?NameKind", group.NameKind.Kind);
                AddParameter("?NameCode", group.NameCode);

                AddParameter("?RowID", group.RowID);

                group.RowID = GetNewRowID();

                AddParameter("?NewRowID", group.RowID);

                AddParameter("?LongName", group.LongName);
                AddParameter("?ShortName", group.ShortName);
                AddParameter("?Remark", group.Remark);

                group.ActiveKind.Kind = activeKind.Kind;
                AddParameter("?ActiveKind", group.ActiveKind.Kind);

                TransactionAdd("COMU000010", 1);
            }

            // A null menuListList skips the menu updates. A null inner list, however, would fail
            // in the foreach.
            if (menuListList != null)
            {
                foreach (IList<Menu> menuList in menuListList)
                {
                    foreach (Menu menu in menuList)
                    {
                        InitializeParameter();

                        AddParameter("?MenuKind", menu.MenuKind.Kind);
                        AddParameter("?MenuCode", menu.MenuCode);

                        AddParameter("?RowID", menu.RowID);

                        menu.RowID = GetNewRowID();

                        AddParameter("?NewRowID", menu.RowID);

                        // Every menu in every inner list gets the same active flag as the groups,
                        // whatever group it belongs to.
                        menu.ActiveKind.Kind = activeKind.Kind;
                        AddParameter("?ActiveKind", menu.ActiveKind.Kind);

                        TransactionAdd("MNUU072011", 1);
                    }
                }
            }

            return TransactionExecute();
        }

        /// <summary>
        /// フリー項目名称を更新する。
        /// </summary>
        /// <param name="commonName">顧客情報などのマスタ管理情報。</param>
        /// <returns>影響を受けた行数。</returns>
        public int FreeItemNameUpdate(CommonName commonName)
        {
            InitializeParameter();

            // Only the code is bound for the key, with no kind. Only the long and short names
            // change, through a statement separate from the general update.
            AddParameter("?NameCode", commonName.NameCode);

            AddParameter("?RowID", commonName.RowID);

            commonName.RowID = GetNewRowID();

            AddParameter("?NewRowID", commonName.RowID);

            AddParameter("?LongName", commonName.LongName);
            AddParameter("?ShortName", commonName.ShortName);

            return ExecuteUpdate("COMU054010", 1);
        }

        /// <summary>
        /// 名称を削除する。
        /// </summary>
        /// <param name="commonName">顧客情報などのマスタ管理情報。</param>
        /// <returns>影響を受けた行数。</returns>
        public int Delete(CommonName commonName)
        {
            InitializeParameter();

            AddParameter("?NameKind", commonName.NameKind.Kind);
            AddParameter("?NameCode", commonName.NameCode);

            AddParameter("?RowID", commonName.RowID);

            // Deletes by kind, code and current row ID, and issues no new row ID.
            return ExecuteDelete("COMD000010", 1);
        }

        /// <summary>
        /// グループとメニューを削除する。
        /// </summary>
        /// <param name="commonName">顧客情報などのマスタ管理情報。</param>
        /// <param name="menuList">メニュー管理情報のリスト。</param>
        /// <returns>影響を受けた行数。</returns>
        public int DeleteMenus(CommonName commonName, IList<Menu> menuList)
        {
            InitializeParameter();

            AddParameter("?NameKind", commonName.NameKind.Kind);
            AddParameter("?NameCode", commonName.NameCode);

            AddParameter("?RowID", commonName.RowID);

            // The group deletion is queued first, and matching menu deletions are added after it
            // in the same transaction.
            TransactionAdd("COMD000010", 1);

            foreach (Menu menu in menuList)
            {
                // A menu is deleted only if both its kind and its group code match the group.
                // Example: for group CU/03, menu CU/03 is deleted and CU/04 is kept. menuList must
                // not be null.
                if (menu.MenuKind.Kind == commonName.NameKind.Kind && menu.GroupCode == commonName.NameCode)
                {
                    InitializeParameter();

                    AddParameter("?MenuKind", menu.MenuKind.Kind);
                    AddParameter("?MenuCode", menu.MenuCode);

                    AddParameter("?RowID", menu.RowID);

                    TransactionAdd("MNUD072001", 1);
                }
            }

            return TransactionExecute();
        }

        /// <summary>
        /// 大区分の下のグループとメニューを削除する。
        /// </summary>
        /// <param name="menuKind">メニュー区分。</param>
        /// <param name="groupList">顧客情報などのマスタ管理情報またはメニュー情報のリスト。</param>
        /// <param name="menuListList">
        /// メニューカテゴリー（顧客情報などのマスタ管理情報）もしくはグループコードに紐づくメニュー管理情報リスト（IListの中にメニュー管理情報リストが紐づく）の管理情報（IListの中にメニュー管理情報リストが複数ある）。
        /// </param>
        /// <returns>影響を受けた行数。</returns>
        public int DeleteMenus(MenuKind menuKind, IList<CommonName> groupList, IList<IList<Menu>> menuListList)
        {
            foreach (CommonName group in groupList)
            {
                // Only groups whose kind equals menuKind are queued for deletion; the others in
                // the list are ignored.
                if (group.NameKind.Kind == menuKind.Kind)
                {
                    InitializeParameter();

                    AddParameter("?NameKind", group.NameKind.Kind);
                    AddParameter("?NameCode", group.NameCode);

                    AddParameter("?RowID", group.RowID);

                    TransactionAdd("COMD000010", 1);
                }
            }

            foreach (IList<Menu> menuList in menuListList)
            {
                foreach (Menu menu in menuList)
                {
                    // Menus are filtered by kind only, not by group code, so every menu of that
                    // kind in the lists is deleted. Both lists must be non-null.
                    if (menu.MenuKind.Kind == menuKind.Kind)
                    {
                        InitializeParameter();

                        AddParameter("?MenuKind", menu.MenuKind.Kind);
                        AddParameter("?MenuCode", menu.MenuCode);

                        AddParameter("?RowID", menu.RowID);

                        TransactionAdd("MNUD072001", 1);
                    }
                }
            }

            return TransactionExecute();
        }

        /// <summary>
        /// 使用されているかチェックする。
        /// </summary>
        /// <param name="nameKind">区分。</param>
        /// <param name="nameCode">コード名称リスト。nullの場合使用されていないと判断する。</param>
        /// <returns>使用している個所。</returns>
        public IList<string> UsingCheck(CommonNameKind nameKind, string nameCode)
        {
            InitializeParameter();

            string sql = null;
            string[] targetNameList = null;
            int[] count;

            // Each kind chooses a count query and the labels of the places that may reference the
            // code. Label i is paired with the result column COUNT_i.
            switch (nameKind.Kind)
            {
                case "WK":
                    sql = "COMS055001";
                    targetNameList = new string[] {"顧客情報（職業）"};
                    break;
                case "MA":
                    sql = "COMS055002";
                    targetNameList = new string[] {"顧客情報（未既婚）"};
                    break;
                case "HO":
                    sql = "COMS055003";
                    targetNameList = new string[] {"顧客情報（趣味）"};
                    break;
                case "MO":
                    sql = "COMS055004";
                    targetNameList = new string[] {"顧客情報（来店動機）", "売上情報（来店動機）"};
                    break;
                case "AG":
                    sql = "COMS055005";
                    targetNameList = new string[] {"顧客情報（年代）", "売上情報（年代）"};
                    break;
                case "PS":
                    sql = "COMS055006";
                    targetNameList = new string[] {"顧客情報（性格）"};
                    break;
                case "F1":
                    sql = "COMS055021";
                    // Free item labels use the current name from GetFreeItemName, so a renamed
                    // free item shows its new name.
                    targetNameList = new string[] {"顧客情報（" + GetFreeItem1Name() + "）"};
                    break;
                case "F2":
                    sql = "COMS055022";
                    targetNameList = new string[] { "顧客情報（" + GetFreeItem2Name() + "）" };
                    break;
                case "F3":
                    sql = "COMS055023";
                    targetNameList = new string[] { "顧客情報（" + GetFreeItem3Name() + "）" };
                    break;
                case "F4":
                    sql = "COMS055024";
                    targetNameList = new string[] { "顧客情報（" + GetFreeItem4Name() + "）" };
                    break;
                case "F5":
                    sql = "COMS055025";
                    targetNameList = new string[] { "顧客情報（" + GetFreeItem5Name() + "）" };
                    break;
                case "PA":
                    sql = "COMS055031";
                    targetNameList = new string[] {"売上情報（支払方法）"};
                    break;
                case "CH":
                    sql = "COMS055032";
                    targetNameList = new string[] {"売上担当者情報（担当種別）"};
                    break;
                case "DR":
                    sql = "COMS055033";
                    targetNameList = new string[] {"売上情報（商品値引理由）", "売上情報（技術値引理由）", "売上情報（値引理由）", "売上明細情報（値引理由）"};
                    break;
            }

            AddParameter("?NameCode", nameCode);

            // A null reader gives null, which callers can tell apart from an empty list meaning
            // the code is unused.
            IDataReader reader = GetReader(sql);
            if (reader == null)
            {
                return null;
            }

            count = new int[targetNameList.Length];

            // Only the first row is read. With no row every count stays 0 and the result is empty.
            if (reader.Read())
            {
                for (int i = 0; i < count.Length; ++i)
                {
                    count[i] = int.Parse(reader["COUNT_" + i].ToString());
                }
            }

            reader.Close();

            IList<string> resultList = new List<string>();

            // Labels are added in table order for each count above zero. Example: for "MO" with
            // COUNT_0 = 0 and COUNT_1 = 3, the result is just "売上情報（来店動機）".
            for (int i = 0; i < count.Length; ++i)
            {
                if (count[i] > 0)
                {
                    resultList.Add(targetNameList[i]);
                }
            }

            return resultList;
        }

        /// <summary>
        /// 使用されているかチェックする。
        /// </summary>
        /// <param name="nameKind">区分。</param>
        /// <returns>使用している個所。</returns>
        public IList<string> SubUsingCheck(MenuKind nameKind)
        {
            // The menu kind is converted to a common name kind, and a null code means the whole
            // kind is checked rather than one group.
            return SubUsingCheck(nameKind.CreateCommonNameKind(), null);
        }

        /// <summary>
        /// 使用されているかチェックする。
        /// </summary>
        /// <param name="nameKind">区分。</param>
        /// <param name="nameCode">コード名称リスト。nullの場合使用されていないと判断する。</param>
        /// <returns>使用している個所。</returns>
        public IList<string> SubUsingCheck(CommonNameKind nameKind, string nameCode)
        {
            InitializeParameter();

            string sql = null;
            string[] targetNameList = null;

            switch (nameKind.Kind)
            {
                case "CU":
                case "PE":
                case "CO":
                case "ST":
                case "TO":
                case "RE":
                case "MK":
                case "ES":
                case "NA":
                case "KI":
                case "OT":
                case "GO":
                    // All twelve menu kinds share one pair of queries. The query is chosen by
                    // whether a group code was given, and the menu kind is always bound.
                    sql = (nameCode != null) ? "MNUS072012" : "MNUS072013";
                    targetNameList = new string[]
                    {
                        "値引情報（メニュー）", "売上明細情報（メニュー）"
                    };
                    AddParameter("?MenuKind", nameKind.Kind);
                    break;
            }

            // ?GroupCode is bound only for the per-group query.
            if (nameCode != null)
            {
                AddParameter("?GroupCode", nameCode);
            }

            IDataReader reader = GetReader(sql);
            if (reader == null)
            {
                return null;
            }

            IList<string> resultList = new List<string>();
            // Each returned row can add both labels, so the list can hold the same label several
            // times. For example, two rows with DCT_COUNT > 0 add "値引情報（メニュー）" twice.
            while (reader.Read())
            {
                string menuKind = reader["MenuKind"].ToString();
                string groupCode = reader["GroupCode"].ToString();
                string menuCode = reader["MenuCode"].ToString();
                int dctCount = int.Parse(reader["DCT_COUNT"].ToString());
                int slmCount = int.Parse(reader["SLM_COUNT"].ToString());

                if (dctCount > 0)
                {
                    resultList.Add(targetNameList[0]);
                }

                if (slmCount > 0)
                {
                    resultList.Add(targetNameList[1]);
                }
            }

            reader.Close();

            return resultList;
        }

        /// <summary>
        /// 新規項目のコードを取得する。
        /// </summary>
        /// <param name="commonNameKind">競合チェックをおこないたい項目名称共通管理情報。</param>
        /// <returns>新規項目のコード。</returns>
        public string GetNewNameCode(CommonNameKind commonNameKind)
        {
            InitializeParameter();

            AddParameter("?NameKind", commonNameKind.Kind);
            // Reads one NameCode for the kind and uses it as the new code after reformatting it.
            IDataReader reader = GetReader("COMS000030");
            if (reader == null)
            {
                return null;
            }

            string result = null;

            if (reader.Read())
            {
                result = reader["NameCode"].ToString();
            }

            reader.Close();

            // Empty or missing values (no row, or an empty column) fall back to "01".
            if (result != null && result != "")
            {
                // The value is parsed as an integer and padded to two digits: "7" becomes "07",
                // and "100" stays "100".
                result = int.Parse(result).ToString("00");
            }
            else
            {
                result = FREE1;
            }

            // Codes longer than two digits are rejected with null, so "100" yields null and the
            // caller gets no code.
            if (result.Length > 2)
            {
                return null;
            }

            return result;
        }

        /// <summary>
        /// The five pairs below differ only in the code they pass. The overload without a flag
        /// never adds the "(フリー項目)" suffix.
        /// </summary>
        public string GetFreeItem1Name()
        {
            return GetFreeItemName(FREE1, false);
        }

        public string GetFreeItem1Name(bool withFree)
        {
            return GetFreeItemName(FREE1, withFree);
        }

        public string GetFreeItem2Name()
        {
            return GetFreeItemName(FREE2, false);
        }

        public string GetFreeItem2Name(bool withFree)
        {
            return GetFreeItemName(FREE2, withFree);
        }

        public string GetFreeItem3Name()
        {
            return GetFreeItemName(FREE3, false);
        }

        public string GetFreeItem3Name(bool withFree)
        {
            return GetFreeItemName(FREE3, withFree);
        }

        public string GetFreeItem4Name()
        {
            return GetFreeItemName(FREE4, false);
        }

        public string GetFreeItem4Name(bool withFree)
        {
            return GetFreeItemName(FREE4, withFree);
        }

        public string GetFreeItem5Name()
        {
            return GetFreeItemName(FREE5, false);
        }

        public string GetFreeItem5Name(bool withFree)
        {
            return GetFreeItemName(FREE5, withFree);
        }

        /// <summary>
        /// "F1" to "F5" map to the matching free item code. Any other kind passes "", which gives
        /// the plain fallback label.
        /// </summary>
        public string GetFreeItemName(CommonNameKind commonNameKind, bool withFree)
        {
            switch (commonNameKind.Kind)
            {
                case "F1":
                    return GetFreeItem1Name(withFree);
                case "F2":
                    return GetFreeItem2Name(withFree);
                case "F3":
                    return GetFreeItem3Name(withFree);
                case "F4":
                    return GetFreeItem4Name(withFree);
                case "F5":
                    return GetFreeItem5Name(withFree);
                default:
                    return GetFreeItemName("", withFree);
            }
        }

        /// <summary>
        /// Same mapping as the CommonNameKind overload, driven by the cross analysis kind instead.
        /// </summary>
        public string GetFreeItemName(CrossAnalyzeKind crossAnalyzeKind, bool withFree)
        {
            switch (crossAnalyzeKind.Kind)
            {
                case "F1":
                    return GetFreeItem1Name(withFree);
                case "F2":
                    return GetFreeItem2Name(withFree);
                case "F3":
                    return GetFreeItem3Name(withFree);
                case "F4":
                    return GetFreeItem4Name(withFree);
                case "F5":
                    return GetFreeItem5Name(withFree);
                default:
                    return GetFreeItemName("", withFree);
            }
        }

        public string GetFreeItemName(string code, bool withFreeText)
        {
            string kind = "(フリー項目)";
            // The suffix is appended only when withFreeText is true; otherwise nothing is added.
            string freeText = withFreeText ? kind : "";

            // Loads the cache on demand before the lookup, as GetShortName does.
            if (cacheSubListCollection == null)
            {
                Initialize();
            }

            // A stored "FR" record for this code provides the label from its long name.
            CommonName result = GetCommonName(CommonName.CreateKey(new CommonNameKind("FR"), code));
            if (result != null)
            {
                return result.LongName + freeText;
            }
            
            // Without a stored record, the first character is dropped and the rest picks a
            // numbered default. Example: "03" becomes "3", giving "フリー項目３". Codes that reduce to
            // anything other than 1 to 5, including "", give "フリー項目".
            switch (code.Length > 0 ? code.Remove(0, 1) : "")
            {
                case "1":
                    return "フリー項目１" + freeText;
                case "2":
                    return "フリー項目２" + freeText;
                case "3":
                    return "フリー項目３" + freeText;
                case "4":
                    return "フリー項目４" + freeText;
                case "5":
                    return "フリー項目５" + freeText;
                default:
                    return "フリー項目" + freeText;
            }
        }

        /// <summary>
        /// 略名称の表示文字列を取得する。
        /// </summary>
        /// <param name="key">キー。</param>
        /// <returns>表示文字列。</returns>
        public string GetShortName(string key)
        {
            // まれに顧客情報などのマスタ管理情報のリストが読み込まれていないのでこちらでも初期化する
            if (cacheSubListCollection == null)
            {
                Initialize();
            }

            // Unknown keys give an empty string rather than null.
            CommonName result = GetDto(key) as CommonName;
            if (result != null)
            {
                return result.ShortName;
            }

            return "";
        }

        /// <summary>
        /// 顧客属性情報アンケートの表示内容を取得する。
        /// </summary>
        /// <param name="kind">区分情報。</param>
        /// <param name="receiptMaxByteCount">レイアウトの行ＭＡＸバイト数</param>
        /// <returns>顧客属性情報アンケートの表示内容。</returns>
        public string GetQuestionnaireText(CommonNameKind kind, int receiptMaxByteCount, bool isPrint)
        {
            // A null kind gives an empty string before any lookup.
            if (kind == null)
            {
                return "";
            }

            IList<CommonName> commonNameList = GetSubCommonNameList(kind);

            string title;
            // Free items use their configured names as the heading; every other kind uses its
            // ItemName.
            switch (kind.Kind)
            {
                case "F1":
                    title = GetFreeItem1Name();
                    break;
                case "F2":
                    title = GetFreeItem2Name();
                    break;
                case "F3":
                    title = GetFreeItem3Name();
                    break;
                case "F4":
                    title = GetFreeItem4Name();
                    break;
                case "F5":
                    title = GetFreeItem5Name();
                    break;
                default:
                    title = kind.ItemName;
                    break;
            }
            System.Text.StringBuilder builder = new System.Text.StringBuilder();

            int maxByteCount = receiptMaxByteCount;
            // Each option cell is half the line width, so two cells fill one line. Example: 42
            // gives cells of 21.
            int maxChar = receiptMaxByteCount / 2;
            // The bold escape sequence surrounds only the heading, and only when printing.
            if (isPrint)
            {
                // フォント：CN2フォントＡ （全角 9×24 半角 6×24）
                builder.Append(AbstractOPOSManagerBase.EscapeSequence(AbstractOPOSManagerBase.EscapeSequenceType.S_BOLD));
            }

            builder.Append(TextUtil.GetAdjustText(title, maxByteCount) + NewLine);

            if (isPrint)
            {
                builder.Append(AbstractOPOSManagerBase.EscapeSequence(AbstractOPOSManagerBase.EscapeSequenceType.RESET));
            }

            // Under the heading comes a rule of '…' repeated half the line width times.
            builder.Append(TextUtil.GetRepeatCharText('…', receiptMaxByteCount / 2) + NewLine);

            int count = 0;

            // With no cached list for the kind, the heading already built is discarded and an
            // empty string is returned.
            if (commonNameList == null)
            {
                return "";
            }

            foreach (CommonName commonName in commonNameList)
            {
                if (!commonName.ActiveKind.IsActive())
                {
                    continue;
                }

                // A line break is added before every third active option, so five active options
                // give lines of 2, 2 and 1. The last line has no trailing break, and inactive
                // options do not count.
                if (count == 2)
                {
                    builder.Append(NewLine);
                    count = 0;
                }

                // Each option is a box mark plus its short name, fitted to the cell width and
                // left-aligned within it.
                builder.Append(TextUtil.GetAlignedText(TextUtil.GetAdjustText("□" + commonName.ShortName, maxChar), maxChar, ContentAlignment.TopLeft));

                ++count;
            }

            return builder.ToString();
        }

        public bool ExistData(CommonName dto)
        {
            // A null record or a null reader counts as not existing.
            if (dto == null)
            {
                return false;
            }

            InitializeParameter();

            AddParameter("?NameKind", dto.NameKind.Kind);
            AddParameter("?NameCode", dto.NameCode);

            IDataReader reader = GetReader("COMS000040");
            if (reader == null)
            {
                return false;
            }

            int count = 0;

            if (reader.Read())
            {
                // A null or empty Count, as from DBNull, whose ToString is empty, counts as 0.
                count = reader["Count"] == null || reader["Count"].ToString() == "" ? 0 : int.Parse(reader["Count"].ToString());
            }

            reader.Close();

            // Only a count of exactly 1 counts as existing; 0 or 2 and above return false.
            return (count == 1);
        }

        #region シングルトンインスタンス

        /// <summary>シングルトンインスタンス。</summary>
        private static CommonNameDao instance = new CommonNameDao();

        #endregion
    }
}
