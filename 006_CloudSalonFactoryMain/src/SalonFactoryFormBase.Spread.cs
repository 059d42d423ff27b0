using System.Windows.Forms;
using FarPoint.Win.Spread;
using Cloud.SalonFactory.Common.Sys;

namespace Cloud.SalonFactory.Main
{
	public partial class SalonFactoryFormBase
	{
		/// <summary>
		/// 一覧（スプレッド）の共通の見た目を設定します。
		/// </summary>
		/// <param name="spread">スプレッド</param>
		public static void InitializeSpread(FpSpread spread)
		{
			// This is the shared look for every list grid: no border and the common text color.
			spread.BorderStyle = BorderStyle.None;
			spread.ForeColor = SalonFactoryCommon.FORE_COLOR;
		}
	}
}
