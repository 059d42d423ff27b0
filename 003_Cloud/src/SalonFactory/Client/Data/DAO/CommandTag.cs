namespace Cloud.SalonFactory.Client.Data.DAO
{
  /// <summary>
  /// レジ点検DAOのSQLIDです。
  /// </summary>
  public static class CommandTag
  {
    /// <summary>レジ点検履歴の一覧</summary>
    public const string REGISTERCHECK_SELECT_LIST_HISTORY = "RGCS000011";
    /// <summary>出力ファイルの作成（一覧を出力ファイルにして、その情報を返します）</summary>
    public const string EXPORT_INSERT = "RGCS000021";
    /// <summary>出力ファイルの受け取り済み（破棄）の登録</summary>
    public const string EXPORT_UPDATE = "EXPU000001";
  }
}
