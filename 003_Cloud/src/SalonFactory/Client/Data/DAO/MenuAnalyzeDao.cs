/*
 * Runs menu analysis stored procedures and maps their rows into MenuAnalyze and MenuCombination
 * objects. Each public query sets the instance field receiveFieldList before reading. The
 * GetContainsString, GetContainsInt and GetContainsDecimal helpers read only the columns in that
 * list and give an empty string or zero for any other column. The field list sent to the procedure
 * and the list of columns read back must agree, or a listed but absent column fails on read.
 * Filter values from the WHERE entry go through AddCondParam, which sends EMPTY for an absent key.
 * Each query returns null when no reader is obtained.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Reflection;

using log4net;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DAO {

  /// <summary>
  /// メニュー分析一覧表DAO
  /// </summary>
  public sealed class MenuAnalyzeDao : AbstractDaoBase {

    #region インスタンス変数

    /// <summary>受け取るデータが入ったリスト
    /// 複数分析情報は5種類の分析情報（No.1～No.5）において入っていないデータがあり、
    /// データの受け取り方が各分析情報で異なるため作成したインスタンス変数
    /// </summary>
    private IList<string> receiveFieldList;

    #endregion

    #region フィールド

    /// <summary>ログ</summary>
    private static readonly ILog logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

    #endregion

    #region コンストラクタ

    /// <summary>
    /// インスタンスの生成
    /// </summary>
    private MenuAnalyzeDao() {
    }

    #endregion

    #region メソッド

    /// <summary>
    /// インスタンスの生成
    /// </summary>
    public static MenuAnalyzeDao Create() {
      return new MenuAnalyzeDao();
    }

    #region メニュー分析情報

    /// <summary>
    /// メニュー分析情報からメニュー分析一覧表を取得します
    /// </summary>
    /// <returns>メニュー分析一覧表</returns>
    /// <param name="sqlFieldList">SQLへ渡すフィールドリスト</param>
    /// <param name="conditionsList">検索条件リスト</param>
    /// <param name="receiveFieldList">受け取るフィールドリスト</param>
    public IList<MenuAnalyze> GetMenuAnalyzeList(IList<string> sqlFieldList, HashtableList conditionsList, IList<string> receiveFieldList) {

      //GroupTextはすべてのSQLに含まれているため、リストに追加する
      this.receiveFieldList = receiveFieldList;
      // Appends to the caller's list object itself, not a copy. Passing the same list again adds
      // GROUP_TEXT once more, which does not change what Contains finds.
      this.receiveFieldList.Add(DaoConstants.GROUP_TEXT);
      IList<MenuAnalyze> menuAnalyzeList = new List<MenuAnalyze>();

      InitializeParameter();

      StringBuilder builder = new StringBuilder();
      foreach (string field in sqlFieldList) {
        builder.Append(field + ",");
      }
      // Cuts the trailing comma. For example, fields F1, F2 and F3 give "F1,F2,F3", and an empty
      // list passes an empty string.
      if (builder.Length >= 1) {
        builder = builder.Remove(builder.Length - 1, 1);
      }
      AddParameter(DaoConstants.FIELDS_PARAM, builder.ToString());
      // MENU_KIND and MENU_CODE are copied from the conditions with ToString, so a null entry
      // throws NullReferenceException.
      AddParameter(DaoConstants.MENU_KIND_PARAM, conditionsList[DaoConstants.MENU_KIND].ToString());
      AddParameter(DaoConstants.MENU_CODE_PARAM, conditionsList[DaoConstants.MENU_CODE].ToString());

      // 期間
      if (conditionsList.ContainsKey(DaoConstants.TERM_PARAM)) {
        // The as cast yields null for an entry that is not a HashtableList, and the next line then
        // throws.
        HashtableList termList = conditionsList[DaoConstants.TERM_PARAM] as HashtableList;
        AddParameter(DaoConstants.YMWDTKIND_PARAM, termList[DaoConstants.TERM_YMWDTKIND_PARAM].ToString());
        AddParameter(DaoConstants.TERM_DATE1, termList[DaoConstants.TERM_DATE1].ToString());
        AddParameter(DaoConstants.TERM_DATE2, termList[DaoConstants.TERM_DATE2].ToString());
        AddParameter(DaoConstants.TERM_RANGE, termList[DaoConstants.TERM_RANGE].ToString());
      } else {
        AddParameter(DaoConstants.YMWDTKIND_PARAM, EMPTY);
        AddParameter(DaoConstants.TERM_DATE1, EMPTY);
        AddParameter(DaoConstants.TERM_DATE2, EMPTY);
        AddParameter(DaoConstants.TERM_RANGE, EMPTY);
      }

      IDataReader reader = GetReader(DaoConstants.PROCEDURE_ANALYZE_MENU_ANALYZE);
      // A null reader returns null rather than an empty list.
      if (reader == null) {
        return null;
      }
      while (reader.Read()) {
        menuAnalyzeList.Add(GetMenuAnalyze(reader));
      }
      reader.Close();

      return menuAnalyzeList;
    }

    /// <summary>
    /// メニュー分析情報から合計メニュー分析一覧表を取得します
    /// </summary>
    /// <returns>メニュー分析一覧表</returns>
    /// <param name="conditionsList">検索条件リスト</param>
    public MenuAnalyze GetTotalMenuAnalyze(HashtableList conditionsList) {
      // Fixed set of columns read for the total. PAST_SHOW_LEVEL is not in it, so PastShowLevel
      // stays 0 without being read.
      this.receiveFieldList = new List<string>(new string[] { DaoConstants.MENU_KIND, DaoConstants.MENU_CODE,
                                                              DaoConstants.GROUP_TEXT, DaoConstants.TOTAL_COUNT, 
                                                              DaoConstants.TOTAL_PRICE, DaoConstants.ALL_PRICE, 
                                                              DaoConstants.KIND_PRICE, DaoConstants.GROUP_PRICE,
                                                              DaoConstants.NET_MEMBER_COUNT, DaoConstants.TOTAL_MEMBER_COUNT,
                                                              DaoConstants.TOTAL_FREE_COUNT, DaoConstants.NEW_MEMBER_COUNT,
                                                              DaoConstants.AGAIN_MEMBER_COUNT, DaoConstants.FIX_COUNT});
      // Returned with its default values when the procedure yields no rows.
      MenuAnalyze menuAnalyze = new MenuAnalyze();

      InitializeParameter();

      // Sends the TOTAL_MENU_ANALYZE constant as the whole field list instead of caller-chosen
      // fields.
      AddParameter(DaoConstants.FIELDS_PARAM, DaoConstants.TOTAL_MENU_ANALYZE);
      AddParameter(DaoConstants.MENU_KIND_PARAM, conditionsList[DaoConstants.MENU_KIND].ToString());
      AddParameter(DaoConstants.MENU_CODE_PARAM, conditionsList[DaoConstants.MENU_CODE].ToString());

      if (conditionsList.ContainsKey(DaoConstants.TERM_PARAM)) {
        HashtableList termList = conditionsList[DaoConstants.TERM_PARAM] as HashtableList;
        // The term kind is sent as the fixed value "T"; the term's own TERM_YMWDTKIND_PARAM entry
        // is not read here.
        AddParameter(DaoConstants.YMWDTKIND_PARAM, "T");
        AddParameter(DaoConstants.TERM_DATE1, termList[DaoConstants.TERM_DATE1].ToString());
        AddParameter(DaoConstants.TERM_DATE2, termList[DaoConstants.TERM_DATE2].ToString());
        AddParameter(DaoConstants.TERM_RANGE,termList[DaoConstants.TERM_RANGE].ToString());
      } else {
        AddParameter(DaoConstants.YMWDTKIND_PARAM, EMPTY);
        AddParameter(DaoConstants.TERM_DATE1, EMPTY);
        AddParameter(DaoConstants.TERM_DATE2, EMPTY);
        AddParameter(DaoConstants.TERM_RANGE, EMPTY);
      }


      IDataReader reader = GetReader(DaoConstants.PROCEDURE_ANALYZE_MENU_ANALYZE);
      if (reader == null) {
        return null;
      }
      // Each row replaces the previous result, so only the last row is returned.
      while (reader.Read()) {
        menuAnalyze = GetMenuAnalyze(reader);
      }
      reader.Close();

      return menuAnalyze;
    }

    /// <summary>
    /// 個別のメニュー分析情報を取得します
    /// </summary>
    /// <param name="reader">DataReader</param>
    /// <returns>個別のメニュー分析情報</returns>
    private MenuAnalyze GetMenuAnalyze(IDataReader reader) {
      // Reads through the GetContains helpers. A column left out of receiveFieldList is never
      // requested from the reader and gets EMPTY or 0. Prices are parsed as decimal, then cast to
      // double.
      MenuAnalyze menuAnalyze = new MenuAnalyze();
      menuAnalyze.MenuKind = GetContainsString(reader, DaoConstants.MENU_KIND);
      menuAnalyze.MenuCode = GetContainsString(reader, DaoConstants.MENU_CODE);
      menuAnalyze.GroupText = GetContainsString(reader, DaoConstants.GROUP_TEXT);
      menuAnalyze.PastShowLevel = GetContainsInt(reader, DaoConstants.PAST_SHOW_LEVEL);
      menuAnalyze.TotalCount = GetContainsInt(reader, DaoConstants.TOTAL_COUNT);
      menuAnalyze.TotalPrice = (double)GetContainsDecimal(reader, DaoConstants.TOTAL_PRICE);
      menuAnalyze.AllPrice = (double)GetContainsDecimal(reader, DaoConstants.ALL_PRICE); 
      menuAnalyze.KindPrice = (double)GetContainsDecimal(reader, DaoConstants.KIND_PRICE);
      menuAnalyze.GroupPrice = (double)GetContainsDecimal(reader, DaoConstants.GROUP_PRICE);
      menuAnalyze.NetMemberCount = GetContainsInt(reader, DaoConstants.NET_MEMBER_COUNT);
      menuAnalyze.TotalMemberCount = GetContainsInt(reader, DaoConstants.TOTAL_MEMBER_COUNT);
      menuAnalyze.TotalFreeCount = GetContainsInt(reader, DaoConstants.TOTAL_FREE_COUNT);
      menuAnalyze.NewMemberCount = GetContainsInt(reader, DaoConstants.NEW_MEMBER_COUNT);
      menuAnalyze.AgainMemberCount = GetContainsInt(reader, DaoConstants.AGAIN_MEMBER_COUNT);
      menuAnalyze.FixCount = GetContainsInt(reader, DaoConstants.FIX_COUNT);
      return menuAnalyze;
    }

    /// <summary>
    /// 受け取るフィールドリストの中に受け取るフィールドがあるかを確認し、あれば受け取り、なければ空の文字列を返します
    /// </summary>
    /// <param name="reader">DataReader</param>
    /// <param name="key">検索キー</param>
    /// <returns>受け取ったフィールドの値、ない場合は空の文字列</returns>
    private string GetContainsString(IDataReader reader, string key) {
      // A null list means no filtering: every column is read. Otherwise the key must match an
      // entry through the list's Contains.
      if (receiveFieldList == null || receiveFieldList.Contains(key)) {
        return GetString(reader, key);
      }
      return EMPTY;
    }

    /// <summary>
    /// 受け取るフィールドリストの中に受け取るフィールドがあるかを確認し、あれば受け取り、なければ0を返します
    /// </summary>
    /// <param name="reader">DataReader</param>
    /// <param name="key">検索キー</param>
    /// <returns>受け取ったフィールドの値、ない場合は0</returns>
    private int GetContainsInt(IDataReader reader, string key) {
      if (receiveFieldList == null || receiveFieldList.Contains(key)) {
        // Convert.ToInt32 throws FormatException when a listed column holds text that is not an
        // integer, such as "12.5".
        return Convert.ToInt32(GetString(reader, key));
      }
      return 0;
    }

    /// <summary>
    /// 受け取るフィールドリストの中に受け取るフィールドがあるかを確認し、あれば受け取り、なければ0を返します
    /// </summary>
    /// <param name="reader">DataReader</param>
    /// <param name="key">検索キー</param>
    /// <returns>受け取ったフィールドの値、ない場合は0</returns>
    private decimal GetContainsDecimal(IDataReader reader, string key) {
      if (receiveFieldList == null || receiveFieldList.Contains(key)) {
        // Parsed as decimal so a text such as "1500.50" keeps its fraction before the caller casts
        // to double.
        return Convert.ToDecimal(GetString(reader, key));
      }
      return 0;
    }

    /// <summary>
    /// メニュー分析情報からメニュー分析比較一覧表を取得します
    /// </summary>
    /// <param name="sqlFieldList">SQLに渡すフィールドのリスト</param>
    /// <param name="conditionsList">検索条件のリスト</param>
    /// <param name="pastShowList">前年比表示情報のリスト</param>
    /// <param name="receiveFieldList">受け取るフィールドのリスト</param>
    /// <returns>メニュー分析一覧表のリスト</returns>
    public IList<MenuAnalyze> GetMenusAnalyzeList(IList<string> sqlFieldList, HashtableList conditionsList, HashtableList pastShowList, IList<string> receiveFieldList) {
      //SQLから受け取るリストに入っていないインスタンス変数を追加する
      this.receiveFieldList = receiveFieldList;
      // Appends GROUP_TEXT and PAST_SHOW_LEVEL to the caller's list object, so both columns are
      // read from every row even when the caller did not list them.
      this.receiveFieldList.Add(DaoConstants.GROUP_TEXT);
      this.receiveFieldList.Add(DaoConstants.PAST_SHOW_LEVEL);

      // Stays empty when the procedure returns no rows.
      IList<MenuAnalyze> menuAnalyzeList = new List<MenuAnalyze>();

      InitializeParameter();

      StringBuilder builder = new StringBuilder();
      foreach (string fields in sqlFieldList) {
        builder.Append(fields + ",");
      }
      if (builder.Length >= 1) {
        builder = builder.Remove(builder.Length - 1, 1);
      }
      AddParameter(DaoConstants.FIELDS_PARAM, builder.ToString());

      // 期間
      if (conditionsList.ContainsKey(DaoConstants.TERM_PARAM)) {
        HashtableList termList = conditionsList[DaoConstants.TERM_PARAM] as HashtableList;
        AddParameter(DaoConstants.YMWDTKIND_PARAM, termList[DaoConstants.TERM_YMWDTKIND_PARAM].ToString());
        AddParameter(DaoConstants.TERM_DATE1, termList[DaoConstants.TERM_DATE1].ToString());
        AddParameter(DaoConstants.TERM_DATE2, termList[DaoConstants.TERM_DATE2].ToString());
        AddParameter(DaoConstants.TERM_RANGE, termList[DaoConstants.TERM_RANGE].ToString());
      } else {
        AddParameter(DaoConstants.YMWDTKIND_PARAM, EMPTY);
        AddParameter(DaoConstants.TERM_DATE1, EMPTY);
        AddParameter(DaoConstants.TERM_DATE2, EMPTY);
        AddParameter(DaoConstants.TERM_RANGE, EMPTY);
      }

      // The builder is reused for the past-show keys, joined by commas; only the keys of
      // pastShowList are sent.
      builder = new StringBuilder();
      foreach (string key in pastShowList.Keys) {
        builder.Append(key + ",");
      }
      if (builder.Length >= 1) {
        builder = builder.Remove(builder.Length - 1, 1);
      }

      AddParameter(DaoConstants.PAST_SHOWS_PARAM, builder.ToString());

      // If the WHERE entry is not a HashtableList, condList is null and the first AddCondParam
      // call throws NullReferenceException.
      HashtableList condList = conditionsList[DaoConstants.WHERE] as HashtableList;
      // All five filter parameters are always sent; any key missing from condList becomes EMPTY.
      AddCondParam(DaoConstants.MENU_COND_PARAM, condList);
      AddCondParam(DaoConstants.SEX_COND_PARAM, condList);
      AddCondParam(DaoConstants.AGE_COND_PARAM, condList);
      AddCondParam(DaoConstants.MAIN_SLIPCHARGE_COND_PARAM, condList);
      AddCondParam(DaoConstants.SERVICE_SLIPCHARGE_COND_PARAM, condList);

      // Same procedure as GetTotalMenusAnalyzeList.
      IDataReader reader = GetReader(DaoConstants.PROCEDURE_ANALYZE_MENUS_ANALYZE);
      if (reader == null) {
        return null;
      }
      while (reader.Read()) {
        menuAnalyzeList.Add(GetMenuAnalyze(reader));
      }
      reader.Close();
      return menuAnalyzeList;
    }

    /// <summary>メニュー帳票印刷の為の、条件追加メソッド</summary>
    /// <param name="condName">paramのキー</param>
    /// <param name="conditionsList">検索条件</param>
    private void AddCondParam(string condName, HashtableList conditionsList) {
      // A present value is cast to string, so a non-string value throws InvalidCastException,
      // while a null value is passed on as null.
      AddParameter(condName, conditionsList.ContainsKey(condName)?(string)conditionsList[condName]:EMPTY);
    }

    /// <summary>
    /// メニュー分析情報から合計メニュー分析帳票を取得します
    /// </summary>
    /// <param name="sqlFieldList">SQLに渡すフィールドのリスト</param>
    /// <param name="conditionsList">検索条件のリスト</param>
    /// <param name="pastShowList">前年比表示情報のリスト</param>
    /// <param name="receiveFieldList">受け取るフィールドのリスト</param>
    /// <returns>合計メニュー分析帳票</returns>
    public IList<MenuAnalyze> GetTotalMenusAnalyzeList(IList<string> sqlFieldList, HashtableList conditionsList, HashtableList pastShowList, IList<string> receiveFieldList) {
      //SQLから受け取るリストに入っていないインスタンス変数を追加する
      this.receiveFieldList = receiveFieldList;
      this.receiveFieldList.Add(DaoConstants.GROUP_TEXT);
      this.receiveFieldList.Add(DaoConstants.PAST_SHOW_LEVEL);

      IList<MenuAnalyze> menuAnalyzeList = new List<MenuAnalyze>();

      InitializeParameter();

      StringBuilder builder = new StringBuilder();
      // TOTAL_MENU_ANALYZE comes first, so the builder always ends with a comma and the trim below
      // always runs. Fields F1 and F2 give the constant followed by ",F1,F2". An empty list gives
      // the constant alone.
      builder.Append(DaoConstants.TOTAL_MENU_ANALYZE + ",");
      foreach (string fields in sqlFieldList) {
        builder.Append(fields + ",");
      }
      if (builder.Length >= 1) {
        builder = builder.Remove(builder.Length - 1, 1);
      }
      AddParameter(DaoConstants.FIELDS_PARAM, builder.ToString());

      if (conditionsList.ContainsKey(DaoConstants.TERM_PARAM)) {
        HashtableList termList = conditionsList[DaoConstants.TERM_PARAM] as HashtableList;
        AddParameter(DaoConstants.YMWDTKIND_PARAM, termList[DaoConstants.TERM_YMWDTKIND_PARAM].ToString());
        AddParameter(DaoConstants.TERM_DATE1, termList[DaoConstants.TERM_DATE1].ToString());
        AddParameter(DaoConstants.TERM_DATE2, termList[DaoConstants.TERM_DATE2].ToString());
        AddParameter(DaoConstants.TERM_RANGE, termList[DaoConstants.TERM_RANGE].ToString());
      } else {
        AddParameter(DaoConstants.YMWDTKIND_PARAM, EMPTY);
        AddParameter(DaoConstants.TERM_DATE1, EMPTY);
        AddParameter(DaoConstants.TERM_DATE2, EMPTY);
        AddParameter(DaoConstants.TERM_RANGE, EMPTY);
      }

      builder = new StringBuilder();
      foreach (string key in pastShowList.Keys) {
        builder.Append(key + ",");
      }
      if (builder.Length >= 1) {
        builder = builder.Remove(builder.Length - 1, 1);
      }

      AddParameter(DaoConstants.PAST_SHOWS_PARAM, builder.ToString());

      HashtableList condList = conditionsList[DaoConstants.WHERE] as HashtableList;
      AddCondParam(DaoConstants.MENU_COND_PARAM, condList);
      AddCondParam(DaoConstants.SEX_COND_PARAM, condList);
      AddCondParam(DaoConstants.AGE_COND_PARAM, condList);
      AddCondParam(DaoConstants.MAIN_SLIPCHARGE_COND_PARAM, condList);
      AddCondParam(DaoConstants.SERVICE_SLIPCHARGE_COND_PARAM, condList);

      // Same procedure and parameters as GetMenusAnalyzeList; only the leading TOTAL_MENU_ANALYZE
      // field differs.
      IDataReader reader = GetReader(DaoConstants.PROCEDURE_ANALYZE_MENUS_ANALYZE);
      if (reader == null) {
        return null;
      }
      while (reader.Read()) {
        menuAnalyzeList.Add(GetMenuAnalyze(reader));
      }
      reader.Close();
      return menuAnalyzeList;
    }

    #endregion

    #region メニュー組合せ情報

    /// <summary>
    /// メニュー組合せ情報からメニュー組合せ分析一覧表を取得します
    /// </summary>
    /// <param name="conditionsList">検索条件リスト</param>
    /// <param name="combinationCount">組合せ回数</param>
    /// <param name="rankingLimit">組合せ分析の表示行数</param>
    /// <returns>メニュー組合せ分析一覧表</returns>
    public IList<MenuCombination> GetMenuCombinationList(HashtableList conditionsList, int combinationCount, int rankingLimit) {
      // Columns are enabled per combination level. For example, combinationCount 2 adds the MENU1
      // and MENU2 count, kind and code columns, and the MENU3 values come back as 0 and EMPTY
      // without being read. A value of 0 or less reads only the two base counts, and any value
      // above 3 reads the same as 3.
      this.receiveFieldList = new List<string>(new string[] { DaoConstants.SIMULTANEITY_COUNT, DaoConstants.MENU_ALL_COUNT });
      if (combinationCount >= 1) {
        receiveFieldList.Add(DaoConstants.MENU1_COUNT);
        receiveFieldList.Add(DaoConstants.MENU1_KIND);
        receiveFieldList.Add(DaoConstants.MENU1_CODE);
      }
      if (combinationCount >= 2) {
        receiveFieldList.Add(DaoConstants.MENU2_COUNT);
        receiveFieldList.Add(DaoConstants.MENU2_KIND);
        receiveFieldList.Add(DaoConstants.MENU2_CODE);
      }
      if (combinationCount >= 3) {
        receiveFieldList.Add(DaoConstants.MENU3_COUNT);
        receiveFieldList.Add(DaoConstants.MENU3_KIND);
        receiveFieldList.Add(DaoConstants.MENU3_CODE);
      }


      IList<MenuCombination> menuCombinationList = new List<MenuCombination>();

      InitializeParameter();

      // This procedure takes no term kind, only the two dates and the range.
      if (conditionsList.ContainsKey(DaoConstants.TERM_PARAM)) {
        HashtableList termList = conditionsList[DaoConstants.TERM_PARAM] as HashtableList;
        AddParameter(DaoConstants.TERM_DATE1, termList[DaoConstants.TERM_DATE1].ToString());
        AddParameter(DaoConstants.TERM_DATE2, termList[DaoConstants.TERM_DATE2].ToString());
        AddParameter(DaoConstants.TERM_RANGE, termList[DaoConstants.TERM_RANGE].ToString());
      } else {
        AddParameter(DaoConstants.TERM_DATE1, EMPTY);
        AddParameter(DaoConstants.TERM_DATE2, EMPTY);
        AddParameter(DaoConstants.TERM_RANGE, EMPTY);
      }

      // Sent as text; the procedure receives the combination count and row limit unchanged, such
      // as "3" for 3.
      AddParameter(DaoConstants.COMBINATION_COUNT_PARAM, combinationCount.ToString());
      AddParameter(DaoConstants.RANKING_LIMIT_PARAM, rankingLimit.ToString());

      HashtableList condList = conditionsList[DaoConstants.WHERE] as HashtableList;
      // All three menu filters are sent whatever combinationCount is; missing keys become EMPTY.
      AddCondParam(DaoConstants.MENU1_COND_PARAM, condList);
      AddCondParam(DaoConstants.MENU2_COND_PARAM, condList);
      AddCondParam(DaoConstants.MENU3_COND_PARAM, condList);

      // A null reader returns null rather than an empty list.
      IDataReader reader = GetReader(DaoConstants.PROCEDURE_ANALYZE_MENU_COMBINATION);
      if (reader == null) {
        return null;
      }
      while (reader.Read()) {
        menuCombinationList.Add(GetMenuCombination(reader));
      }
      reader.Close();
      return menuCombinationList;

    }

    /// <summary>
    /// 個別のメニュー組合せ分析を取得します
    /// </summary>
    /// <param name="reader">DataReader</param>
    /// <returns>個別のメニュー組合せ分析情報</returns>
    private MenuCombination GetMenuCombination(IDataReader reader) {
      // Reads only the columns listed by GetMenuCombinationList, so disabled menu slots get 0
      // counts and empty kind and code.
      MenuCombination menuCombination = new MenuCombination();

      menuCombination.SimultaneityCount = GetContainsInt(reader, DaoConstants.SIMULTANEITY_COUNT);
      menuCombination.MenuAllCount = GetContainsInt(reader, DaoConstants.MENU_ALL_COUNT);
      menuCombination.Menu1Count = GetContainsInt(reader, DaoConstants.MENU1_COUNT);
      menuCombination.Menu2Count = GetContainsInt(reader, DaoConstants.MENU2_COUNT);
      menuCombination.Menu3Count = GetContainsInt(reader, DaoConstants.MENU3_COUNT);

      menuCombination.Menu1Kind = GetContainsString(reader, DaoConstants.MENU1_KIND);
      menuCombination.Menu1Code = GetContainsString(reader, DaoConstants.MENU1_CODE);
      menuCombination.Menu2Kind = GetContainsString(reader, DaoConstants.MENU2_KIND);
      menuCombination.Menu2Code = GetContainsString(reader, DaoConstants.MENU2_CODE);
      menuCombination.Menu3Kind = GetContainsString(reader, DaoConstants.MENU3_KIND);
      menuCombination.Menu3Code = GetContainsString(reader, DaoConstants.MENU3_CODE);

      return menuCombination;
    }

    #endregion

    #endregion
  }
}
