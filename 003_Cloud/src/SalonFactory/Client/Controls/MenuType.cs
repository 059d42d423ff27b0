using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Common;
using Cloud.SalonFactory.Client.Drawing.Chart;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// メニューがクリックされた時に発生するイベントハンドラです。
	/// </summary>
	/// <param name="sender">イベント発生元のインスタンス</param>
	/// <param name="e">メニューイベント引数</param>
	public delegate void MenuClickEventHandler(object sender, MenuClickEventArgs e);

	/// <summary>
	/// 日付がクリックされた時のイベントハンドラです。
	/// </summary>
	/// <param name="sender">イベント発生元のインスタンス</param>
	/// <param name="e">日付クリックイベント引数</param>
	public delegate void DateClickEventHandler(object sender, DateClickEventArgs e);

	/// <summary>
	/// LCRがクリックされた時のイベントハンドラです。
	/// </summary>
	/// <param name="sender">イベント発生元のインスタンス</param>
	/// <param name="e">LCRクリックイベント引数</param>
	public delegate void LCRClickEventHandler(object sender, LCRClickEventArgs e);

	/// <summary>
	/// NumericValueChange時に発生するイベントハンドラです。
	/// </summary>
	/// <param name="sender">イベント発生元のインスタンス</param>
	/// <param name="e">ハンドライベント引数</param>
	public delegate void NumericValueChangeEventHandler(object sender, NumericValueChangeEventArgs e);

	/// <summary>
	/// WeekKindClick時に発生するイベントハンドラです。
	/// </summary>
	/// <param name="sender">イベント発生元のインスタンス</param>
	/// <param name="e">曜日の種類をクリックしイベント引数</param>
	public delegate void WeekKindClickEventHandler(object sender, WeekKindClickEventArgs e);

	/// <summary> 
	/// OPOSStatusUpdate時に発生するイベントハンドラです。
	/// </summary>
	/// <param name="sender">イベント発生元のインスタンス</param>
	/// <param name="e">OPOSステータス更新時に発生するイベント引数</param>
	public delegate void OPOSStatusUpdateEventHandler(object sender, OPOSStatusUpdateEventArgs e);

	/// <summary>
	/// PanelChange時に発生するイベントハンドラです。
	/// </summary>
	/// <param name="sender">イベント発生元のインスタンス</param>
	/// <param name="e">パネルが変化した時に発生するイベント引数</param>
	public delegate void PanelChangeEventHandler(object sender, PanelChangeEventArgs e);

	/// <summary>
	/// Time時に発生するイベントハンドラです。
	/// </summary>
	/// <param name="sender">イベント発生元のインスタンス</param>
	/// <param name="e">時間単位で発生するイベント引数</param>
	public delegate void TimeEventHandler(object sender, TimeEventArgs e);
}
