namespace Cloud.SalonFactory.Client.Drawing.Chart
{
    /// <summary>
    /// 棒グラフ
    /// </summary>
    public class BarGraph : NormalChart
    {
    }
}
