/*
 * Katakana variant of the inherited name input. Both name text boxes accept katakana only, and a
 * kana button beside each one opens KanaNameForm, whose result replaces the name and moves focus
 * to the part the dialog reports. OnLayout places the labels, text boxes and buttons across the
 * current width and sets the control's height. It follows the inherited label and spacing flags as
 * well as ButtonVisible. IsValueCorrect checks that the kana fields are not empty and shows a
 * tooltip naming the missing one.
 */
using System;

namespace Cloud.SalonFactory.Client.Controls
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// カナ名コントロールのクラスです。
	/// </summary>
	public sealed class KanaNameControl : NameControl
	{
		/// <summary>
		/// 高さ
		/// </summary>
		private const int HEIGHT = 20;

#region コントロール
		/// <summary>
		/// 姓のカナ入力ダイアログボタンコントロール
		/// </summary>
		private PictureBox surnameKanaButton;
		/// <summary>
		/// 名のカナ入力ダイアログボタンコントロール
		/// </summary>
		private PictureBox firstnameKanaButton;
#endregion

#region メンバ変数
		/// <summary>
		/// ボタン表示フラグ
		/// </summary>
		private bool buttonVisible = true;
#endregion

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public KanaNameControl()
		{
			// Layout is suspended while the buttons are created and added. The closing
			// PerformLayout forces one OnLayout pass, which replaces the fixed starting locations
			// set below.
			base.SuspendLayout();

			surnameTextBox.LimitType = LimitType.KatakanaOnly;
			firstnameTextBox.LimitType = LimitType.KatakanaOnly;

			// Surnameカナボタのプロパティを初期化
			surnameKanaButton = new PictureBox();
			surnameKanaButton.Location = new System.Drawing.Point(125, 0);
			surnameKanaButton.Image = Cloud.SalonFactory.Client.Properties.Resources.Kana;
			surnameKanaButton.Size = new System.Drawing.Size(surnameKanaButton.Image.Width, surnameKanaButton.Image.Height);
			surnameKanaButton.TabIndex = 1;
			surnameKanaButton.Visible = true;
			surnameKanaButton.Click += new EventHandler(this.ButtonClick);

            // Firstnameカナボタのプロパティを初期化
            firstnameKanaButton = new PictureBox();
            firstnameKanaButton.Location = new System.Drawing.Point(255, 0);
            firstnameKanaButton.Image = Cloud.SalonFactory.Client.Properties.Resources.Kana;
            firstnameKanaButton.Size = new System.Drawing.Size(firstnameKanaButton.Image.Width, firstnameKanaButton.Image.Height);
            firstnameKanaButton.TabIndex = 3;
			firstnameKanaButton.Visible = true;
			firstnameKanaButton.Click += new EventHandler(this.ButtonClick);

			this.Controls.AddRange(new Control[] { surnameKanaButton, firstnameKanaButton });

			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// ボタン表示フラグを取得または設定します。
		/// </summary>
		public bool ButtonVisible
		{
			get { return this.buttonVisible; }
			set
			{
				this.buttonVisible = value;

				// OnLayout is called directly so that the buttons' visibility and the control's
				// height change at once.
				OnLayout(new LayoutEventArgs(this, null));
			}
		}

		/// <summary>
		/// このコントロールを配置する時に発生するLayoutEventをハンドルします。
		/// </summary>
		/// <param name="levent">
		///   System.Windows.Forms.LayoutEventArgs。
		///   System.Windows.Forms.Control.Layout イベントにより渡されたデータが含まれています。
		/// </param>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);

			// Nothing is arranged until the control has a positive width.
			if (Width > 0)
			{
				surnameKanaButton.Visible = this.buttonVisible;
				firstnameKanaButton.Visible = this.buttonVisible;
				surnameLabel.Visible = this.labelVisible;
				firstnameLabel.Visible = this.labelVisible;

				// spacePad only affects the text box widths. A value of 6 lets each box reach 24
				// pixels further toward its button, while 30 adds nothing.
				int spacePad = this.spaceVisible ? 30 : 6;

				if (this.labelVisible)
				{
					int size = (Width - 25 - 25 - 5) / 2;

					surnameTextBox.Left = surnameLabel.Width + 4;
					surnameTextBox.Width = size + (30 - spacePad) - (surnameLabel.Width + 4);
					surnameKanaButton.Left = size + 2;

					firstnameLabel.Left = size + 25 + 5;
					firstnameTextBox.Left = size + 25 + 5 + (firstnameLabel.Width + 4);
					firstnameKanaButton.Left = Width - 25 + 2;
					firstnameTextBox.Width = Width + (30 - spacePad) - (size + 25 + 25 + 5 + (firstnameLabel.Width + 4));
				}
				else
				{
					// Without labels, at Width 300 and spacePad 6, size is 122 and the surname box
					// spans 0 to 146. The first name box starts at 152 with width 147, and the two
					// buttons sit at 124 and 277. With spacePad 30 the widths drop to 122 and 123.
					int size = (Width - 25 - 25 - 5) / 2;

					surnameTextBox.Left = 0;
					surnameTextBox.Width = size + (30 - spacePad);
					surnameKanaButton.Left = size + 2;

					firstnameLabel.Left = size + 25 + 5;
					firstnameTextBox.Left = size + 25 + 5;
					firstnameKanaButton.Left = Width - 25 + 2;
					firstnameTextBox.Width = Width + (30 - spacePad) - (size + 25 + 25 + 5);
				}

				// Without buttons the height follows the text box alone. With buttons it grows to
				// fit the taller of the text box and the button.
				if(buttonVisible)
					this.Height = Math.Max(surnameTextBox.Height, surnameKanaButton.Height);
				else
					this.Height = surnameTextBox.Height;
			}
		}

		/// <summary>
		/// 値が正当であるか調べます。
		/// </summary>
		/// <param name="kindName">種類名</param>
		/// <param name="checkSurname">姓を調べるかのフラグ</param>
		/// <param name="checkFirstname">名を調べるかのフラグ</param>
		/// <returns>true:正当　false:正当でない</returns>
		public override Boolean IsValueCorrect(String kindName, Boolean checkSurname, Boolean checkFirstname)
		{
			// The surname is checked before the first name, and the first empty field ends the
			// check, so at most one tooltip appears. Only an empty string fails, so whitespace
			// passes.
			if (checkSurname && surnameTextBox.Text == "")
			{
				this.ShowToolTip(kindName + "名カナ（姓）", "入力", surnameTextBox);
				return false;
			}
			if (checkFirstname && firstnameTextBox.Text == "")
			{
				this.ShowToolTip(kindName + "名カナ（名）", "入力", firstnameTextBox);
				return false;
			}
			return true;
		}

		/// <summary>
		/// ボタンクリックイベントです。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">EventArgs</param>
		private void ButtonClick(object sender, EventArgs e)
		{
			// サーネームかファーストネームのカナボタがクリックされた時に、名前入力フラグを設定
			int focus = sender.Equals(surnameKanaButton) ? 1 : 2;

			// The dialog gets the current name, plus 1 for the surname button or 2 for the first
			// name button. On any result other than OK, the name and focus are left unchanged.
			KanaNameForm kanaNameForm = new KanaNameForm(this.GetName(), focus);
			if (kanaNameForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				this.SetName(kanaNameForm.Kana);

				// フォーカス部分を指定
				SetFocusd(kanaNameForm.Focusd);
			}
		}

		/// <summary>
		///  名前入力フラグにそってフォーカスします。
		/// </summary>
		/// <param name="focus">名前入力フラグ</param>
		private void SetFocusd(int focus)
		{
			// Values other than 1 and 2 move focus nowhere.
			switch (focus)
			{
				case 1:
					surnameTextBox.Focus();
					break;
				case 2:
					firstnameTextBox.Focus();
					break;
				default:
					break;
			}
		}
	}
}
