/*
 * Runs a modal dialog for editing a katakana string, seeded by the constructor and read back
 * through Kana after the dialog closes. Clicks on the two katakana palettes insert the palette's
 * current Text at the caret through SetText. BS and Clear edit the same text box in place. OK and
 * Cancel only set DialogResult and close, so the caller decides whether to keep Kana.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Client.Forms;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// カナ入力用のFormです。
	/// </summary>
	public class KanaForm : Form
	{
		private IContainer components;
		private Frame frame1;
		private LimitTextBox kanaTextBox;
		private Button okeyButton;
		private Button clearButton;
		private Button cancelButton;
		private Button backSpaceButton;
		private Katakana1			katakana1;
		private Title title1;
		private Katakana2			katakana2;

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

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent(){
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KanaForm));
			this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
			this.katakana2 = new Cloud.SalonFactory.Client.Controls.Katakana2();
			this.title1 = new Cloud.SalonFactory.Client.Controls.Title();
			this.kanaTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
			this.okeyButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.clearButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.cancelButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.backSpaceButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.katakana1 = new Cloud.SalonFactory.Client.Controls.Katakana1();
			((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
			this.frame1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.katakana2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.okeyButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.clearButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.backSpaceButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.katakana1)).BeginInit();
			this.SuspendLayout();
			// 
			// frame1
			// 
			this.frame1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.frame1.BackColor = System.Drawing.Color.White;
			this.frame1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame1.BackgroundImage")));
			this.frame1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.frame1.Controls.Add(this.katakana2);
			this.frame1.Controls.Add(this.title1);
			this.frame1.Controls.Add(this.kanaTextBox);
			this.frame1.Controls.Add(this.okeyButton);
			this.frame1.Controls.Add(this.clearButton);
			this.frame1.Controls.Add(this.cancelButton);
			this.frame1.Controls.Add(this.backSpaceButton);
			this.frame1.Controls.Add(this.katakana1);
			this.frame1.Location = new System.Drawing.Point(12, 12);
			this.frame1.Name = "frame1";
			this.frame1.Size = new System.Drawing.Size(473, 276);
			this.frame1.TabIndex = 0;
			// 
			// katakana2
			// 
			this.katakana2.Location = new System.Drawing.Point(286, 90);
			this.katakana2.Name = "katakana2";
			this.katakana2.Size = new System.Drawing.Size(168, 120);
			this.katakana2.TabIndex = 12;
			this.katakana2.TabStop = false;
			this.katakana2.Click += new System.EventHandler(this.katakana2_Click);
			// 
			// title1
			// 
			this.title1.Location = new System.Drawing.Point(30, 23);
			this.title1.Name = "title1";
			this.title1.Size = new System.Drawing.Size(131, 20);
			this.title1.TabIndex = 11;
			this.title1.TabStop = false;
			this.title1.Text = "カナ入力";
			this.title1.TitleImage = Cloud.SalonFactory.Client.Properties.Resources.Kana;
			// 
			// kanaTextBox
			// 
			this.kanaTextBox.ImeMode = System.Windows.Forms.ImeMode.Katakana;
			this.kanaTextBox.LimitType = Cloud.SalonFactory.Client.Controls.LimitType.KatakanaOnly;
			this.kanaTextBox.Location = new System.Drawing.Point(30, 56);
			this.kanaTextBox.Name = "kanaTextBox";
			this.kanaTextBox.Size = new System.Drawing.Size(217, 19);
			this.kanaTextBox.TabIndex = 0;
			// 
			// okeyButton
			// 
			this.okeyButton.ForeImage = null;
			this.okeyButton.Location = new System.Drawing.Point(270, 220);
			this.okeyButton.Name = "okeyButton";
			this.okeyButton.Size = new System.Drawing.Size(80, 32);
			this.okeyButton.TabIndex = 9;
			this.okeyButton.TabStop = false;
			this.okeyButton.Text = "OK";
			this.okeyButton.Click += new System.EventHandler(this.okeyButton_Click);
			// 
			// clearButton
			// 
			this.clearButton.ForeImage = null;
			this.clearButton.Location = new System.Drawing.Point(366, 49);
			this.clearButton.Name = "clearButton";
			this.clearButton.Size = new System.Drawing.Size(80, 32);
			this.clearButton.TabIndex = 8;
			this.clearButton.TabStop = false;
			this.clearButton.Text = "クリア";
			this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.ForeImage = null;
			this.cancelButton.Location = new System.Drawing.Point(366, 220);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(80, 32);
			this.cancelButton.TabIndex = 7;
			this.cancelButton.TabStop = false;
			this.cancelButton.Text = "キャンセル";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// backSpaceButton
			// 
			this.backSpaceButton.ForeImage = null;
			this.backSpaceButton.Location = new System.Drawing.Point(270, 49);
			this.backSpaceButton.Name = "backSpaceButton";
			this.backSpaceButton.Size = new System.Drawing.Size(80, 32);
			this.backSpaceButton.TabIndex = 6;
			this.backSpaceButton.TabStop = false;
			this.backSpaceButton.Text = "←BS";
			this.backSpaceButton.Click += new System.EventHandler(this.backSpaceButton_Click);
			// 
			// katakana1
			// 
			this.katakana1.Location = new System.Drawing.Point(30, 90);
			this.katakana1.Name = "katakana1";
			this.katakana1.Size = new System.Drawing.Size(240, 120);
			this.katakana1.TabIndex = 5;
			this.katakana1.TabStop = false;
			this.katakana1.Click += new System.EventHandler(this.katakana1_Click);
			// 
			// KanaForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(497, 300);
			this.Controls.Add(this.frame1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "KanaForm";
			this.Text = "カナ入力";
			((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
			this.frame1.ResumeLayout(false);
			this.frame1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.katakana2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.okeyButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.clearButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.backSpaceButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.katakana1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The passed value becomes the starting text, so the dialog opens on the caller's current
		/// reading.
		/// </summary>
		public KanaForm(string value)
		{
			InitializeComponent();
			this.ForeColor = SalonFactoryCommon.FORE_COLOR;

			FormUtil.PointCursor(this);

			kanaTextBox.Text = value;
		}

		/// <summary>
		/// Reads and writes the text box directly, so the value reflects every edit made before the
		/// dialog closed.
		/// </summary>
		public string Kana
		{
			get
			{
				return kanaTextBox.Text ;
			}
			set
			{
				kanaTextBox.Text = value ;
			}
		}

		/// <summary>
		/// A selection is deleted as a whole; otherwise the one character before the caret is
		/// removed. For example, "アイウ" with the caret at 2 becomes "アウ" with the caret at 1. With
		/// the caret at 0 and no selection nothing changes.
		/// </summary>
		private void backSpaceButton_Click(object sender, System.EventArgs e)
		{
			int selLen = kanaTextBox.SelectionLength ;
			int selPos = kanaTextBox.SelectionStart ;

			if( selLen > 0 ) {
				string str = kanaTextBox.Text ;
				kanaTextBox.Text = str.Remove(selPos, selLen) ;
				kanaTextBox.SelectionStart = selPos ;
				kanaTextBox.Refresh() ;
			} else {
				if( selPos > 0 ) {
					string str = kanaTextBox.Text ;
					kanaTextBox.Text = str.Remove(selPos-1, 1) ;
					kanaTextBox.SelectionStart = selPos-1 ;
					kanaTextBox.Refresh() ;
				}
			}
		}

		private void clearButton_Click(object sender, System.EventArgs e)
		{
			kanaTextBox.Text = "" ;
			kanaTextBox.Refresh() ;
		}

		private void okeyButton_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK ;
			Close() ;
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel ;
			Close() ;
		}

		/// <summary>
		/// The palette's Text is taken as the character to insert; an empty Text is ignored by
		/// SetText.
		/// </summary>
		private void katakana1_Click(object sender, System.EventArgs e)
		{
			SetText(this.katakana1.Text) ;
		}

		private void katakana2_Click(object sender, System.EventArgs e)
		{
			SetText(this.katakana2.Text) ;
		}

		/// <summary>
		/// 入力テキストの挿入、キャレット位置の決定を行う
		/// </summary>
		private void SetText(string newText)
		{
			// An empty string would leave the text unchanged but still move the caret, so it is
			// skipped.
			if (newText != "") {
				int selLen = this.kanaTextBox.SelectionLength;
				int selPos = this.kanaTextBox.SelectionStart;

				// The selection is removed first so the insertion lands where the selection began,
				// replacing it. For example, "アイ" with the caret at 1 and "ウ" clicked gives "アウイ"
				// with the caret at 2.
				if (selLen > 0) {
					string str = kanaTextBox.Text ;
					kanaTextBox.Text = str.Remove(selPos, selLen) ;
				}

				// カーソルの位置に新しい文字列を挿入
				this.kanaTextBox.Text = this.kanaTextBox.Text.Insert(selPos, newText);

				// キャレット位置を文字数+1する
				this.kanaTextBox.SelectionStart = selPos + 1;

				// テキストボックスを再表示
				this.kanaTextBox.Refresh();
			}
		}
	}
}
