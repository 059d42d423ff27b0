using System.Diagnostics;

namespace Cloud.SalonFactory.Common.Util
{
    /// <summary>
    /// 処理時間の計測（ログ用）
    /// </summary>
    public static class StopWatchUtil
    {
        private static readonly Stopwatch stopwatch = new Stopwatch();

        /// <summary>
        /// 計測を始める
        /// </summary>
        public static void Start()
        {
            // Reset comes before Start so Check measures from this call instead of adding to an
            // earlier run.
            stopwatch.Reset();
            stopwatch.Start();
        }

        /// <summary>
        /// 開始からの経過時間を取得する
        /// </summary>
        public static System.TimeSpan Check()
        {
            return stopwatch.Elapsed;
        }
    }
}
