using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// 氏名（姓・名）を入力するコントロールです。
	/// </summary>
	public class NameControl : AbstractControlBase
	{
		/// <summary>
		/// 氏名の入力欄です。
		/// </summary>
		public enum SubControls
		{
			/// <summary>姓</summary>
			Surname,
			/// <summary>名</summary>
			Firstname
		}

		/// <summary>
		/// These are protected so derived controls can reach the boxes and labels.
		/// </summary>
		protected LimitTextBox surnameTextBox;
		protected LimitTextBox firstnameTextBox;
		protected LabelEx surnameLabel;
		protected LabelEx firstnameLabel;
		/// <summary>
		/// These start true to match the DefaultValue attributes on LabelVisible and SpaceVisible.
		/// </summary>
		protected bool labelVisible = true;
		protected bool spaceVisible = true;
		private ToolTip toolTip;

		/// <summary>姓・名のどちらかが変わったときに発生します。</summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// NameControlクラスの新しいインスタンスを初期化します。
		/// </summary>
		public NameControl()
		{
			this.SuspendLayout();
			this.surnameLabel = new LabelEx();
			this.surnameLabel.AutoSize = true;
			this.surnameLabel.Text = "姓";
			this.surnameTextBox = new LimitTextBox();
			this.surnameTextBox.MaxLength = 16;
			this.surnameTextBox.TabIndex = 0;
			this.firstnameLabel = new LabelEx();
			this.firstnameLabel.AutoSize = true;
			this.firstnameLabel.Text = "名";
			this.firstnameTextBox = new LimitTextBox();
			this.firstnameTextBox.MaxLength = 16;
			// The surname box comes before the first-name box in tab order.
			this.firstnameTextBox.TabIndex = 2;
			// Both boxes raise the one ValueChanged, so SetName and Clear can raise it twice.
			this.surnameTextBox.TextChanged += new EventHandler(this.text_Changed);
			this.firstnameTextBox.TextChanged += new EventHandler(this.text_Changed);
			this.toolTip = new ToolTip();
			this.toolTip.IsBalloon = true;
			this.Controls.AddRange(new Control[] { this.surnameLabel, this.surnameTextBox, this.firstnameLabel, this.firstnameTextBox });
			// 配置は最初の OnLayout で決めます（派生クラスの部品ができる前に OnLayout を呼ばないため）。
			this.ResumeLayout(false);
		}

		/// <summary>
		/// 「姓」「名」の見出しを表示するかを取得、設定します。
		/// </summary>
		[DefaultValue(true)]
		public bool LabelVisible
		{
			get { return this.labelVisible; }
			set { this.labelVisible = value; this.PerformLayout(); }
		}

		/// <summary>
		/// 姓と名の間をあけるかを取得、設定します。
		/// </summary>
		[DefaultValue(true)]
		public bool SpaceVisible
		{
			get { return this.spaceVisible; }
			set { this.spaceVisible = value; this.PerformLayout(); }
		}

		/// <summary>
		/// 氏名を取得します。
		/// </summary>
		public Name GetName()
		{
			// TextConv runs on both boxes before their Text is read, so the returned name carries
			// whatever TextConv applies.
			this.surnameTextBox.TextConv();
			this.firstnameTextBox.TextConv();
			return new Name(this.surnameTextBox.Text, this.firstnameTextBox.Text);
		}

		/// <summary>
		/// 氏名を設定します。
		/// </summary>
		public void SetName(Name name)
		{
			// A null name empties both boxes.
			this.surnameTextBox.Text = name == null ? "" : name.Surname;
			this.firstnameTextBox.Text = name == null ? "" : name.Firstname;
		}

		/// <summary>入力欄を返します。</summary>
		public Control GetSubControl(SubControls subControl)
		{
			// Any value other than Surname returns the first-name box.
			return subControl == SubControls.Surname ? this.surnameTextBox : this.firstnameTextBox;
		}

		/// <summary>
		/// 入力を消します。
		/// </summary>
		public void Clear()
		{
			this.surnameTextBox.Text = "";
			this.firstnameTextBox.Text = "";
		}

		/// <summary>
		/// 姓・名の両方が入力されているかを調べます。
		/// </summary>
		/// <param name="kindName">項目名（「顧客」など）</param>
		public bool IsValueCorrect(string kindName)
		{
			return this.IsValueCorrect(kindName, true, true);
		}

		/// <summary>
		/// 必須の部分が入力されているかを調べ、未入力ならその欄にツールチップを出します。
		/// </summary>
		/// <param name="kindName">項目名（「顧客」など）</param>
		/// <param name="checkSurname">姓を必須とするか</param>
		/// <param name="checkFirstname">名を必須とするか</param>
		public virtual bool IsValueCorrect(string kindName, bool checkSurname, bool checkFirstname)
		{
			// Text that is only spaces counts as empty. The surname is checked first, so only one
			// tooltip shows at a time.
			if (checkSurname && this.surnameTextBox.Text.Trim() == "")
			{
				// For example, a kindName of 顧客 shows 顧客名（姓）を入力してください。 under the title 未入力エラー.
				this.ShowToolTip(kindName + "名（姓）", "入力", this.surnameTextBox);
				return false;
			}
			if (checkFirstname && this.firstnameTextBox.Text.Trim() == "")
			{
				this.ShowToolTip(kindName + "名（名）", "入力", this.firstnameTextBox);
				return false;
			}
			return true;
		}

		/// <summary>
		/// 入力欄のそばに「（項目）を（操作）してください。」のツールチップを出し、その欄にフォーカスを移します。
		/// </summary>
		protected void ShowToolTip(string itemName, string action, Control control)
		{
			string text = itemName + "を" + action + "してください。";
			this.toolTip.ToolTipTitle = "未" + action + "エラー";
			// The tooltip appears just below the box, at y = control.Height, and hides after 2000
			// ms.
			this.toolTip.Show(text, control, 0, control.Height, 2000);
			control.Focus();
		}

		private void text_Changed(object sender, EventArgs e)
		{
			// The sender is this control, not the text box that changed.
			if (this.ValueChanged != null) this.ValueChanged(this, EventArgs.Empty);
		}

		protected override void OnForeColorChanged(EventArgs e)
		{
			base.OnForeColorChanged(e);
			// Only the labels follow ForeColor; the text boxes keep their own colours.
			this.surnameLabel.ForeColor = this.ForeColor;
			this.firstnameLabel.ForeColor = this.ForeColor;
		}

		/// <summary>
		/// 姓・名の欄を幅の半分ずつに並べます。
		/// </summary>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			// The first-name box is the last part the constructor creates, so a layout that runs
			// before it exists, or at zero width, is skipped.
			if (this.firstnameTextBox == null || this.Width <= 0) return;
			this.surnameLabel.Visible = this.labelVisible;
			this.firstnameLabel.Visible = this.labelVisible;
			int space = this.spaceVisible ? 24 : 0;
			// For example, a width of 200 with the space shown gives half = (200 - 24) / 2 = 88.
			// With a 12-pixel label, the surname box sits at 16 and is 72 wide, and the first-name
			// box starts at 88 + 24 + 16 = 128.
			int half = (this.Width - space) / 2;
			int labelWidth = this.labelVisible ? this.surnameLabel.Width + 4 : 0;
			int h = this.surnameTextBox.Height;
			this.surnameLabel.Location = new Point(0, (h - this.surnameLabel.Height) / 2);
			this.surnameTextBox.Location = new Point(labelWidth, 0);
			this.surnameTextBox.Width = Math.Max(10, half - labelWidth);
			this.firstnameLabel.Location = new Point(half + space, (h - this.firstnameLabel.Height) / 2);
			this.firstnameTextBox.Location = new Point(half + space + labelWidth, 0);
			// The first-name box takes whatever width remains, so any pixel lost in halving an odd
			// width goes to it.
			this.firstnameTextBox.Width = Math.Max(10, this.Width - this.firstnameTextBox.Left);
			// The control's height is always forced to the text box height.
			this.Height = h;
		}
	}

	/// <summary>
	/// 氏名カナ（姓・名）を入力する画面です（KanaNameControl のボタンから開きます）。
	/// </summary>
	public class KanaNameForm : Form
	{
		private LimitTextBox surnameTextBox;
		private LimitTextBox firstnameTextBox;
		/// <summary>
		/// 1 means the surname box and 2 the first-name box; Enter keeps it current.
		/// </summary>
		private int focus;

		/// <param name="value">初めに表示する氏名カナ</param>
		/// <param name="focus">初めにフォーカスを置く欄（1：姓、2：名）</param>
		public KanaNameForm(Name value, int focus)
		{
			this.focus = focus;
			this.Text = "氏名カナ";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.ClientSize = new Size(300, 100);
			this.surnameTextBox = this.CreateTextBox(value == null ? "" : value.Surname, 12);
			this.firstnameTextBox = this.CreateTextBox(value == null ? "" : value.Firstname, 156);
			this.surnameTextBox.Enter += delegate { this.focus = 1; };
			this.firstnameTextBox.Enter += delegate { this.focus = 2; };
			System.Windows.Forms.Button ok = new System.Windows.Forms.Button();
			ok.Text = "OK";
			// Setting DialogResult on the buttons closes the dialog with that result without a
			// Click handler.
			ok.DialogResult = DialogResult.OK;
			ok.Location = new Point(132, 60);
			System.Windows.Forms.Button cancel = new System.Windows.Forms.Button();
			cancel.Text = "キャンセル";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.Location = new Point(212, 60);
			this.AcceptButton = ok;
			this.CancelButton = cancel;
			this.Controls.AddRange(new Control[] { this.surnameTextBox, this.firstnameTextBox, ok, cancel });
			// Focus is set in Shown because a control cannot take focus before the form is shown.
			// Any value other than 2 falls back to the surname box.
			this.Shown += delegate { (this.focus == 2 ? this.firstnameTextBox : this.surnameTextBox).Focus(); };
		}

		private LimitTextBox CreateTextBox(string text, int left)
		{
			LimitTextBox textBox = new LimitTextBox();
			textBox.LimitType = LimitType.KatakanaOnly;
			textBox.MaxLength = 16;
			textBox.Text = text;
			textBox.Location = new Point(left, 20);
			textBox.Width = 132;
			return textBox;
		}

		/// <summary>入力された氏名カナを取得します。</summary>
		public Name Kana
		{
			get
			{
				this.surnameTextBox.TextConv();
				this.firstnameTextBox.TextConv();
				return new Name(this.surnameTextBox.Text, this.firstnameTextBox.Text);
			}
		}

		/// <summary>最後にフォーカスのあった欄（1：姓、2：名）を取得します。</summary>
		public int Focusd
		{
			get { return this.focus; }
		}
	}
}
