/*
 * Shows a modal replacement for MessageBox with a picture, a message and one or two buttons. The
 * static Show methods build the RTF message and pick the icon, then show the dialog and return its
 * result. The constructor puts the RTF into a read-only RichTextBox and copies its plain text into
 * a hidden auto-sizing WordWrapLabel. The label's Layout handler then sizes and centres the
 * RichTextBox to match the wrapped label. Yes returns DialogResult.Yes and No returns
 * DialogResult.No. Information and warning forms hide Yes, so they can only return No.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Util;

namespace Cloud.SalonFactory.Client.Controls {
	/// <summary>
	/// MessageBoxの代替としてのFormです。
	/// </summary>
	public class MessageForm : Form {
		#region メンバ宣言

		/// <summary>エラーメッセージ用デフォルト色</summary>
		private static  Color	defaultColor = SalonFactoryCommon.FORE_COLOR_RED;
		/// <summary>エラーメッセージ用デフォルトフォント</summary>
		private static  Font	defaultFont  = new Font("MS UI Gothic", 9, FontStyle.Bold, GraphicsUnit.Point, 128);

		private IContainer components;
		protected Frame frame;
		protected PictureBox pictureBox;
		protected Button noButton;
		protected Button yesButton;
		protected Panel panel;
		protected WordWrapLabel wordWrapLabel;
		protected RichTextBox richTextBox;
		/// <summary>
		/// Focus target kept outside the visible area, so the read-only message box never shows a
		/// caret.
		/// </summary>
		protected TextBox dummyText;
		#endregion

		#region コンストラクタ

		private MessageForm(string rtfMessage, MessageBoxIcon icon) {
			InitializeComponent();
			// Moving the box to twice the form's width puts it out of view while it stays
			// focusable.
			this.dummyText.Left = this.Width * 2;

			// 表示メッセージ決定
			this.richTextBox.Rtf = rtfMessage;
			// WordWrapLabelへのメッセージのセットはフォントありき
			this.wordWrapLabel.Font = MessageForm.defaultFont;
			// The font must be set before the text, because the auto-sized label measures the text
			// with it. Its 220x115 MaximumSize makes the text wrap.
			this.wordWrapLabel.Text = this.richTextBox.Text;

			// 引数のアイコン情報によるROBO画像／タイトル／ボタンの設定
			if (icon == MessageBoxIcon.Question) {
				this.Text = "確認";
				this.SetQuestionROBO();
				this.yesButton.Text = "はい";
				this.yesButton.EndInit();
				this.noButton.Text  = "いいえ";
				this.noButton.EndInit();
			} else if (icon == MessageBoxIcon.Warning) {
				this.Text = "警告";
				this.SetWarningROBO();
				this.yesButton.Visible = false;
				this.noButton.Text  = "ＯＫ";
				this.noButton.EndInit();
			} else {
				this.Text = "情報";
				this.SetInfoROBO();
				this.yesButton.Visible = false;
				this.noButton.Text  = "ＯＫ";
				this.noButton.EndInit();
			}
		}
		protected void SetQuestionROBO() {
			this.pictureBox.Image = Cloud.SalonFactory.Client.Properties.Resources.QuestionROBO;
		}
		protected void SetWarningROBO() {
			this.pictureBox.Image = Cloud.SalonFactory.Client.Properties.Resources.WarningROBO;
		}
		protected void SetInfoROBO() {
			this.pictureBox.Image = Cloud.SalonFactory.Client.Properties.Resources.InfoROBO;
		}

		public MessageForm() {
			InitializeComponent();

			// メッセージの表示位置を調整
			this.wordWrapLabel.Layout += new LayoutEventHandler(wordWrapLabel_Layout);
		}
		#endregion

		#region メッセージの表示

		/// <summary>ROBO君＋メッセージ＋OKボタンの情報表示用画面を出す</summary>
		/// <param name="message">表示メッセージ</param>
		/// <returns>常にDialogResult.No</returns>
		public static DialogResult ShowInfo(string message) {
			// The plain message is converted to red bold RTF before display; the Rtf variants
			// below pass their argument through unchanged.
			MessageForm f = new MessageForm(GetDefaultRtfMessage(message), MessageBoxIcon.Information);
			return f.ShowDialog();
		}
		/// <summary>ROBO君＋メッセージ＋OKボタンの警告用画面を出す</summary>
		/// <param name="message">表示メッセージ</param>
		/// <returns>常にDialogResult.No</returns>
		public static DialogResult ShowWarning(string message) {
			MessageForm f = new MessageForm(GetDefaultRtfMessage(message), MessageBoxIcon.Warning);
			return f.ShowDialog();
		}
		/// <summary>ROBO君＋メッセージ＋はい／いいえボタンの確認用画面を出す</summary>
		/// <param name="message">表示メッセージ</param>
		/// <returns>DialogResult.Yes／DialogResult.No</returns>
		public static DialogResult ShowQuestion(string message) {
			MessageForm f = new MessageForm(GetDefaultRtfMessage(message), MessageBoxIcon.Question);
			return f.ShowDialog();
		}
		/// <summary>エラーメッセージをデフォルト色・フォントにしたRTFにする</summary>
		/// <param name="message">表示メッセージ</param>
		/// <returns>RTFメッセージ</returns>
		protected static string GetDefaultRtfMessage(string message) {
			// Converts the plain text to RTF first, then applies the colour, then the font to the
			// result.
			return RtfUtil.RichFont(RtfUtil.RichColor(RtfUtil.ToRtf(message), MessageForm.defaultColor), MessageForm.defaultFont);
		}

		/// <summary>ROBO君＋メッセージ＋OKボタンの情報表示用画面を出す</summary>
		/// <param name="rtfMessage">表示メッセージのRTF版</param>
		/// <returns>常にDialogResult.No</returns>
		public static DialogResult ShowInfoRtf(string rtfMessage) {
			MessageForm f = new MessageForm(rtfMessage, MessageBoxIcon.Information);
			return f.ShowDialog();
		}
		/// <summary>ROBO君＋メッセージ＋OKボタンの警告用画面を出す</summary>
		/// <param name="rtfMessage">表示メッセージのRTF版</param>
		/// <returns>常にDialogResult.No</returns>
		public static DialogResult ShowWarningRtf(string rtfMessage) {
			MessageForm f = new MessageForm(rtfMessage, MessageBoxIcon.Warning);
			return f.ShowDialog();
		}
		/// <summary>ROBO君＋メッセージ＋はい／いいえボタンの確認用画面を出す</summary>
		/// <param name="rtfMessage">表示メッセージのRTF版</param>
		/// <returns>DialogResult.Yes／DialogResult.No</returns>
		public static DialogResult ShowQuestionRtf(string rtfMessage) {
			MessageForm f = new MessageForm(rtfMessage, MessageBoxIcon.Question);
			return f.ShowDialog();
		}

		/// <summary>
		/// okButtonをクリックしたときの操作
		/// </summary>
		private void okButton_Click(object sender, EventArgs e) {
			DialogResult = DialogResult.Yes;
			Close();
		}
		/// <summary>
		/// cancelButtonをクリックしたときの操作
		/// </summary>
		private void cancelButton_Click(object sender, EventArgs e) {
			DialogResult = DialogResult.No;
			Close();
		}
		private void wordWrapLabel_Layout(object sender, LayoutEventArgs e) {
			// The label is hidden and only used to measure. The box takes the label's width and
			// 1.35 times its height, then is centred in the panel. For example, a 200x40 label in
			// the 230x150 panel gives a 200x54 box at Left 15 and Top 48.
			this.richTextBox.Size = new Size(this.wordWrapLabel.Width, (int)((double)this.wordWrapLabel.Height * 1.35));
			this.richTextBox.Left = (this.panel.Width - this.richTextBox.Width) / 2;
			this.richTextBox.Top  = (this.panel.Height - this.richTextBox.Height) / 2;
		}
		/// <summary>
		/// Any focus reaching the message box is handed to the off-screen text box.
		/// </summary>
		private void richTextBox_Enter(object sender, EventArgs e) {
			this.dummyText.Focus();
		}

		#endregion

		#region Windows フォーム デザイナで生成されたコード
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		protected void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageForm));
			this.frame = new Frame();
			this.dummyText = new System.Windows.Forms.TextBox();
			this.panel = new System.Windows.Forms.Panel();
			this.wordWrapLabel = new Cloud.SalonFactory.Client.Controls.WordWrapLabel();
			this.richTextBox = new System.Windows.Forms.RichTextBox();
			this.noButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.yesButton = new Cloud.SalonFactory.Client.Controls.Button();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.frame)).BeginInit();
			this.frame.SuspendLayout();
			this.panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.noButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.yesButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// frame
			// 
			this.frame.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.frame.BackColor = System.Drawing.Color.White;
			this.frame.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame.BackgroundImage")));
			this.frame.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.frame.Controls.Add(this.dummyText);
			this.frame.Controls.Add(this.panel);
			this.frame.Controls.Add(this.noButton);
			this.frame.Controls.Add(this.yesButton);
			this.frame.Controls.Add(this.pictureBox);
			this.frame.Location = new System.Drawing.Point(9, 10);
			this.frame.Name = "frame";
			this.frame.Size = new System.Drawing.Size(386, 238);
			this.frame.TabIndex = 0;
			// 
			// dummyText
			// 
			this.dummyText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.dummyText.Location = new System.Drawing.Point(24, 192);
			this.dummyText.Name = "dummyText";
			this.dummyText.Size = new System.Drawing.Size(100, 19);
			this.dummyText.TabIndex = 0;
			// 
			// panel
			// 
			this.panel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.panel.Controls.Add(this.wordWrapLabel);
			this.panel.Controls.Add(this.richTextBox);
			this.panel.Location = new System.Drawing.Point(132, 21);
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(230, 150);
			this.panel.TabIndex = 4;
			// 
			// wordWrapLabel
			// 
			this.wordWrapLabel.AutoEllipsis = true;
			this.wordWrapLabel.AutoSize = true;
			this.wordWrapLabel.BackColorProperty = System.Drawing.SystemColors.Window;
			this.wordWrapLabel.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Default;
			this.wordWrapLabel.ForeColorProperty = System.Drawing.SystemColors.ControlText;
			this.wordWrapLabel.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Default;
			this.wordWrapLabel.Location = new System.Drawing.Point(41, 15);
			this.wordWrapLabel.MaximumSize = new System.Drawing.Size(220, 115);
			this.wordWrapLabel.Name = "wordWrapLabel";
			this.wordWrapLabel.Size = new System.Drawing.Size(0, 12);
			this.wordWrapLabel.TabIndex = 6;
			this.wordWrapLabel.Visible = false;
			this.wordWrapLabel.WordWrap = true;
			this.wordWrapLabel.Layout += new System.Windows.Forms.LayoutEventHandler(this.wordWrapLabel_Layout);
			// 
			// richTextBox
			// 
			this.richTextBox.BackColor = System.Drawing.Color.White;
			this.richTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBox.Location = new System.Drawing.Point(33, 56);
			this.richTextBox.MaximumSize = new System.Drawing.Size(230, 150);
			this.richTextBox.Name = "richTextBox";
			this.richTextBox.ReadOnly = true;
			this.richTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
			this.richTextBox.Size = new System.Drawing.Size(57, 19);
			this.richTextBox.TabIndex = 3;
			this.richTextBox.Text = "";
			this.richTextBox.Enter += new System.EventHandler(this.richTextBox_Enter);
			// 
			// noButton
			// 
			this.noButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.noButton.ForeImage = null;
			this.noButton.Location = new System.Drawing.Point(275, 179);
			this.noButton.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
			this.noButton.Name = "noButton";
			this.noButton.Size = new System.Drawing.Size(80, 32);
			this.noButton.TabIndex = 3;
			this.noButton.TabStop = false;
			this.noButton.Text = "いいえ";
			this.noButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// yesButton
			// 
			this.yesButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.yesButton.ForeImage = null;
			this.yesButton.Location = new System.Drawing.Point(191, 179);
			this.yesButton.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
			this.yesButton.Name = "yesButton";
			this.yesButton.Size = new System.Drawing.Size(80, 32);
			this.yesButton.TabIndex = 2;
			this.yesButton.TabStop = false;
			this.yesButton.Text = "はい";
			this.yesButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// pictureBox
			// 
			this.pictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.pictureBox.Location = new System.Drawing.Point(24, 65);
			this.pictureBox.Margin = new System.Windows.Forms.Padding(30);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(108, 124);
			this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox.TabIndex = 0;
			this.pictureBox.TabStop = false;
			// 
			// MessageForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(404, 256);
			this.ControlBox = false;
			this.Controls.Add(this.frame);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.Name = "MessageForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "確認";
			((System.ComponentModel.ISupportInitialize)(this.frame)).EndInit();
			this.frame.ResumeLayout(false);
			this.frame.PerformLayout();
			this.panel.ResumeLayout(false);
			this.panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.noButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.yesButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
