namespace Cloud.SalonFactory.Client.Data.DAO
{
  /// <summary>
  /// 共通のSQLIDです。
  /// </summary>
  public static class CommonSQLConfigList
  {
    /// <summary>顧客分析の一覧</summary>
    public const string SearchAnalyzeCustomer = "CUAS000001";
    /// <summary>顧客分析のCSV出力</summary>
    public const string SearchAnalyzeCustomerForCsv = "CUAS000002";
    /// <summary>DM宛先のCSV出力</summary>
    public const string SearchDMCustomerForCsv = "CUAS000003";
    /// <summary>新しいコード番号の採番</summary>
    public const string SearchCodeListForNewCode = "ILNS000002";
  }
}
