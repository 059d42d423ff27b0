/*
 * Holds a chart's title as a single mutable string, visible only inside this assembly; a new
 * instance starts with an empty title rather than null, so callers can read Title without a null
 * check.
 */
namespace Cloud.SalonFactory.Client.Drawing.Chart
{
    /// <summary>
    /// グラフの情報を持つクラスです
    /// </summary>
    internal class ChartInfo
    {
        #region 変数

        /// <summary>
        /// グラフのタイトルを示す変数
        /// </summary>
        private string title;

        #endregion

        #region プロパティ

        /// <summary>
        /// グラフのタイトルを取得、及び設定する
        /// </summary>
        public string Title
        {
            get { return title; }
            set { title = value; }

        }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public ChartInfo()
        {
            title = "";
        }

        #endregion
    }
}
