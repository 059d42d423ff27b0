/*
 * Runs staff sales analysis stored procedures and turns their result rows into EmployeeAnalyze
 * objects. Each public query first calls InitializeParameter, then joins the menu collection kinds
 * and menu kinds into text lists and copies the term settings, or blanks when there is no term. It
 * then reads every returned row through GetEmployeeAnalyze. The single-staff query uses its own
 * procedure and one employee code. The multi-staff and total queries share a second procedure and
 * differ only in the total flag they pass. GetSlipTotalEmployeesAnalyzeList narrows the total
 * query to all collection kinds and one past-show entry, then indexes the rows by employee code.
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
  /// スタッフ売上分析一覧表DAO
  /// </summary>
  public sealed class EmployeeAnalyzeDao : AbstractDaoBase {

    #region フィールド

    /// <summary>ログ</summary>
    private static readonly ILog logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

    #endregion

    #region コンストラクタ

    /// <summary>
    /// Private, so instances are obtained only through Create.
    /// </summary>
    private EmployeeAnalyzeDao() {
    }

    #endregion

    #region メソッド

    /// <summary>
    /// インスタンスの生成
    /// </summary>
    public static EmployeeAnalyzeDao Create() {
      return new EmployeeAnalyzeDao();
    }

    #region スタッフ売上分析情報

    /// <summary>
    /// スタッフ売上分析情報からスタッフ売上分析一覧表を取得します
    /// </summary>
    /// <param name="menuCollectionKindList">メニューコレクション種別のリスト</param>
    /// <param name="menuKindList">メニュー種別のリスト</param>
    /// <param name="conditionsList">検索条件リスト</param>
    /// <returns>スタッフ売上分析一覧表</returns>
    public IList<EmployeeAnalyze> GetEmployeeAnalyzeList(IList<MenuCollectionKind> menuCollectionKindList, IList<MenuKind> menuKindList,HashtableList conditionsList) {

      // Filled row by row below; it stays empty when the procedure returns no rows.
      IList<EmployeeAnalyze> employeeAnalyzeList = new List<EmployeeAnalyze>();

      // Runs before any parameter of this query is added.
      InitializeParameter();

      StringBuilder menuCollectionKindStringBuilder = new StringBuilder();
      foreach (MenuCollectionKind menuCollectionKind in menuCollectionKindList) {
        menuCollectionKindStringBuilder.Append(menuCollectionKind.Kind + ",");
      }
      // Cuts the trailing comma. For example, kinds 1, 2 and 3 build "1,2,3," and pass "1,2,3". An
      // empty list skips the cut and passes an empty string.
      if (menuCollectionKindStringBuilder.Length >= 1) {
        menuCollectionKindStringBuilder = menuCollectionKindStringBuilder.Remove(menuCollectionKindStringBuilder.Length - 1, 1);
      }
      AddParameter(DaoConstants.MENU_COLLECTION_KINDS_PARAM, menuCollectionKindStringBuilder.ToString());

      StringBuilder menuKindStringBuilder = new StringBuilder();
      foreach (MenuKind menuKind in menuKindList) {
        menuKindStringBuilder.Append("'" + menuKind.Kind + "', ");
      }
      // Each kind is wrapped in single quotes and followed by ", ". Here the last INDEX_NO_TWO
      // characters are removed from the end. An empty list leaves an empty string.
      if (menuKindStringBuilder.Length >= DaoConstants.INDEX_NO_TWO) {
        menuKindStringBuilder = menuKindStringBuilder.Remove(menuKindStringBuilder.Length - DaoConstants.INDEX_NO_TWO, DaoConstants.INDEX_NO_TWO);
      }
      AddParameter(DaoConstants.MENU_KINDS_PARAM, menuKindStringBuilder.ToString());
      // Only the single-staff query sends an employee code. ToString is called on whatever the
      // EMPLOYEE_CODE entry holds, so a null entry throws NullReferenceException.
      AddParameter(DaoConstants.EMPLOYEE_CODE_PARAM, conditionsList[DaoConstants.EMPLOYEE_CODE].ToString());

      // 期間
      if (conditionsList.ContainsKey(DaoConstants.TERM_PARAM)) {
        // The as cast yields null when the TERM_PARAM entry is not a HashtableList, and the next
        // line then throws NullReferenceException.
        HashtableList termList = conditionsList[DaoConstants.TERM_PARAM] as HashtableList;
        AddParameter(DaoConstants.YMWDTKIND_PARAM, termList[DaoConstants.TERM_YMWDTKIND_PARAM].ToString());
        AddParameter(DaoConstants.TERM_DATE1, termList[DaoConstants.TERM_DATE1].ToString());      
        AddParameter(DaoConstants.TERM_DATE2, termList[DaoConstants.TERM_DATE2].ToString());
        AddParameter(DaoConstants.TERM_RANGE, termList[DaoConstants.TERM_RANGE].ToString());
      } else {
        // Without a term, all four term parameters are still added as EMPTY, so both branches add
        // the same parameter names.
        AddParameter(DaoConstants.YMWDTKIND_PARAM, EMPTY);
        AddParameter(DaoConstants.TERM_DATE1, EMPTY);
        AddParameter(DaoConstants.TERM_DATE2, EMPTY);
        AddParameter(DaoConstants.TERM_RANGE, EMPTY);
      }

      IDataReader reader = GetReader(DaoConstants.PROCEDURE_ANALYZE_EMPLOYEE_ANALYZE);
      // A null reader makes the method return null rather than an empty list, so callers must
      // handle null.
      if (reader == null) {
        return null;
      }
      // Rows are added in the order the procedure returns them.
      while (reader.Read()) {
        employeeAnalyzeList.Add(GetEmployeeAnalyze(reader));
      }
      reader.Close();

      return employeeAnalyzeList;
    }

    /// <summary>個別のスタッフ売上分析情報を取得します</summary>
    /// <param name="reader">DataReader</param>
    /// <returns>個別のスタッフ売上分析情報</returns>
    private EmployeeAnalyze GetEmployeeAnalyze(IDataReader reader) {
      EmployeeAnalyze employeeAnalyze = new EmployeeAnalyze();

      employeeAnalyze.EmployeeCode = GetString(reader, DaoConstants.EMPLOYEE_CODE);
      employeeAnalyze.DateText = GetString(reader, DaoConstants.DATEITEM_TEXT);
      employeeAnalyze.PastShowLevel = Convert.ToInt32(GetString(reader, DaoConstants.PAST_SHOW_LEVEL));
      employeeAnalyze.MenuTotalKind = GetString(reader, DaoConstants.MENU_TOTAL_KIND);
      employeeAnalyze.TotalCount = Convert.ToInt32(GetString(reader, DaoConstants.TOTAL_COUNT));
      employeeAnalyze.TotalPrice = Convert.ToDouble(GetString(reader, DaoConstants.TOTAL_PRICE));

      return employeeAnalyze;
    }


    /// <summary>
    /// スタッフ売上分析情報から複数スタッフ売上分析一覧表を取得します
    /// </summary>
    /// <param name="menuCollectionKindList">メニューコレクション種別のリスト</param>
    /// <param name="menuKindList">メニュー種別のリスト</param>
    /// <param name="conditionsList">検索条件リスト</param>
    /// <param name="pastShowList">前年比表示情報のリスト</param>
    /// <returns>スタッフ売上分析一覧表のリスト</returns>
    public IList<EmployeeAnalyze> GetEmployeesAnalyzeList(IList<MenuCollectionKind> menuCollectionKindList, IList<MenuKind> menuKindList, HashtableList conditionsList, HashtableList pastShowList) {
      IList<EmployeeAnalyze> employeeAnalyzeList = new List<EmployeeAnalyze>();

      InitializeParameter();

      StringBuilder menuCollectionKindStringBuilder = new StringBuilder();
      foreach (MenuCollectionKind menuCollectionKind in menuCollectionKindList) {
        menuCollectionKindStringBuilder.Append(menuCollectionKind.Kind + ",");
      }
      if (menuCollectionKindStringBuilder.Length >= 1) {
        menuCollectionKindStringBuilder = menuCollectionKindStringBuilder.Remove(menuCollectionKindStringBuilder.Length - 1, 1);
      }
      AddParameter(DaoConstants.MENU_COLLECTION_KINDS_PARAM, menuCollectionKindStringBuilder.ToString());

      StringBuilder menuKindStringBuilder = new StringBuilder();
      foreach (MenuKind menuKind in menuKindList) {
        menuKindStringBuilder.Append("'" + menuKind.Kind + "', ");
      }
      if (menuKindStringBuilder.Length >= DaoConstants.INDEX_NO_TWO) {
        menuKindStringBuilder = menuKindStringBuilder.Remove(menuKindStringBuilder.Length - DaoConstants.INDEX_NO_TWO, DaoConstants.INDEX_NO_TWO);
      }
      AddParameter(DaoConstants.MENU_KINDS_PARAM, menuKindStringBuilder.ToString());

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

      // An empty total flag selects the per-staff result. GetTotalEmployeesAnalyzeList sends
      // TOTAL_EMPLOYEE_ANALYZE here instead, and this is the only parameter in which the two calls
      // differ.
      AddParameter(DaoConstants.IS_TOTAL_EMPLOYEE_ANALYZE_PARAM, EMPTY);

      StringBuilder builder = new StringBuilder();
      // Only the keys of pastShowList are sent, joined by commas. For example, keys "1" and "2"
      // give "1,2". An empty list gives an empty string.
      foreach (string key in pastShowList.Keys) {
        builder.Append(key + ",");
      }
      if (builder.Length >= 1) {
        builder = builder.Remove(builder.Length - 1, 1);
      }

      AddParameter(DaoConstants.PAST_SHOWS_PARAM, builder.ToString());

      // Same procedure as GetTotalEmployeesAnalyzeList.
      IDataReader reader = GetReader(DaoConstants.PROCEDURE_ANALYZE_EMPLOYEES_ANALYZE);
      if (reader == null) {
        return null;
      }
      while (reader.Read()) {
        employeeAnalyzeList.Add(GetEmployeeAnalyze(reader));
      }
      reader.Close();
      return employeeAnalyzeList;
    }

    /// <summary>
    /// スタッフ売上分析情報から合計スタッフ売上分析一覧表を取得します
    /// </summary>
    /// <param name="menuCollectionKindList">メニューコレクション種別のリスト</param>
    /// <param name="menuKindList">メニュー種別のリスト</param>
    /// <param name="conditionsList">検索条件リスト</param>
    /// <param name="pastShowList">前年比表示情報のリスト</param>
    /// <returns>スタッフ売上分析一覧表のリスト</returns>
    public IList<EmployeeAnalyze> GetTotalEmployeesAnalyzeList(IList<MenuCollectionKind> menuCollectionKindList, IList<MenuKind> menuKindList, HashtableList conditionsList, HashtableList pastShowList) {
      IList<EmployeeAnalyze> employeeAnalyzeList = new List<EmployeeAnalyze>();

      InitializeParameter();

      StringBuilder menuCollectionKindStringBuilder = new StringBuilder();
      foreach (MenuCollectionKind menuCollectionKind in menuCollectionKindList) {
        menuCollectionKindStringBuilder.Append(menuCollectionKind.Kind + ",");
      }
      if (menuCollectionKindStringBuilder.Length >= 1) {
        menuCollectionKindStringBuilder = menuCollectionKindStringBuilder.Remove(menuCollectionKindStringBuilder.Length - 1, 1);
      }
      AddParameter(DaoConstants.MENU_COLLECTION_KINDS_PARAM, menuCollectionKindStringBuilder.ToString());

      StringBuilder menuKindStringBuilder = new StringBuilder();
      foreach (MenuKind menuKind in menuKindList) {
        menuKindStringBuilder.Append("'" + menuKind.Kind + "', ");
      }
      if (menuKindStringBuilder.Length >= DaoConstants.INDEX_NO_TWO) {
        menuKindStringBuilder = menuKindStringBuilder.Remove(menuKindStringBuilder.Length - DaoConstants.INDEX_NO_TWO, DaoConstants.INDEX_NO_TWO);
      }
      AddParameter(DaoConstants.MENU_KINDS_PARAM, menuKindStringBuilder.ToString());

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

      // The total flag, the only parameter that differs from GetEmployeesAnalyzeList.
      AddParameter(DaoConstants.IS_TOTAL_EMPLOYEE_ANALYZE_PARAM, DaoConstants.TOTAL_EMPLOYEE_ANALYZE);

      StringBuilder builder = new StringBuilder();
      foreach (string key in pastShowList.Keys) {
        builder.Append(key + ",");
      }
      if (builder.Length >= 1) {
        builder = builder.Remove(builder.Length - 1, 1);
      }

      AddParameter(DaoConstants.PAST_SHOWS_PARAM, builder.ToString());

      IDataReader reader = GetReader(DaoConstants.PROCEDURE_ANALYZE_EMPLOYEES_ANALYZE);
      if (reader == null) {
        return null;
      }
      while (reader.Read()) {
        employeeAnalyzeList.Add(GetEmployeeAnalyze(reader));
      }
      reader.Close();
      return employeeAnalyzeList;
    }

    /// <summary>
    /// スタッフ売上分析情報から帳票出力用の合計スタッフ売上分析一覧表を取得します
    /// </summary>
    /// <param name="conditionsList">検索条件リスト</param>
    /// <param name="pastShowList">前年比表示情報のリスト</param>
    /// <returns>スタッフ売上分析一覧表のリスト</returns>
    public HashtableList GetSlipTotalEmployeesAnalyzeList(HashtableList conditionsList, HashtableList pastShowList) {
      // The menu kind list stays empty, so MENU_KINDS_PARAM is sent as an empty string.
      IList<MenuCollectionKind> menuCollectionKindList = new List<MenuCollectionKind>();
      IList<MenuKind> menuKindList = new List<MenuKind>();
      HashtableList newPastShowList = new HashtableList();

      // Only MenuCollectionKind.All is added, so the collection kinds parameter holds its single
      // Kind value with no comma.
      menuCollectionKindList.Add(MenuCollectionKind.All);
      // Only the entry at position 0 of pastShowList goes into the new list; any further entries
      // are not sent.
      newPastShowList.Add(pastShowList[0]);

      // Reuses the total query with the narrowed arguments instead of building parameters again.
      IList<EmployeeAnalyze> resultList = this.GetTotalEmployeesAnalyzeList(menuCollectionKindList, menuKindList, conditionsList, newPastShowList);

      HashtableList pastSearchList = new HashtableList();
      // Rows are indexed by EmployeeCode so the caller can look up each staff member's total by
      // code.
      foreach (EmployeeAnalyze dataItem in resultList) {
        pastSearchList.Add(dataItem.EmployeeCode, dataItem);
      }
      return pastSearchList;
    }

    #endregion

    #endregion
  }
}
