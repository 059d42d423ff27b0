/*
 * A composite control that pairs a digits-only text box with a "自動" check box, so a code is either
 * filled in automatically or typed by hand. While the box is checked, the text box shows AutoCode
 * and is disabled. While it is unchecked, the user types, and on validation the value is
 * left-padded with zeros. EnabledChange keeps the check box visibility, text box enablement and
 * auto text in step, and both check changes and the control's own Enabled changes go through it.
 * OnLayout sets the height to the taller child and places the check box at the right.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// コードテキストボックスです。
	/// </summary>
	public class CodeTextBox : AbstractControlBase
	{
		#region コントロール

		/// <summary>
		/// コードテキストボックスです。
		/// </summary>
		protected LimitTextBox textBox;

		/// <summary>
		/// 自動チェックボックスです。
		/// </summary>
		protected CheckBox checkBox;
		#endregion

		#region プロパティ

		/// <summary>
		/// 自動チェック状態です。
		/// </summary>
		protected bool isAuto = true;
		/// <summary>
		/// 自動チェック状態です。
		/// </summary>
		[
		Category("表示"),
		Description("「自動」チェック状態です。"),
		DefaultValue(true)
		]
		public bool Auto
		{
			get { return isAuto; }
			set
			{
				isAuto = value;
				// The CheckBox raises CheckedChanged only when the value actually changes, and
				// that routes through CheckBoxCheckedChanged to EnabledChange. Assigning the
				// current value re-syncs nothing.
				checkBox.Checked = isAuto;
			}
		}
		#endregion


		/// <summary>
		/// チェック状態が変更されました。
		/// </summary>
		// CheckedChangeメソッドのイベントハンドラ
		[
		Category("アクション"),
		Description("Checked プロパティの値が変更された時に発生します。")
		]
		public event EventHandler CheckedChanged;

		#region アクション

		/// <summary>
		/// CheckBoxCheckedChanged時に発生するイベントを実装する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void CheckBoxCheckedChanged(object sender, EventArgs e)
		{
			// isAuto must be updated before EnabledChange, because EnabledChange reads it to
			// decide whether to show autoCode.
			isAuto = checkBox.Checked;
			EnabledChange();
			OnCheckedChanged(e);
		}

		/// <summary>
		/// checkBoxのチェックステータスが変わった時に呼出される
		/// </summary>
		/// <param name="e"></param>
		protected void OnCheckedChanged(EventArgs e)
		{
			if (CheckedChanged != null)
			{
				CheckedChanged(this, e);
			}
		}
		#endregion
		/// <summary>
		/// When true, a manually entered code is zero-padded in textBox_Validating.
		/// </summary>
		protected bool zeroSupply = true;

		#region 汎用メソッド

		protected string autoCode="";
		#endregion





		public CodeTextBox()
		{
			SuspendLayout();

			// 
			// textBox
			textBox = new LimitTextBox();
			// Starts disabled to match the initial checked state, where isAuto is true.
			textBox.Enabled = false;
			textBox.LimitType = LimitType.NumberOnly;
			textBox.Location = new Point(0, 0);
			textBox.TabIndex = 0;
			textBox.Validating += new System.ComponentModel.CancelEventHandler(textBox_Validating);
			// Forwards the inner text changes so subscribers to this control's TextChanged see
			// typing.
			textBox.TextChanged += (sender, e) => OnTextChanged(e);

			// 
			// checkBox
			this.checkBox = new System.Windows.Forms.CheckBox();
			this.checkBox.AutoSize = true;
			this.checkBox.Checked = true;
			this.checkBox.TabIndex = 1;
			this.checkBox.Text = "自動";
			this.checkBox.UseVisualStyleBackColor = true;
			this.checkBox.CheckedChanged += new System.EventHandler(this.CheckBoxCheckedChanged);

			this.Controls.AddRange(new Control[] { this.textBox, this.checkBox });

			ResumeLayout(false);
			PerformLayout();
		}
		private void textBox_Validating(object sender, CancelEventArgs e)
		{
			if(zeroSupply && !isAuto && !IsEmpty())
			{
				// The pad width is capped at 20. With MaxLength 6, " 42" becomes "000042". With
				// the default 32767, the same input pads to 20 digits.
				textBox.Text = textBox.Text.Trim().PadLeft(Math.Min(textBox.MaxLength, 20), '0');
			}
		}
		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			EnabledChange();
		}
		/// <summary>
		/// 可能状態の変更
		/// </summary>
		protected virtual void EnabledChange()
		{
			// When the control is disabled, the check box is hidden and the text box is locked,
			// whatever isAuto says.
			checkBox.Visible = this.Enabled;

			if (!this.Enabled)
			{
				textBox.Enabled = false;
				return;
			}
			if (isAuto)
			{
				// In auto mode the auto text overwrites anything typed earlier.
				textBox.Text = autoCode;
				textBox.Enabled = false;
				return;
			}
			textBox.Enabled = true;
		}

		/// <summary>
		/// フォーカスを当てます。
		/// </summary>
		/// <param name="e">イベントデータを格納している EventArgs。</param>
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);

			if (textBox.Enabled)
				textBox.Focus();
			else
				checkBox.Focus();
		}
		/// <summary>
		/// テキストボックスコントロールを中央へ移動。
		/// </summary>
		/// <param name="levent">コントロールのレイアウトに関する情報を格納している LayoutEventArgs。</param>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout (levent);
			if (textBox.Height > checkBox.Height)
			{
				// Centres the shorter child vertically. With heights 23 and 19, checkBox.Top = 1 +
				// 2 = 3.
				checkBox.Top = 1 + (textBox.Height - checkBox.Height) / 2;
				Height = textBox.Height;
			}
			else
			{
				textBox.Top = (checkBox.Height - textBox.Height) / 2;
				Height = checkBox.Height;
			}
			// Leaves a 7-pixel gap, and the AutoSize check box keeps its own width at the right.
			textBox.Width = Width - (checkBox.Width + 7);
			checkBox.Left = textBox.Width + 7;

		}


		/// <summary>
		/// 入力状況の判定です。
		/// </summary>
		/// <returns>true:未入力</returns>
		public bool IsEmpty()
		{
			// Counts as empty only in manual mode with blank or whitespace text, so auto mode is
			// never empty.
			return (!checkBox.Checked && textBox.Text.Trim() == "") ? true : false;
		}

		#region プロパティ

		/// <summary>
		/// 入力できる最大文字数
		/// </summary>
		[
		Category("動作"),
		Description("コントロールに入力できる最大文字数を指定します。"),
		DefaultValue(32767)
		]
		public int MaxLength
		{
			get { return this.textBox.MaxLength; }
			set { this.textBox.MaxLength = value; }
		}

		/// <summary>
		/// コードです。
		/// </summary>
		[
		Category("表示"),
		Description("コードです。")
		]
		public string Code
		{
			get { return this.textBox.Text; }
			set { this.textBox.Text = value; }
		}

		/// <summary>
		/// 自動化
		/// </summary>
		[
		Category("表示"),
		Description("「自動」時表示テキストです。"),
		DefaultValue(true)
		]
		public string AutoCode
		{
			get { return this.autoCode; }
			set
			{
				this.autoCode = value;
				// In manual mode the value is only stored, and it is shown once auto mode is
				// turned on.
				if(this.isAuto) this.textBox.Text = this.autoCode;
			}
		}



		/// <summary>
		/// テキストボックスの入力値です。
		/// </summary>
		[Browsable(false),ReadOnly(true)]
		public new string Text
		{
			// Hides the base Text as read-only and returns the same value as Code.
			get { return this.textBox.Text; }
		}


		#endregion




	}

}
