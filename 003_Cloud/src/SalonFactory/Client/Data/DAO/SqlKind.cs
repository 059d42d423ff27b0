namespace Cloud.SalonFactory.Client.Data.DAO
{
  /// <summary>
  /// DAOごとのプロシージャ番号です。
  /// </summary>
  public static class SqlKind
  {
    /// <summary>予約</summary>
    public enum Reserve
    {
      /// <summary>予約レポート</summary>
      Report = 42,
      /// <summary>出力ファイルの作成（一覧を出力ファイルにして、その情報を返します）</summary>
      InsertExport = 43,
      /// <summary>出力ファイルの受け取り済み（破棄）の登録</summary>
      UpdateDisposeExport = 44
    }
  }
}
