namespace Cloud.SalonFactory.Client.Data.DAO
{
  /// <summary>
  /// 内部テーブルのプロシージャ番号です。
  /// </summary>
  public static class StoreProcedure
  {
    /// <summary>機能利用履歴の登録</summary>
    public const int InternalFuncUseHistoryInsert = 31;
  }
}
