using System;
using System.Windows.Forms;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Controls;

namespace Cloud.SalonFactory.Main.DM.Controls
{
	/// <summary>
	/// 送信間隔コントロール
	/// </summary>
	public partial class SendIntervalControl : UserControl
	{
		/// <summary>
		/// 値が変更されたときに発生します
		/// </summary>
		public event EventHandler ValueChanged;

		private DMEmailKind dmEmailKind;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SendIntervalControl()
		{
			InitializeComponent();
			this.dmEmailKind = DMEmailKind.None;
		}

		/// <summary>
		/// ハガキ/メールの種類を設定します。
		/// </summary>
        /// <param name="kind"></param>
		public void SetDMEmailKind(DMEmailKind kind)
		{
			// A null kind keeps the previous kind, label and unit.
			if (kind == null) return;
			this.dmEmailKind = kind;
			this.textLabel.Text = kind.IntervalText + "の";
			this.intervalNumeric.UnitText = kind.IntervalUnitText;
		}

		/// <summary>
		/// 送信間隔をセットします。
		/// </summary>
        /// <param name="interval"></param>
		public void SetInterval(int interval)
		{
			// Only the magnitude is shown; GetInterval rebuilds the sign, so -3 and 3 both display
			// 3.
			if (interval < 0) interval *= -1;
			this.intervalNumeric.Value = interval;
		}

		/// <summary>
		/// 送信間隔を取得します。
		/// </summary>
		/// <returns></returns>
		public int GetInterval()
		{
			// Sign comes from the kind's Operator: 3 with Operator -1 returns -3. Before
			// SetDMEmailKind, None's Operator applies.
			return (int)intervalNumeric.Value * this.dmEmailKind.Operator;
		}

		/// <summary>
		/// テキストが変更されたときの処理
		/// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void textLabel_TextChanged(object sender, EventArgs e)
		{
		}

		private void intervalNumeric_ValueChanged(object sender, EventArgs e)
		{
			if (this.ValueChanged != null)
				this.ValueChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// 最大値
		/// </summary>
		public decimal Maximum
		{
			get { return this.intervalNumeric.Maximum; }
			set { this.intervalNumeric.Maximum = value; }
		}

		/// <summary>
		/// サイズ変更イベント発生時の処理
		/// <para>ラベルが変更された時に間隔テキストボックスを移動させる。</para>
		/// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void textLabel_SizeChanged(object sender, EventArgs e)
		{
			// The label auto-sizes, so new text moves the box to its right edge and refits the
			// control width.
			this.intervalNumeric.Left = this.textLabel.Right;
			this.Width = this.textLabel.Width + this.intervalNumeric.Width;
		}
	}
}
