using System;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// 郵便番号（〒3桁－4桁）を入力するコントロールです。
	/// </summary>
	public class AddressNumberBase : AbstractControlBase
	{
		/// <summary>
		/// 郵便番号の入力欄です。
		/// </summary>
		public enum SubControls
		{
			/// <summary>上3桁</summary>
			High,
			/// <summary>下4桁</summary>
			Low
		}

		private LabelEx postLabel;
		private LimitTextBox highTextBox;
		private LabelEx hyphenLabel;
		private LimitTextBox lowTextBox;

		/// <summary>郵便番号が変わったときに発生します。</summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// AddressNumberBaseクラスの新しいインスタンスを初期化します。
		/// </summary>
		public AddressNumberBase()
		{
			this.SuspendLayout();
			this.postLabel = new LabelEx();
			this.postLabel.AutoSize = true;
			this.postLabel.Text = "〒";
			// The upper box takes 3 digits with tab index 0, and the lower one 4 digits with index
			// 1.
			this.highTextBox = this.CreateBox(3, 0);
			this.hyphenLabel = new LabelEx();
			this.hyphenLabel.AutoSize = true;
			this.hyphenLabel.Text = "-";
			this.lowTextBox = this.CreateBox(4, 1);
			this.Controls.AddRange(new Control[] { this.postLabel, this.highTextBox, this.hyphenLabel, this.lowTextBox });
			this.ResumeLayout(false);
			// Layout runs right away so OnLayout sizes the control from its children.
			this.PerformLayout();
		}

		private LimitTextBox CreateBox(int length, int tabIndex)
		{
			LimitTextBox box = new LimitTextBox();
			box.LimitType = LimitType.NumberOnly;
			box.MaxLength = length;
			// Example: 3 digits give 40 pixels and 4 digits give 50.
			box.Width = length * 10 + 10;
			box.TabIndex = tabIndex;
			// Either box changing raises ValueChanged, including sets from SetAddressNumber, so
			// one call can raise it twice.
			box.TextChanged += delegate { if (this.ValueChanged != null) this.ValueChanged(this, EventArgs.Empty); };
			return box;
		}

		/// <summary>入力欄を返します。</summary>
		public Control GetSubControl(SubControls subControl)
		{
			return subControl == SubControls.High ? this.highTextBox : this.lowTextBox;
		}

		/// <summary>郵便番号を取得します。</summary>
		public AddressNumber GetAddressNumber()
		{
			this.highTextBox.TextConv();
			this.lowTextBox.TextConv();
			return new AddressNumber(this.highTextBox.Text, this.lowTextBox.Text);
		}

		/// <summary>郵便番号を設定します。</summary>
		public void SetAddressNumber(AddressNumber number)
		{
			// Null clears both parts.
			this.highTextBox.Text = number == null ? "" : number.High;
			this.lowTextBox.Text = number == null ? "" : number.Low;
		}

		/// <summary>上3桁・下4桁がそろっているかを返します。</summary>
		public bool IsComplete()
		{
			// Only lengths are checked here. Digit content relies on the NumberOnly limit.
			return this.highTextBox.Text.Trim().Length == 3 && this.lowTextBox.Text.Trim().Length == 4;
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			// lowTextBox is created last, so this check skips layout calls made before
			// construction finishes.
			if (this.lowTextBox == null) return;
			int h = this.highTextBox.Height;
			// The labels are centered vertically on the text box height.
			this.postLabel.Location = new Point(0, (h - this.postLabel.Height) / 2);
			this.highTextBox.Location = new Point(this.postLabel.Right + 2, 0);
			this.hyphenLabel.Location = new Point(this.highTextBox.Right, (h - this.hyphenLabel.Height) / 2);
			this.lowTextBox.Location = new Point(this.hyphenLabel.Right, 0);
			// The control's size follows its children, so outside size changes are overwritten
			// here.
			this.Width = this.lowTextBox.Right;
			this.Height = h;
		}
	}
}
