/*
 * A user control for choosing a font size, either with one of three preset radios or by typing a
 * value into a numeric box. The three preset sizes are set through properties. Checking a radio
 * copies its preset into the numeric box, and SetFontSize works the other way, checking the radio
 * whose preset equals the given size. GetFont and GetFontSize read the size from the numeric box,
 * and each change of that value raises ValueChanged.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Cloud.SalonFactory.Main;

namespace Cloud.SalonFactory.Main.DM.Controls
{
	/// <summary>
	/// FontSizeRadiControl の概要の説明です。
	/// </summary>
	public class FontSizeRadiControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Raised with this control as sender on every change of the numeric value, whether it
		/// comes from a radio, SetFontSize or typing.
		/// </summary>
		public event System.EventHandler ValueChanged = null;

		private float large;
		/// <summary>
		/// 大きいサイズ
		/// </summary>
		public float Large
		{
			get{return large;}
			set{large = value;}
		}

		private float middle;
		/// <summary>
		/// 標準サイズ
		/// </summary>
		public float Middle
		{
			get{return middle;}
			set{middle = value;}
		}

		private float small;
		/// <summary>
		/// 小さいサイズ
		/// </summary>
		public float Small
		{
			get{return small;}
			set{small = value;}
		}

		/// <summary>
		/// フォントサイズステータス
		/// </summary>
		public enum FontSizeType
		{
			/// <summary>
			/// 大きい
			/// </summary>
			Large,
			/// <summary>
			/// 標準
			/// </summary>
			Middle,
			/// <summary>
			/// 小さい
			/// </summary>
			Small
		}

		private FontSizeType sizeType;
		/// <summary>
		/// フォントサイズステータス取得、設定
		/// </summary>
		public FontSizeType SizeType
		{
			get
			{
				return sizeType;
			}
			set
			{
				// The field is written only here, not when the user clicks a radio; checking a
				// radio below runs radio_CheckedChanged, which loads the preset into the numeric
				// box.
				sizeType = value;

				switch(sizeType)
				{
					case FontSizeType.Large:
						largeRadio.Checked = true;
						break;
					case FontSizeType.Middle:
						middleRadio.Checked = true;
						break;
					case FontSizeType.Small:
						smallRadio.Checked = true;
						break;
				}
			}
		}

		private System.Windows.Forms.RadioButton largeRadio;
		private System.Windows.Forms.RadioButton middleRadio;
		private System.Windows.Forms.RadioButton smallRadio;
		private Cloud.SalonFactory.Client.Controls.Numeric3 numeric31;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// フォント
		/// </summary>
		/// <param name="baseFont"></param>
		/// <returns></returns>
		public Font GetFont(Font baseFont)
		{
			// Keeps the base font's family name and style but takes the size now shown in the
			// numeric box.
			return new Font(baseFont.FontFamily.Name, GetFontSize(), baseFont.Style);
		}

		/// <summary>
		/// フォントサイズ取得
		/// </summary>
		/// <returns></returns>
		public float GetFontSize()
		{
			return (float)numeric31.Value;
		}

		/// <summary>
		/// フォントサイズ
		/// </summary>
		/// <param name="size"></param>
		public void SetFontSize(float size)
		{
			// Exact float match, tried in Large, Middle, Small order, so equal presets resolve to
			// Large; a size such as 11 against presets 12, 10 and 8 leaves the radios untouched.
			if (large == size)
			{
				largeRadio.Checked = true;
			}
			else if (middle == size)
			{
				middleRadio.Checked = true;
			}
			else if (small == size)
			{
				smallRadio.Checked = true;
			}

			// Applied unconditionally, so a size matching no preset still reaches the numeric box.
			numeric31.Value = (decimal)size;
		}

		/// <summary>
		/// フォントサイズ
		/// </summary>
		/// <param name="type"></param>
		public void SetFontSize(FontSizeType type)
		{
			switch(type)
			{
				case FontSizeType.Large:
					// Goes through the float overload so the matching radio is checked as well as
					// the value set.
					this.SetFontSize(this.large);
					break;
				case FontSizeType.Middle:
					this.SetFontSize(this.middle);
					break;
				case FontSizeType.Small:
					this.SetFontSize(this.small);
					break;
				default:
					// Reached only by an enum value outside the three named members, such as a
					// cast integer; nothing changes.
					return;
			}
		}

		public FontSizeRadiControl()
		{
			// この呼び出しはデザイナで必要です。
			InitializeComponent();

			numeric31.ButtonVisible = true;

		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード 
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.largeRadio = new System.Windows.Forms.RadioButton();
			this.middleRadio = new System.Windows.Forms.RadioButton();
			this.smallRadio = new System.Windows.Forms.RadioButton();
			this.numeric31 = new Cloud.SalonFactory.Client.Controls.Numeric3();
			this.SuspendLayout();
			// 
			// largeRadio
			// 
			this.largeRadio.AutoSize = true;
			this.largeRadio.Location = new System.Drawing.Point(0, 1);
			this.largeRadio.Name = "largeRadio";
			this.largeRadio.Size = new System.Drawing.Size(54, 16);
			this.largeRadio.TabIndex = 0;
			this.largeRadio.TabStop = true;
			this.largeRadio.Text = "大きい";
			this.largeRadio.UseVisualStyleBackColor = true;
			this.largeRadio.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
			// 
			// middleRadio
			// 
			this.middleRadio.AutoSize = true;
			this.middleRadio.Location = new System.Drawing.Point(52, 1);
			this.middleRadio.Name = "middleRadio";
			this.middleRadio.Size = new System.Drawing.Size(47, 16);
			this.middleRadio.TabIndex = 1;
			this.middleRadio.TabStop = true;
			this.middleRadio.Text = "標準";
			this.middleRadio.UseVisualStyleBackColor = true;
			this.middleRadio.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
			// 
			// smallRadio
			// 
			this.smallRadio.AutoSize = true;
			this.smallRadio.Location = new System.Drawing.Point(98, 1);
			this.smallRadio.Name = "smallRadio";
			this.smallRadio.Size = new System.Drawing.Size(53, 16);
			this.smallRadio.TabIndex = 2;
			this.smallRadio.TabStop = true;
			this.smallRadio.Text = "小さい";
			this.smallRadio.UseVisualStyleBackColor = true;
			this.smallRadio.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
			// 
			// numeric31
			// 
			this.numeric31.ButtonVisible = true;
			this.numeric31.DecimalPlaces = 0;
			this.numeric31.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numeric31.Location = new System.Drawing.Point(152, 0);
			this.numeric31.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.numeric31.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numeric31.Name = "numeric31";
			this.numeric31.Size = new System.Drawing.Size(64, 20);
			this.numeric31.TabIndex = 3;
			this.numeric31.Text = "numeric31";
			this.numeric31.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.numeric31.ValueChanged += new System.EventHandler(this.numeric31_ValueChanged);
			this.numeric31.Validated += new System.EventHandler(this.numeric31_Validated);
			// 
			// FontSizeRadiControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.numeric31);
			this.Controls.Add(this.smallRadio);
			this.Controls.Add(this.middleRadio);
			this.Controls.Add(this.largeRadio);
			this.Name = "FontSizeRadiControl";
			this.Size = new System.Drawing.Size(218, 20);
			this.SizeChanged += new System.EventHandler(this.FontSizeRadiControl_SizeChanged);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private void FontSizeRadiControl_SizeChanged(object sender, System.EventArgs e)
		{

		}

		#endregion

		/// <summary>
		/// Shared by all three radios and fires on both the radio losing and the radio gaining the
		/// check; it reads whichever radio is checked now.
		/// </summary>
		private void radio_CheckedChanged(object sender, System.EventArgs e)
		{
			// Largeを選択状態にしたとき
			if(largeRadio.Checked)
			{
				this.numeric31.Value = (decimal)this.large;
			}
			// Middleが選択状態にしたとき
			else if(middleRadio.Checked)
			{
				this.numeric31.Value = (decimal)this.middle;
			}
			// Smallを選択状態にしたとき
			else if(smallRadio.Checked)
			{
				this.numeric31.Value = (decimal)this.small;
			}
			else
			{
				// With no radio checked the box falls back to 1, the designer's Minimum.
				numeric31.Value = 1;
			}
		}

		private void numeric31_Validated(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Forwards the inner box's change so subscribers see this control as the sender.
		/// </summary>
		private void numeric31_ValueChanged(object sender, System.EventArgs e)
		{
			if(this.ValueChanged != null)
				this.ValueChanged(this, System.EventArgs.Empty);
		}
	}
}
