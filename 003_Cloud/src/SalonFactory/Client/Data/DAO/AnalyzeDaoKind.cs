namespace Cloud.SalonFactory.Client.Data.DAO
{
  /// <summary>
  /// 伝票レポート分析DAOのプロシージャ番号です。
  /// </summary>
  public static class AnalyzeDaoKind
  {
    /// <summary>伝票日計レポート</summary>
    public const int SLIP_REPORT = 45;
    /// <summary>時間帯別レポート</summary>
    public const int TIME_ZONE_RANGE_REPORT = 46;
    /// <summary>年代別レポート</summary>
    public const int AGE_RANGE_REPORT = 47;
  }
}
