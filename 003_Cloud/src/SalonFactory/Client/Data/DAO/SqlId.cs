namespace Cloud.SalonFactory.Client.Data.DAO
{
  /// <summary>
  /// 入出金DAOのSQLIDです。
  /// </summary>
  public static class SqlId
  {
    /// <summary>入出金の一覧</summary>
    public const string RIOS000003List = "RIOS000003";
    /// <summary>出力ファイルの作成（一覧を出力ファイルにして、その情報を返します）</summary>
    public const string USRS000022ExportDownload = "RIOS000022";
    /// <summary>出力ファイルの受け取り済み（破棄）の登録</summary>
    public const string USRS000023ExportUserDispose = "EXPU000001";
  }
}
