/*
 * Shows a cash-in or cash-out detail dialog with date, time, staff member, amount and reason
 * fields, laid out by InitializeComponent. The constructor stores the detail mode and direction
 * and then calls Initialize. Initialize uses the direction to set the title and field labels, and
 * uses the mode to choose which menu buttons DesignCommonNameDetailForm adds. The valueChanged
 * flag is shared by control_ValueChanged and Clear. The first change after a clear re-enables the
 * New or InputClear button, and Clear disables InputClear and resets the flag so the next change
 * does the same again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Main.Properties;

namespace Cloud.SalonFactory.Main.Slips
{
    /// <summary>
    /// 入出金詳細
    /// </summary>
    public class RegisterInOutDetailForm : SalonFactoryDetailFormBase
    {
        public enum RegisterInOutMode
        {
            /// <summary>入金</summary>
            In = 0,
            /// <summary>出金</summary>
            Out = 1
        }

        private System.ComponentModel.IContainer components;
        private DefaultMenu defaultMenu;
        private Frame frame1;
        private System.Windows.Forms.Label label1;
        private EmployeeCodeControl receptionEmployeeControl;
        private System.Windows.Forms.Label inOutMoneyLabel;
        private System.Windows.Forms.Label inOutTimeLabel;
        private Date date1;
        private TimeHMControl timeHMControl1;
        private System.Windows.Forms.Label inOutDateLabel;
        private Numeric inOutMoney;
        private LimitTextBox inOutLimitText;
        private System.Windows.Forms.Label label6;
        private MessageKindLabel messageKindLabel;
        private OptionTitle titleLabel;

        /// <summary>
        /// Direction chosen by the caller; it sets the "入金"/"出金" word used in the title and in all
        /// three field labels.
        /// </summary>
        private RegisterInOutMode inOutMode;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="inOutMode"></param>
        public RegisterInOutDetailForm(DetailMode mode, RegisterInOutMode inOutMode)
        {
            InitializeComponent();

            this.mode = mode;
            this.inOutMode = inOutMode;
            // The result starts as Cancel, so closing the dialog without a registration reports
            // Cancel to the caller.
            this.Result = DetailResult.Cancel;

            Initialize();
        }

        #region 初期化処理



        private void Initialize()
        {
            SuspendLayout();

            //ダイアログタイトル設定
            string word = (this.inOutMode == RegisterInOutMode.In ? "入金" : "出金");
            // The same text goes to both the window caption and the in-frame title label;
            // InitializeForm below also receives it.
            this.Text = GetTitle(word);
            titleLabel.Text = this.Text;

            //Initialize
            InitializeForm(this.Text);

            //レジ無し時は非表示
            titleLabel.IsAvailable = ResourceManager.Option.IsPosAvailable();

            //ダイアログデザイン
            DesignCommonNameDetailForm();

            //メッセージラベルクリア
            messageKindLabel.MessageTypeClear();

            //ラベル名設定
            this.inOutDateLabel.Text = word + "日";
            this.inOutTimeLabel.Text = word + "時間";
            this.inOutMoneyLabel.Text = word + "額";

            //値変更時のイベントを追加
            AddValueChangeEvents();

            // Layout stays suspended from the top of Initialize so the label and menu changes are
            // laid out in a single pass here.
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// フォームをデザインする
        /// </summary>
        private void DesignCommonNameDetailForm()
        {
            // Update mode gets New (disabled), Register, Delete and Update buttons; any other mode
            // gets a disabled InputClear button and SimpleRegister. control_ValueChanged later
            // enables whichever of New or InputClear was added.
            bool isUpdate = this.mode == DetailMode.Update;

            //メニューボタン設定
            if (isUpdate)
            {
                //新規追加
                this.defaultMenu.AddItem(DefaultMenu.MenuType.New);
                this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.New, false);

                //登録、削除
                this.defaultMenu.AddItem(DefaultMenu.MenuType.Register);
                this.defaultMenu.AddItem(DefaultMenu.MenuType.Delete);
                this.defaultMenu.AddItem(DefaultMenu.MenuType.Update);
            }
            else
            {
                //クリア
                this.defaultMenu.AddItem(DefaultMenu.MenuType.InputClear);
                this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.InputClear, false);

                //登録
                this.defaultMenu.AddItem(DefaultMenu.MenuType.SimpleRegister);
            }
        }

        /// <summary>
        /// 登録、削除ボタンの表示を切り替える
        /// </summary>
        /// <param name="enabled"></param>
        private void SetEnabled(bool enabled)
        {
            // Exactly one of Register and Delete is visible after each call: true shows Delete,
            // and false shows Register.
            if (enabled)
            {
                defaultMenu.SetMenuVisible(DefaultMenu.MenuType.Register, false);
                defaultMenu.SetMenuVisible(DefaultMenu.MenuType.Delete, true);
            }
            else
            {
                defaultMenu.SetMenuVisible(DefaultMenu.MenuType.Delete, false);
                defaultMenu.SetMenuVisible(DefaultMenu.MenuType.Register, true);
            }
        }

        /// <summary>
        /// ControlにValueChangeEventを追加
        /// </summary>
        private void AddValueChangeEvents()
        {
        }
        #endregion

        #region イベント

        /// <summary>
        /// 本体が変更された時に呼ばれる
        /// </summary>
        private void control_ValueChanged(object sender, EventArgs e)
        {
            // Runs its body only on the first change after a clear, so the message is cleared and
            // the button is enabled once rather than on every keystroke.
            if (!this.valueChanged)
            {
                messageKindLabel.MessageTypeClear();

                if (this.mode == DetailMode.Update)
                {
                    defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.New, true);
                }
                else
                {
                    defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.InputClear, true);
                }

                this.valueChanged = true;
            }
        }

        #region defaultMenu_MenuClick
        /// <summary>
        /// メニューボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void defaultMenu_MenuClick(object sender, MenuClickEventArgs e)  {

            // 閉じる
            if (e.Id == "CL")   { Close(); }
            // クリア
            else if (e.Id == "CR")   {　Clear(); }
            // 新規
            else if (e.Id == "DA") { }
            // 修正
            else if (e.Id == "AC") { }
            // 登録
            else if (e.Id == "UP") { }
            // 削除
            else if (e.Id == "DL") { }
            // 入金
            else if (e.Id == "IN") {
                // Shows the inserted message and then clears. Clear does not touch the message
                // label, so the message stays until control_ValueChanged clears it on the next
                // edit.
                messageKindLabel.SetMessageType(MessageType.Inserted);
                Clear();
            }
        }
        #endregion

        /// <summary>
        /// クリアボタンクリックイベント
        /// </summary>
        private void Clear()
        {
            // Clear ends with valueChanged false, so the next edit goes through
            // control_ValueChanged again and re-enables InputClear.
            this.valueChanged = true;
            defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.InputClear, false);
            this.valueChanged = false;
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it was created; base.Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label texts set here ("入金日" and so on) are defaults that Initialize overwrites with
        /// the word for the chosen direction. The amount's Minimum has the decimal sign bit set in
        /// its flags element, so the allowed range is -99999999 to 99999999 in steps of 1.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegisterInOutDetailForm));
            Cloud.SalonFactory.Common.Types.Time time1 = new Cloud.SalonFactory.Common.Types.Time();
            this.defaultMenu = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
            this.titleLabel = new Cloud.SalonFactory.Client.Controls.OptionTitle();
            this.messageKindLabel = new Cloud.SalonFactory.Client.Controls.MessageKindLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.receptionEmployeeControl = new Cloud.SalonFactory.Client.Controls.EmployeeCodeControl();
            this.inOutMoneyLabel = new System.Windows.Forms.Label();
            this.inOutTimeLabel = new System.Windows.Forms.Label();
            this.date1 = new Cloud.SalonFactory.Client.Controls.Date();
            this.timeHMControl1 = new Cloud.SalonFactory.Client.Controls.TimeHMControl();
            this.inOutDateLabel = new System.Windows.Forms.Label();
            this.inOutMoney = new Cloud.SalonFactory.Client.Controls.Numeric();
            this.inOutLimitText = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.titleLabel)).BeginInit();
            this.SuspendLayout();
            // 
            // defaultMenu
            // 
            this.defaultMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu.Name = "defaultMenu";
            this.defaultMenu.Size = new System.Drawing.Size(478, 80);
            this.defaultMenu.TabIndex = 0;
            this.defaultMenu.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu_MenuClick);
            // 
            // frame1
            // 
            this.frame1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.frame1.BackColor = System.Drawing.Color.White;
            this.frame1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame1.BackgroundImage")));
            this.frame1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame1.Controls.Add(this.label1);
            this.frame1.Controls.Add(this.receptionEmployeeControl);
            this.frame1.Controls.Add(this.inOutMoneyLabel);
            this.frame1.Controls.Add(this.inOutTimeLabel);
            this.frame1.Controls.Add(this.date1);
            this.frame1.Controls.Add(this.timeHMControl1);
            this.frame1.Controls.Add(this.inOutDateLabel);
            this.frame1.Controls.Add(this.inOutMoney);
            this.frame1.Controls.Add(this.inOutLimitText);
            this.frame1.Controls.Add(this.label6);
            this.frame1.Controls.Add(this.messageKindLabel);
            this.frame1.Controls.Add(this.titleLabel);
            this.frame1.Location = new System.Drawing.Point(12, 83);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(454, 266);
            this.frame1.TabIndex = 1;
            // 
            // titleLabel
            // 
            this.titleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.titleLabel.Location = new System.Drawing.Point(30, 22);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(279, 26);
            this.titleLabel.TabIndex = 24;
            this.titleLabel.TabStop = false;
            this.titleLabel.TitleImage = ((System.Drawing.Image)(Cloud.SalonFactory.Main.Properties.Resources.KankyoIcon));
            // 
            // messageKindLabel
            // 
            this.messageKindLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.messageKindLabel.AutoSize = true;
            this.messageKindLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.messageKindLabel.Location = new System.Drawing.Point(314, 30);
            this.messageKindLabel.Name = "messageKindLabel";
            this.messageKindLabel.Size = new System.Drawing.Size(105, 12);
            this.messageKindLabel.TabIndex = 0;
            this.messageKindLabel.Text = "messageKindLabel1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(42, 121);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 88;
            this.label1.Text = "担当者";
            // 
            // receptionEmployeeControl
            // 
            this.receptionEmployeeControl.Code = "";
            this.receptionEmployeeControl.Location = new System.Drawing.Point(124, 117);
            this.receptionEmployeeControl.Name = "receptionEmployeeControl";
            this.receptionEmployeeControl.Size = new System.Drawing.Size(205, 20);
            this.receptionEmployeeControl.TabIndex = 87;
            this.receptionEmployeeControl.Type = Cloud.SalonFactory.Client.Controls.EmployeeCodeControl.ListType.All;
            // 
            // inOutMoneyLabel
            // 
            this.inOutMoneyLabel.AutoSize = true;
            this.inOutMoneyLabel.Location = new System.Drawing.Point(42, 159);
            this.inOutMoneyLabel.Name = "inOutMoneyLabel";
            this.inOutMoneyLabel.Size = new System.Drawing.Size(41, 12);
            this.inOutMoneyLabel.TabIndex = 84;
            this.inOutMoneyLabel.Text = "入金額";
            // 
            // inOutTimeLabel
            // 
            this.inOutTimeLabel.AutoSize = true;
            this.inOutTimeLabel.Location = new System.Drawing.Point(42, 91);
            this.inOutTimeLabel.Name = "inOutTimeLabel";
            this.inOutTimeLabel.Size = new System.Drawing.Size(53, 12);
            this.inOutTimeLabel.TabIndex = 83;
            this.inOutTimeLabel.Text = "入金時間";
            // 
            // date1
            // 
            this.date1.Location = new System.Drawing.Point(124, 65);
            this.date1.Name = "date1";
            this.date1.Size = new System.Drawing.Size(218, 20);
            this.date1.TabIndex = 82;
            // 
            // timeHMControl1
            // 
            this.timeHMControl1.Hour = 19;
            this.timeHMControl1.Location = new System.Drawing.Point(124, 91);
            this.timeHMControl1.MinMinuteUnit = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.timeHMControl1.MinuteIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.timeHMControl1.Minutes = 20;
            this.timeHMControl1.Name = "timeHMControl1";
            this.timeHMControl1.Size = new System.Drawing.Size(104, 20);
            this.timeHMControl1.TabIndex = 81;
            time1.Hour = 19;
            time1.Minute = 20;
            this.timeHMControl1.Value = time1;
            this.timeHMControl1.ZeroReturn = false;
            // 
            // inOutDateLabel
            // 
            this.inOutDateLabel.AutoSize = true;
            this.inOutDateLabel.Location = new System.Drawing.Point(42, 65);
            this.inOutDateLabel.Name = "inOutDateLabel";
            this.inOutDateLabel.Size = new System.Drawing.Size(41, 12);
            this.inOutDateLabel.TabIndex = 75;
            this.inOutDateLabel.Text = "入金日";
            // 
            // inOutMoney
            // 
            this.inOutMoney.AllowEmpty = false;
            this.inOutMoney.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.inOutMoney.Location = new System.Drawing.Point(124, 159);
            this.inOutMoney.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.inOutMoney.Minimum = new decimal(new int[] {
            99999999,
            0,
            0,
            -2147483648});
            this.inOutMoney.MinUnit = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.inOutMoney.Name = "inOutMoney";
            this.inOutMoney.Size = new System.Drawing.Size(95, 20);
            this.inOutMoney.TabIndex = 76;
            this.inOutMoney.Text = "numeric1";
            this.inOutMoney.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // inOutLimitText
            // 
            this.inOutLimitText.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.inOutLimitText.LimitType = Cloud.SalonFactory.Client.Controls.LimitType.All;
            this.inOutLimitText.Location = new System.Drawing.Point(124, 194);
            this.inOutLimitText.MaxLength = 30;
            this.inOutLimitText.Name = "inOutLimitText";
            this.inOutLimitText.Size = new System.Drawing.Size(295, 19);
            this.inOutLimitText.TabIndex = 78;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(42, 194);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 77;
            this.label6.Text = "理由";
            // 
            // RegisterInOutDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(478, 359);
            this.Controls.Add(this.defaultMenu);
            this.Controls.Add(this.frame1);
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "CommonNameDetailForm";
            this.Text = "CommonNameDetailForm";
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.titleLabel)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
