namespace Cloud.SalonFactory.Client.Data.DAO
{
  /// <summary>
  /// 出力ファイルの受け渡しのSQLIDです。
  /// </summary>
  public static class WebAPISQLConfigList
  {
    /// <summary>出力ファイルの受け取り済み（破棄）の登録</summary>
    public const string ExportUserDispose = "EXPU000001";
  }
}
