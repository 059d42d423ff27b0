/*
 * Shows a value as a label with an edit button, and switches to a limit text box when the button
 * is clicked. Setting Text writes to both the label and the box, but reading Text returns the box,
 * so it reflects typing done in edit mode. A change to the label's text is copied into the box,
 * and every change to the box raises ValueChanged. This includes programmatic ones made through
 * Text, not only the user's typing.
 */
using System;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Sys;

// ReSharper disable LocalizableElement
namespace Cloud.SalonFactory.Main.Slips.Controls
{
    public class LabelEditControl : UserControl
    {
        public LabelEditControl()
        {
            // InitializeComponent sets the label to "label1" after hooking its TextChanged, so the
            // text box starts with that value too.
            InitializeComponent();
        }

        #region イベント定義

        /// <summary>
        /// 値変更時に発生するイベントです。
        /// </summary>
        public event EventHandler ValueChanged;

        #endregion

        /// <summary>
        /// TextBoxがテキスト変更時のイベントです。
        /// </summary>
        /// <param name="sender">Object型のイベント発生元。</param>
        /// <param name="e">EventArgs型のイベント情報。</param>
        private void label_TextChanged(object sender, EventArgs e)
        {
            // Labelの値をChange時に変更して初期表示を表示時に合わす。
            textBox.Text = label.Text;
        }

        /// <summary>
        /// 入力値の制限方法を取得/設定します。
        /// </summary>
        public LimitType LimitType
        {
            // LimitType, TextBoxWidth and TextBoxMaxLength pass straight through to the inner text
            // box, so they only affect edit mode.
            get { return textBox.LimitType; }
            set { textBox.LimitType = value; }
        }

        /// <summary>
        /// TextBoxの幅を取得/設定します。
        /// </summary>
        public int TextBoxWidth
        {
            get { return textBox.Width; }
            set { textBox.Width = value; }
        }

        /// <summary>
        /// TextBoxの許容文字数を取得/設定します。
        /// </summary>
        public int TextBoxMaxLength
        {
            get { return textBox.MaxLength; }
            set { textBox.MaxLength = value; }
        }

        /// <summary>
        /// 表示に値を設定します。
        /// </summary>
        public new string Text
        {
            // The getter reads the box, so after editing it returns the typed value while the
            // label still shows the old one.
            get { return textBox.Text; }
            set
            {
                // Setting the label first already copies the value into the box through
                // label_TextChanged. The second assignment keeps the two equal.
                label.Text = value;
                textBox.Text = value;
            }
        }

        /// <summary>
        /// ラベルのサイズを変えたときに変更ボタンを位置調整します。
        /// </summary>
        /// <param name="sender">イベント発生元をObject型で指定します。</param>
        /// <param name="e">イベント情報をEventArgs型で指定します。</param>
        private void label_SizeChanged(object sender, EventArgs e)
        {
            // 変更ボタンをラベルの最後尾に置く
            editButton.Left = label.Right + 5;
        }

        /// <summary>
        /// 変更ボタンをクリックして、TextBoxを有効にします。
        /// </summary>
        /// <param name="sender">イベント発生元をObject型で指定します。</param>
        /// <param name="e">イベント情報をEventArgs型で指定します。</param>
        private void editButton_Click(object sender, EventArgs e)
        {
            SetTextBoxVisible(true);
        }

        /// <summary>
        /// TextBoxの値が変更されるとValueChangedイベントを発生させます。
        /// </summary>
        /// <param name="sender">イベント発生元をObject型で指定します。</param>
        /// <param name="e">イベント情報をEventArgs型で指定します。</param>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            // Without subscribers nothing is raised. When raised, the sender is this control and
            // the args are EventArgs.Empty.
            if (ValueChanged != null)
            {
                ValueChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// ラベル項目の表示時には不可視、テキストボックスの表示時には可視にします。
        /// </summary>
        /// <param name="visible">Boolean型の真偽値を指定します。</param>
        public void SetTextBoxVisible(bool visible)
        {
            // ラベル項目のLabel表示にはVisible=falseを
            // テキストボックス表示にはVisible=trueをセットする。
            textBox.Visible = visible;
            // The label and the edit button are always shown opposite to the box. Calling with
            // false returns to the label view without copying typed text into the label.
            label.Visible = !visible;
            editButton.Visible = !visible;
        }

        #region クラス初期化

        /// <summary>
        /// デザイナサポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.label = new System.Windows.Forms.Label();
            this.editButton = new Cloud.SalonFactory.Client.Controls.ButtonSS();
            this.textBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.editButton)).BeginInit();
            this.SuspendLayout();
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Location = new System.Drawing.Point(5, 4);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(35, 12);
            this.label.TabIndex = 0;
            this.label.TextChanged += new System.EventHandler(this.label_TextChanged);
            this.label.Text = "label1";
            this.label.SizeChanged += new System.EventHandler(this.label_SizeChanged);
            // 
            // editButton
            // 
            this.editButton.Location = new System.Drawing.Point(46, 0);
            this.editButton.Name = "editButton";
            this.editButton.Size = new System.Drawing.Size(35, 20);
            this.editButton.TabIndex = 70;
            this.editButton.Text = "編集";
            this.editButton.Click += new System.EventHandler(this.editButton_Click);
            // 
            // textBox
            // 
            this.textBox.Location = new System.Drawing.Point(3, 1);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(100, 19);
            this.textBox.TabIndex = 71;
            this.textBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox.Visible = false;
            // 
            // LabelEditControl
            // 
            this.Controls.Add(this.editButton);
            this.Controls.Add(this.label);
            this.Controls.Add(this.textBox);
            this.Name = "LabelEditControl";
            this.Size = new System.Drawing.Size(197, 21);
            ((System.ComponentModel.ISupportInitialize)(this.editButton)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Designer-created child controls. The text box starts hidden and is placed over the
        /// label.
        /// </summary>
        private System.Windows.Forms.Label label;
        private Cloud.SalonFactory.Client.Controls.ButtonSS editButton;
        private Cloud.SalonFactory.Client.Controls.LimitTextBox textBox;

        #endregion
    }
}
