/*
 * Shows a small on-screen keypad dialog for entering a phone number split across three numeric
 * text boxes. The constructor fills the boxes from a Tel value and, when given a focus position
 * above zero, reorders their tab indexes so that box comes first. The digit, backspace and clear
 * buttons edit whichever text box is active, and the arrow buttons move focus between the boxes.
 * OK records which box had focus and closes with DialogResult.OK, Cancel closes with Cancel, and
 * losing activation also closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Cloud.SalonFactory.Client.Forms;
using Cloud.SalonFactory.Common.Sys;

namespace Cloud.SalonFactory.Client.Controls
{
    /// <summary>
    /// 電話番号入力フォーム
    /// </summary>
    public class TelForm : Form
    {
        #region フィールド定義        
        private System.ComponentModel.IContainer components;
        private Button backButton;
        private Button clearButton;
        private NumericButton n7Button;
        private NumericButton n8Button;
        private NumericButton n9Button;
        private NumericButton n6Button;
        private NumericButton n5Button;
        private NumericButton n4Button;
        private NumericButton n3Button;
        private NumericButton n2Button;
        private NumericButton n1Button;
        private NumericButton leftButton;
        private Button cancelButton;
        private ButtonB okeyButton;
        private Frame frame;
        private NumericButton rightButton;
        private Title title;
        private NumericButton n0Button;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private LimitTextBox tel3TextBox;
        private LimitTextBox tel2TextBox;
        private LimitTextBox tel1TextBox;
        /// <summary>
        /// Position of the box to focus: 1 to 3 for tel1 to tel3, and 0 for none. Set by the
        /// constructor and overwritten by OK.
        /// </summary>
        private int focus;

        #endregion

        #region プロパティ
        /// <summary>
        /// 電話番号
        /// </summary>
        public Common.Types.Tel Tel
        {
            get
            {
                // Builds a new Tel from the current box texts on every read, so it reflects any
                // edits made before the form closed.
                return new Common.Types.Tel(this.tel1TextBox.Text,
            this.tel2TextBox.Text, this.tel3TextBox.Text);
            }
        }

        // フォーカス
        public int Focusd
        {
            get { return this.focus; }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナーサポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TelForm));
            this.frame = new Cloud.SalonFactory.Client.Controls.Frame();
            this.tel3TextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.tel2TextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.tel1TextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.n8Button = new Cloud.SalonFactory.Client.Controls.NumericButton();
            this.n9Button = new Cloud.SalonFactory.Client.Controls.NumericButton();
            this.n5Button = new Cloud.SalonFactory.Client.Controls.NumericButton();
            this.n7Button = new Cloud.SalonFactory.Client.Controls.NumericButton();
            this.n6Button = new Cloud.SalonFactory.Client.Controls.NumericButton();
            this.n2Button = new Cloud.SalonFactory.Client.Controls.NumericButton();
            this.n4Button = new Cloud.SalonFactory.Client.Controls.NumericButton();
            this.rightButton = new Cloud.SalonFactory.Client.Controls.NumericButton();
            this.n1Button = new Cloud.SalonFactory.Client.Controls.NumericButton();
            this.title = new Cloud.SalonFactory.Client.Controls.Title();
            this.n3Button = new Cloud.SalonFactory.Client.Controls.NumericButton();
            this.n0Button = new Cloud.SalonFactory.Client.Controls.NumericButton();
            this.backButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.cancelButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.clearButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.okeyButton = new Cloud.SalonFactory.Client.Controls.ButtonB();
            this.leftButton = new Cloud.SalonFactory.Client.Controls.NumericButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.frame)).BeginInit();
            this.frame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.n8Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.n9Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.n5Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.n7Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.n6Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.n2Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.n4Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.n1Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.title)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.n3Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.n0Button)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clearButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okeyButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftButton)).BeginInit();
            this.SuspendLayout();
            // 
            // frame
            // 
            this.frame.BackColor = System.Drawing.Color.White;
            this.frame.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame.BackgroundImage")));
            this.frame.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame.Controls.Add(this.tel3TextBox);
            this.frame.Controls.Add(this.tel2TextBox);
            this.frame.Controls.Add(this.tel1TextBox);
            this.frame.Controls.Add(this.n8Button);
            this.frame.Controls.Add(this.n9Button);
            this.frame.Controls.Add(this.n5Button);
            this.frame.Controls.Add(this.n7Button);
            this.frame.Controls.Add(this.n6Button);
            this.frame.Controls.Add(this.n2Button);
            this.frame.Controls.Add(this.n4Button);
            this.frame.Controls.Add(this.rightButton);
            this.frame.Controls.Add(this.n1Button);
            this.frame.Controls.Add(this.title);
            this.frame.Controls.Add(this.n3Button);
            this.frame.Controls.Add(this.n0Button);
            this.frame.Controls.Add(this.backButton);
            this.frame.Controls.Add(this.cancelButton);
            this.frame.Controls.Add(this.clearButton);
            this.frame.Controls.Add(this.okeyButton);
            this.frame.Controls.Add(this.leftButton);
            this.frame.Controls.Add(this.label2);
            this.frame.Controls.Add(this.label1);
            this.frame.Location = new System.Drawing.Point(10, 10);
            this.frame.Name = "frame";
            this.frame.Size = new System.Drawing.Size(226, 356);
            this.frame.TabIndex = 0;
            // 
            // tel3TextBox
            // 
            this.tel3TextBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F);
            this.tel3TextBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tel3TextBox.LimitType = Cloud.SalonFactory.Client.Controls.LimitType.NumberOnly;
            this.tel3TextBox.Location = new System.Drawing.Point(152, 48);
            this.tel3TextBox.Margin = new System.Windows.Forms.Padding(5, 5, 5, 10);
            this.tel3TextBox.MaxLength = 5;
            this.tel3TextBox.Name = "tel3TextBox";
            this.tel3TextBox.Size = new System.Drawing.Size(52, 23);
            this.tel3TextBox.TabIndex = 4;
            // 
            // tel2TextBox
            // 
            this.tel2TextBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F);
            this.tel2TextBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tel2TextBox.LimitType = Cloud.SalonFactory.Client.Controls.LimitType.NumberOnly;
            this.tel2TextBox.Location = new System.Drawing.Point(86, 48);
            this.tel2TextBox.Margin = new System.Windows.Forms.Padding(5, 5, 5, 10);
            this.tel2TextBox.MaxLength = 5;
            this.tel2TextBox.Name = "tel2TextBox";
            this.tel2TextBox.Size = new System.Drawing.Size(52, 23);
            this.tel2TextBox.TabIndex = 2;
            // 
            // tel1TextBox
            // 
            this.tel1TextBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F);
            this.tel1TextBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tel1TextBox.LimitType = Cloud.SalonFactory.Client.Controls.LimitType.NumberOnly;
            this.tel1TextBox.Location = new System.Drawing.Point(20, 48);
            this.tel1TextBox.Margin = new System.Windows.Forms.Padding(5, 5, 5, 10);
            this.tel1TextBox.MaxLength = 5;
            this.tel1TextBox.Name = "tel1TextBox";
            this.tel1TextBox.Size = new System.Drawing.Size(52, 23);
            this.tel1TextBox.TabIndex = 0;
            // 
            // n8Button
            // 
            this.n8Button.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.n8Button.Location = new System.Drawing.Point(88, 192);
            this.n8Button.Margin = new System.Windows.Forms.Padding(5);
            this.n8Button.Name = "n8Button";
            this.n8Button.Size = new System.Drawing.Size(48, 30);
            this.n8Button.TabIndex = 4;
            this.n8Button.TabStop = false;
            this.n8Button.Text = "8";
            // 
            // n9Button
            // 
            this.n9Button.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.n9Button.Location = new System.Drawing.Point(142, 192);
            this.n9Button.Margin = new System.Windows.Forms.Padding(5);
            this.n9Button.Name = "n9Button";
            this.n9Button.Size = new System.Drawing.Size(48, 30);
            this.n9Button.TabIndex = 5;
            this.n9Button.TabStop = false;
            this.n9Button.Text = "9";
            // 
            // n5Button
            // 
            this.n5Button.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.n5Button.Location = new System.Drawing.Point(88, 156);
            this.n5Button.Margin = new System.Windows.Forms.Padding(5);
            this.n5Button.Name = "n5Button";
            this.n5Button.Size = new System.Drawing.Size(48, 30);
            this.n5Button.TabIndex = 7;
            this.n5Button.TabStop = false;
            this.n5Button.Text = "5";
            // 
            // n7Button
            // 
            this.n7Button.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.n7Button.Location = new System.Drawing.Point(34, 192);
            this.n7Button.Margin = new System.Windows.Forms.Padding(5);
            this.n7Button.Name = "n7Button";
            this.n7Button.Size = new System.Drawing.Size(48, 30);
            this.n7Button.TabIndex = 3;
            this.n7Button.TabStop = false;
            this.n7Button.Text = "7";
            // 
            // n6Button
            // 
            this.n6Button.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.n6Button.Location = new System.Drawing.Point(142, 156);
            this.n6Button.Margin = new System.Windows.Forms.Padding(5);
            this.n6Button.Name = "n6Button";
            this.n6Button.Size = new System.Drawing.Size(48, 30);
            this.n6Button.TabIndex = 8;
            this.n6Button.TabStop = false;
            this.n6Button.Text = "6";
            // 
            // n2Button
            // 
            this.n2Button.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.n2Button.Location = new System.Drawing.Point(88, 120);
            this.n2Button.Margin = new System.Windows.Forms.Padding(5);
            this.n2Button.Name = "n2Button";
            this.n2Button.Size = new System.Drawing.Size(48, 30);
            this.n2Button.TabIndex = 10;
            this.n2Button.TabStop = false;
            this.n2Button.Text = "2";
            // 
            // n4Button
            // 
            this.n4Button.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.n4Button.Location = new System.Drawing.Point(34, 156);
            this.n4Button.Margin = new System.Windows.Forms.Padding(5);
            this.n4Button.Name = "n4Button";
            this.n4Button.Size = new System.Drawing.Size(48, 30);
            this.n4Button.TabIndex = 6;
            this.n4Button.TabStop = false;
            this.n4Button.Text = "4";
            // 
            // rightButton
            // 
            this.rightButton.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rightButton.Location = new System.Drawing.Point(142, 228);
            this.rightButton.Margin = new System.Windows.Forms.Padding(5);
            this.rightButton.Name = "rightButton";
            this.rightButton.Size = new System.Drawing.Size(48, 30);
            this.rightButton.TabIndex = 19;
            this.rightButton.TabStop = false;
            this.rightButton.Text = "-";
            // 
            // n1Button
            // 
            this.n1Button.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.n1Button.Location = new System.Drawing.Point(34, 120);
            this.n1Button.Margin = new System.Windows.Forms.Padding(5);
            this.n1Button.Name = "n1Button";
            this.n1Button.Size = new System.Drawing.Size(48, 30);
            this.n1Button.TabIndex = 9;
            this.n1Button.TabStop = false;
            this.n1Button.Text = "1";
            // 
            // title
            // 
            this.title.Location = new System.Drawing.Point(20, 20);
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(157, 20);
            this.title.TabIndex = 0;
            this.title.TabStop = false;
            this.title.Text = "番号入力";
            this.title.TitleImage = global::Cloud.SalonFactory.Client.Properties.Resources.Tel;
            // 
            // n3Button
            // 
            this.n3Button.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.n3Button.Location = new System.Drawing.Point(142, 120);
            this.n3Button.Margin = new System.Windows.Forms.Padding(5);
            this.n3Button.Name = "n3Button";
            this.n3Button.Size = new System.Drawing.Size(48, 30);
            this.n3Button.TabIndex = 11;
            this.n3Button.TabStop = false;
            this.n3Button.Text = "3";
            // 
            // n0Button
            // 
            this.n0Button.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.n0Button.Location = new System.Drawing.Point(88, 228);
            this.n0Button.Margin = new System.Windows.Forms.Padding(5);
            this.n0Button.Name = "n0Button";
            this.n0Button.Size = new System.Drawing.Size(48, 30);
            this.n0Button.TabIndex = 18;
            this.n0Button.TabStop = false;
            this.n0Button.Text = "0";
            // 
            // backButton
            // 
            this.backButton.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.backButton.ForeImage = null;
            this.backButton.Location = new System.Drawing.Point(34, 81);
            this.backButton.Margin = new System.Windows.Forms.Padding(5);
            this.backButton.Name = "backButton";
            this.backButton.Size = new System.Drawing.Size(73, 32);
            this.backButton.TabIndex = 1;
            this.backButton.TabStop = false;
            this.backButton.Text = "←BS";
            this.backButton.Click += new System.EventHandler(this.backButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.ForeImage = null;
            this.cancelButton.Location = new System.Drawing.Point(124, 265);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(5, 10, 5, 5);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(66, 32);
            this.cancelButton.TabIndex = 16;
            this.cancelButton.TabStop = false;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // clearButton
            // 
            this.clearButton.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clearButton.ForeImage = null;
            this.clearButton.Location = new System.Drawing.Point(118, 81);
            this.clearButton.Margin = new System.Windows.Forms.Padding(5);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new System.Drawing.Size(73, 32);
            this.clearButton.TabIndex = 2;
            this.clearButton.TabStop = false;
            this.clearButton.Text = "クリア";
            this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // okeyButton
            // 
            this.okeyButton.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.okeyButton.Location = new System.Drawing.Point(34, 265);
            this.okeyButton.Margin = new System.Windows.Forms.Padding(5, 10, 5, 5);
            this.okeyButton.Name = "okeyButton";
            this.okeyButton.Size = new System.Drawing.Size(80, 67);
            this.okeyButton.TabIndex = 15;
            this.okeyButton.TabStop = false;
            this.okeyButton.Text = "OK";
            this.okeyButton.Click += new System.EventHandler(this.okeyButton_Click);
            // 
            // leftButton
            // 
            this.leftButton.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.leftButton.Location = new System.Drawing.Point(34, 228);
            this.leftButton.Margin = new System.Windows.Forms.Padding(5);
            this.leftButton.Name = "leftButton";
            this.leftButton.Size = new System.Drawing.Size(48, 30);
            this.leftButton.TabIndex = 12;
            this.leftButton.TabStop = false;
            this.leftButton.Text = "<";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(140, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "-";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(74, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "-";
            // 
            // TelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(247, 379);
            this.Controls.Add(this.frame);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "TelForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "番号入力";
            ((System.ComponentModel.ISupportInitialize)(this.frame)).EndInit();
            this.frame.ResumeLayout(false);
            this.frame.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.n8Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.n9Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.n5Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.n7Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.n6Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.n2Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.n4Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.n1Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.title)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.n3Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.n0Button)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clearButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okeyButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftButton)).EndInit();
            this.ResumeLayout(false);

        }

        #region コンストラクタ
        /// <summary>
        /// 電話番号入力フォーム
        /// </summary>
        /// <param name="value">電話番号</param>
        /// <param name="focus">フォーカス位置</param>
        public TelForm(Common.Types.Tel value, int focus)
        {
            // Stored before InitializeComponent, which sets the tab indexes that the block below
            // may override.
            this.focus = focus;
            this.ForeColor = Common.Sys.SalonFactoryCommon.FORE_COLOR;
            // Creates every control, so it must run before the handlers are attached and the texts
            // are assigned below.
            this.InitializeComponent();
            // カーソルをポインターに変更する
            FormUtil.PointCursor(this);

            this.n1Button.Click += NumberButtonClick;
            this.n2Button.Click += NumberButtonClick;
            this.n3Button.Click += NumberButtonClick;
            this.n4Button.Click += NumberButtonClick;
            this.n5Button.Click += NumberButtonClick;
            this.n6Button.Click += NumberButtonClick;
            this.n7Button.Click += NumberButtonClick;
            this.n8Button.Click += NumberButtonClick;
            this.n9Button.Click += NumberButtonClick;
            this.n0Button.Click += NumberButtonClick;

            this.leftButton.Click += leftButtonClick;
            this.rightButton.Click += rightButtonClick;
            
            this.tel1TextBox.Text = value.Tel1;
            this.tel2TextBox.Text = value.Tel2;
            this.tel3TextBox.Text = value.Tel3;
            if (focus > 0)
            {
            // Rotates the tab order so the box at the focus position gets index 0. For example,
            // focus=2 gives tel1 (4-2)%3=2, tel2 (5-2)%3=0 and tel3 (6-2)%3=1. focus=1 gives 0,1,2
            // and focus=3 gives 1,2,0.
            this.tel1TextBox.TabIndex = (4 - focus) % 3;
            this.tel2TextBox.TabIndex = (5 - focus) % 3;
            this.tel3TextBox.TabIndex = (6 - focus) % 3;
            }
        }
        #endregion

        /// <summary>
        /// フォームを非アクティブにした時の処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            // Any click outside the dialog closes it without setting DialogResult here.
            Close();
        }

        #region イベント
        /// <summary>
        /// ボタンが押された時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumberButtonClick(object sender, EventArgs e)
        {
            // Edits go to whichever text box is the form's active control, at its caret.
            System.Windows.Forms.TextBox control = this.ActiveControl as System.Windows.Forms.TextBox;
            // MaxLength limits only typing, not Text assignment, so this check keeps each box at 5
            // characters. When a box is already full, a digit does nothing, even over a selection.
            if (control.Text.Length < 5)
            {
            int start = control.SelectionStart;
            // The digit comes from the clicked button's own Text, "0" to "9".
            string str = ((System.Windows.Forms.Control)(sender)).Text;

            // 選択範囲あり
            int selectLength = control.SelectionLength;

            if (selectLength > 0)
            {
                // A selection is replaced. For "0312" with "31" selected at start 1, pressing 5
                // gives "02" and then "052".
                control.Text = control.Text.Remove(start, selectLength);
            }

            control.Text = control.Text.Insert(start, str);
            // Assigning Text resets the caret, so it is placed just after the inserted digit.
            control.SelectionStart = start + 1;
            control.Refresh();
            }
        }

        /// <summary>
        /// ←ボタンが押された時の処理
        /// 前の欄へフォーカスを移動する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void leftButtonClick(object sender, EventArgs e)
        {
            // Only tel2 to tel1 and tel3 to tel2 are handled; from tel1 the focus stays put.
            if (tel2TextBox.Focused)
            {
                tel1TextBox.Focus();
            }
            else if (tel3TextBox.Focused)
            {
                tel2TextBox.Focus();
            }

        }

        /// <summary>
        /// →ボタンが押された時の処理
        /// 次の欄へフォーカスを移動する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rightButtonClick(object sender, EventArgs e)
        {
            // Only tel1 to tel2 and tel2 to tel3 are handled; from tel3 the focus stays put.
            if (tel1TextBox.Focused)
            {
                tel2TextBox.Focus();
            }
            else if (tel2TextBox.Focused)
            {
                tel3TextBox.Focus();
            }
        }

        /// <summary>
        /// キャンセルボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        private void backButton_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.TextBox control = this.ActiveControl as System.Windows.Forms.TextBox;

            // 選択範囲あり
            int selectLength = control.SelectionLength;
            int start = control.SelectionStart;
            // With a selection, only the selected text is removed and the caret stays at its
            // start.
            if (selectLength > 0)
            {
                control.Text = control.Text.Remove(start, selectLength);
                control.SelectionStart = start;
                control.Refresh();
                return;
            }

            // At the start of the box nothing is deleted. For "0312" with the caret at 2, the
            // result is "012" with the caret at 1.
            if (start > 0)
            {
                control.Text = control.Text.Remove(start - 1, 1);
                control.SelectionStart = start - 1;
                control.Refresh();
            }

        }

        private void clearButton_Click(object sender, EventArgs e)
        {
            // Empties all three parts and returns focus to the first box.
            tel1TextBox.Text = "";
            tel2TextBox.Text = "";
            tel3TextBox.Text = "";
            tel1TextBox.Focus();
        }

        // OKボタン
        private void okeyButton_Click(object sender, EventArgs e)
        {
            // フォーカスを取得します。
            if (tel1TextBox.Focused)
            {
                // Uses the same 1 to 3 numbering as the constructor's focus argument, and Focusd
                // exposes it after the dialog closes.
                focus = 1;
            }
            else if (tel2TextBox.Focused)
            {
                focus = 2;
            }
            else if (tel3TextBox.Focused)
            {
                focus = 3;
            }
            else
            {
                focus = 0;
            }
            // DialogResult is set before Close so the caller sees OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
