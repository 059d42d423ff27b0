using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Drawing;

namespace Cloud.SalonFactory.Client.Drawing.Chart
{
	/// <summary>
	/// チャートタイプ
	/// </summary>
	public enum ChartType
	{
		/// <summary>
		/// 折れ線
		/// </summary>
		Line,
		/// <summary>
		/// バー
		/// </summary>
		Bar,
		/// <summary>
		/// 積み重ねバー
		/// </summary>
		PilingBar,
		/// <summary>
		/// バー＆ラインを重ねて表示
		/// </summary>
		BarAndLine
	}

	/// <summary>
	/// IChartDraw インターフェイスです。
	/// </summary>
	public interface IChartDraw
	{
		/// <summary>
		/// グラフイメージを取得します。
		/// </summary>
		Image GetImage();
	}

	/// <summary>
	/// scale 列挙型です。
	/// </summary>
	public enum ScaleType
	{
		/// <summary>
		/// ５分単位
		/// </summary>
		Five = 5,
		/// <summary>
		/// １０分単位
		/// </summary>
		Ten = 10
	}	
}
