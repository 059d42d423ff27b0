using System;
using System.Drawing;
using System.Windows.Forms;

namespace Cloud.SalonFactory.Main.Slips.Controls
{
	/// <summary>
	/// 金種１行分（金種・枚数・金額）の入力コントロール
	/// </summary>
	public class MoneyNumberNumeric : UserControl
	{
		/// <summary>金種名</summary>
		private Label kindLabel = new Label();
		/// <summary>枚数</summary>
		private NumericUpDown countNumeric = new NumericUpDown();
		/// <summary>枚数の単位</summary>
		private Label unitLabel = new Label();
		/// <summary>金額</summary>
		private Label priceLabel = new Label();
		/// <summary>金種</summary>
		private MoneyKind moneyKind = MoneyKind.None;

		/// <summary>
		/// 枚数変更イベント
		/// </summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MoneyNumberNumeric()
		{
			this.SuspendLayout();
			this.kindLabel.Location = new Point(0, 2);
			this.kindLabel.Size = new Size(70, 16);
			this.kindLabel.TextAlign = ContentAlignment.MiddleRight;
			this.countNumeric.Location = new Point(74, 0);
			this.countNumeric.Size = new Size(70, 20);
			// The minimum stays at 0; setting Count outside 0 to 99999 makes NumericUpDown throw
			// ArgumentOutOfRangeException.
			this.countNumeric.Maximum = 99999;
			this.countNumeric.TextAlign = HorizontalAlignment.Right;
			this.countNumeric.ValueChanged += new EventHandler(this.countNumeric_ValueChanged);
			this.unitLabel.Location = new Point(146, 2);
			this.unitLabel.Size = new Size(30, 16);
			this.unitLabel.Text = "枚 ＝";
			this.priceLabel.Location = new Point(178, 2);
			this.priceLabel.Size = new Size(100, 16);
			this.priceLabel.TextAlign = ContentAlignment.MiddleRight;
			this.Controls.AddRange(new Control[] { this.kindLabel, this.countNumeric, this.unitLabel, this.priceLabel });
			this.Size = new Size(283, 20);
			this.ResumeLayout(false);
			// This fills the amount label before any kind or count is set.
			this.ShowPrice();
		}

		/// <summary>
		/// 金種
		/// </summary>
		public MoneyKind ThisMoneyKind
		{
			get { return this.moneyKind; }
			set
			{
				this.moneyKind = value;
				// The label shows the kind's integer value, for example 10000 as "\10,000".
				this.kindLabel.Text = "\\" + ((int)value).ToString("#,0");
				this.ShowPrice();
			}
		}

		/// <summary>
		/// 枚数
		/// </summary>
		public decimal Count
		{
			get { return this.countNumeric.Value; }
			set { this.countNumeric.Value = value; }
		}

		/// <summary>
		/// 金額（金種×枚数）
		/// </summary>
		public decimal Price
		{
			// For example, kind 1000 with 3 sheets gives 3000; the count limit keeps this at or
			// below 99999 times the kind.
			get { return (int)this.moneyKind * this.countNumeric.Value; }
		}

		/// <summary>
		/// 枚数入力部分の表示状態
		/// </summary>
		public bool NumericVisible
		{
			get { return this.countNumeric.Visible; }
			set
			{
				this.countNumeric.Visible = value;
				this.unitLabel.Visible = value;
			}
		}

		private void countNumeric_ValueChanged(object sender, EventArgs e)
		{
			this.ShowPrice();
			// The event is raised for counts set from code as well as for typed counts.
			if (this.ValueChanged != null) this.ValueChanged(this, EventArgs.Empty);
		}

		private void ShowPrice()
		{
			this.priceLabel.Text = "\\" + this.Price.ToString("#,0");
		}
	}
}
