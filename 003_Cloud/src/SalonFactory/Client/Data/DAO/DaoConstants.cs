namespace Cloud.SalonFactory.Client.Data.DAO
{
  /// <summary>
  /// 分析DAO（スタッフ分析、メニュー分析）が使う条件のキー、パラメータ名、列名、プロシージャ番号です。
  /// 条件のキーは画面が組み立てる条件リストのキーと同じ文字列です。
  /// </summary>
  public static class DaoConstants
  {
    #region 条件のキー（画面の条件リスト）
    /// <summary>期間の条件</summary>
    public const string TERM_PARAM = "TERM";
    /// <summary>期間の集計単位（年・月・週・日・時間）</summary>
    public const string TERM_YMWDTKIND_PARAM = "YMWDTKind";
    /// <summary>期間の開始日（パラメータ名を兼ねます）</summary>
    public const string TERM_DATE1 = "TERM_DATE1";
    /// <summary>期間の終了日（パラメータ名を兼ねます）</summary>
    public const string TERM_DATE2 = "TERM_DATE2";
    /// <summary>期間の範囲区分（パラメータ名を兼ねます）</summary>
    public const string TERM_RANGE = "TERM_RANGE";
    /// <summary>絞り込み条件</summary>
    public const string WHERE = "WHERE";
    /// <summary>メニュー1の条件（パラメータ名を兼ねます）</summary>
    public const string MENU1_COND_PARAM = "MENU1_COND";
    /// <summary>メニュー2の条件</summary>
    public const string MENU2_COND_PARAM = "MENU2_COND";
    /// <summary>メニュー3の条件</summary>
    public const string MENU3_COND_PARAM = "MENU3_COND";
    /// <summary>メニューの条件</summary>
    public const string MENU_COND_PARAM = "MENU_COND";
    /// <summary>性別の条件</summary>
    public const string SEX_COND_PARAM = "SEX_COND";
    /// <summary>年代の条件</summary>
    public const string AGE_COND_PARAM = "AGE_COND";
    /// <summary>主担当の伝票担当の条件</summary>
    public const string MAIN_SLIPCHARGE_COND_PARAM = "MAIN_SLIPCHARGE_COND";
    /// <summary>サービス担当の伝票担当の条件</summary>
    public const string SERVICE_SLIPCHARGE_COND_PARAM = "SERVICE_SLIPCHARGE_COND";
    #endregion

    #region パラメータ名
    /// <summary>
    /// Parameter names carry a leading "?", unlike the condition keys above, so a key and a
    /// parameter with the same stem are different strings.
    /// </summary>
    public const string FIELDS_PARAM = "?Fields";
    public const string PAST_SHOWS_PARAM = "?PastShows";
    public const string YMWDTKIND_PARAM = "?YMWDTKind";
    public const string MENU_KIND_PARAM = "?MenuKind";
    public const string MENU_CODE_PARAM = "?MenuCode";
    public const string MENU_KINDS_PARAM = "?MenuKinds";
    public const string MENU_COLLECTION_KINDS_PARAM = "?MenuCollectionKinds";
    public const string EMPLOYEE_CODE_PARAM = "?EmployeeCode";
    public const string IS_TOTAL_EMPLOYEE_ANALYZE_PARAM = "?IsTotalEmployeeAnalyze";
    /// <summary>
    /// Paired with the Menu1 to Menu3 columns and conditions below, which cover at most three
    /// positions in a menu combination.
    /// </summary>
    public const string COMBINATION_COUNT_PARAM = "?CombinationCount";
    public const string RANKING_LIMIT_PARAM = "?RankingLimit";
    #endregion

    #region パラメータの値
    /// <summary>全体合計のメニュー分析を求める印（?Fields の値）</summary>
    public const string TOTAL_MENU_ANALYZE = "TotalMenuAnalyze";
    /// <summary>全体合計のスタッフ分析を求める印（?IsTotalEmployeeAnalyze の値）</summary>
    public const string TOTAL_EMPLOYEE_ANALYZE = "1";
    #endregion

    #region 列名（条件のキーを兼ねるものを含みます）
    /// <summary>
    /// These must match the result column names the procedures return; the region title notes that
    /// some of them are also used as condition keys.
    /// </summary>
    public const string EMPLOYEE_CODE = "EmployeeCode";
    public const string MENU_KIND = "MenuKind";
    public const string MENU_CODE = "MenuCode";
    public const string DATEITEM_TEXT = "DateItemText";
    public const string GROUP_TEXT = "GroupText";
    public const string PAST_SHOW_LEVEL = "PastShowLevel";
    public const string MENU_TOTAL_KIND = "MenuTotalKind";
    public const string TOTAL_COUNT = "TotalCount";
    public const string TOTAL_PRICE = "TotalPrice";
    public const string ALL_PRICE = "AllPrice";
    public const string KIND_PRICE = "KindPrice";
    public const string GROUP_PRICE = "GroupPrice";
    public const string NET_MEMBER_COUNT = "NetMemberCount";
    public const string TOTAL_MEMBER_COUNT = "TotalMemberCount";
    public const string TOTAL_FREE_COUNT = "TotalFreeCount";
    public const string NEW_MEMBER_COUNT = "NewMemberCount";
    public const string AGAIN_MEMBER_COUNT = "AgainMemberCount";
    public const string FIX_COUNT = "FixCount";
    public const string SIMULTANEITY_COUNT = "SimultaneityCount";
    public const string MENU_ALL_COUNT = "MenuAllCount";
    /// <summary>
    /// Each combination position has a Count, Kind and Code column; positions 1 to 3 follow the
    /// same pattern.
    /// </summary>
    public const string MENU1_COUNT = "Menu1Count";
    public const string MENU1_KIND = "Menu1Kind";
    public const string MENU1_CODE = "Menu1Code";
    public const string MENU2_COUNT = "Menu2Count";
    public const string MENU2_KIND = "Menu2Kind";
    public const string MENU2_CODE = "Menu2Code";
    public const string MENU3_COUNT = "Menu3Count";
    public const string MENU3_KIND = "Menu3Kind";
    public const string MENU3_CODE = "Menu3Code";
    #endregion

    #region プロシージャ番号
    /// <summary>
    /// Each name pairs with one procedure number; the EMPLOYEE and EMPLOYEES names (and MENU and
    /// MENUS) are separate procedures, so keep each pair distinct when renumbering.
    /// </summary>
    public const int PROCEDURE_ANALYZE_EMPLOYEE_ANALYZE = 36;
    public const int PROCEDURE_ANALYZE_EMPLOYEES_ANALYZE = 37;
    public const int PROCEDURE_ANALYZE_MENU_ANALYZE = 38;
    public const int PROCEDURE_ANALYZE_MENUS_ANALYZE = 39;
    public const int PROCEDURE_ANALYZE_MENU_COMBINATION = 40;
    #endregion

    /// <summary>区切り文字 ", " の長さ</summary>
    public const int INDEX_NO_TWO = 2;
  }
}
