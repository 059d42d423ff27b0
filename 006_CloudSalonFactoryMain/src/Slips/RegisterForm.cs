/*
 * Runs the cash-register (checkout) screen that settles one sales slip. It takes a slip, its
 * charges and an optional reservation from the sales screen. On load it fills the labels from the
 * slip. The keypad builds the deposit amount, and ChangeValue recomputes the change and which keys
 * are enabled on every value change. Enter runs Function, which may record a drawer history, open
 * the drawer, print a receipt, and then insert or update the slip through SlipDao. The Receipt and
 * ReReceipt keys print again and bump counters. A pole display, when connected, shows the total,
 * the deposit and change, and is cleared on close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;

using log4net;
using Cloud.Commons;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Main.Slips.Controls;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Main.Options;

namespace Cloud.SalonFactory.Main.Slips
{
    /// <summary>
    /// レジ会計画面
    /// </summary>
    public class RegisterForm : SalonFactoryDetailFormBase
    {
        /// <summary>ログオブジェクト</summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Designer container; Dispose releases it together with the components it holds.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private RegisterControl registerControl1;
	    private OptionTitle title1;
        private Frame frame1;
	    private DefaultMenu defaultMenu1;
        private LayoutLabel messageLabel;
        private Panel registerPanel;
        /// <summary>
        /// Editable cash-part field, hidden until the edit button is pressed; Initialize sets its
        /// Maximum from the slip before assigning its Value.
        /// </summary>
        private Numeric cashNumeric;
        private ButtonSS cashEditButton;
        private Line line1;
        /// <summary>
        /// Read-only display of the cash part, shown in place of cashNumeric until editing starts.
        /// </summary>
        private NumericLabel cashPriceLabel;
        private Label label1;
        private Panel panel1;
        private Label label5;
        /// <summary>
        /// Deposit amount built digit by digit by the keypad; its ValueChanged drives ChangeValue.
        /// </summary>
        private NumericLabel inputPriceLabel;
        private Label label2;
        private Label label3;
        private NumericLabel totalPriceLabel;
        private NumericLabel changePriceLabel;
        private MessageKindLabel messageKindLabel;
        /// <summary>
        /// Hidden until Function saves the sale successfully, then shown in red to prompt the user
        /// to check the change.
        /// </summary>
        private LayoutLabel changeConfirmLabel;
        /// <summary>インターナル機能使用履歴の登録</summary>
        private InternalFuncUseHistoryDao funcUseHistoryDao = InternalFuncUseHistoryDao.Create();
        /// <summary>売上の登録更新に使用したダオ</summary>
        SlipDao dao = SlipDao.Create();
        /// <summary>来店日を保持するフィールド</summary>
        private DateTime originInDate = SalonFactoryCommon.NULL_DATE;
        /// <summary>遷移前の伝票情報</summary>
        private Slip slip;
        /// <summary>遷移前の明細情報</summary>
        private IList<SlipCharge> chargeList;
        /// <summary>予約情報</summary>
        private Reserve reserve;
        /// <summary>お客様登録・更新フラグ</summary>
        private bool customerInsert;
        /// <summary>予約情報のお客様情報とシステムの顧客情報との同期の有無</summary>
        private bool syncCustomerInfo;
        /// <summary>遷移前のオーダー数</summary>
        private int originMenuCount;
        /// <summary>遷移前の料金間数</summary>
        private int originChargeCount;
        /// <summary>請求額変更兼締アリの場合、真になる</summary>
        private bool changePrice;
        /// <summary>更新＆修正の場合、真になる</summary>
        private bool isUpdate;
        /// <summary>レシート定型文ダオ</summary>
        private ReceiptTemplateDao receiptTemplateDao;

        /// <summary>
        /// リソースの破棄
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合はtrue、アンマネージリソースのみ破棄する場合は、false</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not from a finalizer, and only
            // if the designer created a container.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Base disposal runs in both cases so the form's own handles are released.
            base.Dispose(disposing);
        }
        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(RegisterForm));
            this.registerControl1 = new RegisterControl();
            this.title1 = new Cloud.SalonFactory.Client.Controls.OptionTitle();
            this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
            this.messageKindLabel = new Cloud.SalonFactory.Client.Controls.MessageKindLabel();
            this.messageLabel = new Cloud.SalonFactory.Client.Controls.LayoutLabel();
            this.registerPanel = new System.Windows.Forms.Panel();
            this.changeConfirmLabel = new Cloud.SalonFactory.Client.Controls.LayoutLabel();
            this.cashNumeric = new Cloud.SalonFactory.Client.Controls.Numeric();
            this.cashEditButton = new Cloud.SalonFactory.Client.Controls.ButtonSS();
            this.line1 = new Cloud.SalonFactory.Client.Controls.Line();
            this.cashPriceLabel = new Cloud.SalonFactory.Main.Slips.Controls.NumericLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.inputPriceLabel = new Cloud.SalonFactory.Main.Slips.Controls.NumericLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.totalPriceLabel = new Cloud.SalonFactory.Main.Slips.Controls.NumericLabel();
            this.changePriceLabel = new Cloud.SalonFactory.Main.Slips.Controls.NumericLabel();
            this.defaultMenu1 = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            ((System.ComponentModel.ISupportInitialize)(this.registerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            this.registerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cashEditButton)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // registerControl1
            // 
            this.registerControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.registerControl1.EnableEnter = true;
            this.registerControl1.EnableNumbers = true;
            this.registerControl1.EnableReceipt = true;
            this.registerControl1.EnableReReceipt = true;
            this.registerControl1.Location = new System.Drawing.Point(0, 159);
            this.registerControl1.Name = "registerControl1";
            this.registerControl1.Size = new System.Drawing.Size(243, 232);
            this.registerControl1.TabIndex = 7;
            this.registerControl1.TabStop = false;
            this.registerControl1.RegisterClick += new Cloud.SalonFactory.Main.Slips.Controls.RegisterClickEventHandler(this.registerControl1_RegisterClick);
            // 
            // title1
            // 
            this.title1.IsAvailable = false;
            this.title1.Location = new System.Drawing.Point(36, 32);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(111, 20);
            this.title1.TabIndex = 8;
            this.title1.TabStop = false;
            this.title1.Text = "レジ会計";
            this.title1.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.RegisterIcon;
            // 
            // frame1
            // 
            this.frame1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.frame1.BackColor = System.Drawing.Color.White;
            this.frame1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame1.BackgroundImage")));
            this.frame1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame1.Controls.Add(this.messageKindLabel);
            this.frame1.Controls.Add(this.messageLabel);
            this.frame1.Controls.Add(this.registerPanel);
            this.frame1.Controls.Add(this.title1);
            this.frame1.Location = new System.Drawing.Point(12, 88);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(318, 535);
            this.frame1.TabIndex = 1;
            // 
            // messageKindLabel
            // 
            this.messageKindLabel.AutoSize = true;
            this.messageKindLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.messageKindLabel.Location = new System.Drawing.Point(153, 36);
            this.messageKindLabel.Name = "messageKindLabel";
            this.messageKindLabel.Size = new System.Drawing.Size(105, 12);
            this.messageKindLabel.TabIndex = 0;
            this.messageKindLabel.Text = "messageKindLabel1";
            // 
            // messageLabel
            // 
            this.messageLabel.BackColor = System.Drawing.Color.White;
            this.messageLabel.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.None;
            this.messageLabel.EmptyTextHeight = 23;
            this.messageLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.messageLabel.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Default;
            this.messageLabel.Location = new System.Drawing.Point(37, 60);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(78, 12);
            this.messageLabel.Space = 3;
            this.messageLabel.TabIndex = 1;
            this.messageLabel.Text = "メッセージラベル";
            // 
            // registerPanel
            // 
            this.registerPanel.Controls.Add(this.changeConfirmLabel);
            this.registerPanel.Controls.Add(this.cashNumeric);
            this.registerPanel.Controls.Add(this.cashEditButton);
            this.registerPanel.Controls.Add(this.registerControl1);
            this.registerPanel.Controls.Add(this.line1);
            this.registerPanel.Controls.Add(this.cashPriceLabel);
            this.registerPanel.Controls.Add(this.label1);
            this.registerPanel.Controls.Add(this.panel1);
            this.registerPanel.Controls.Add(this.label2);
            this.registerPanel.Controls.Add(this.label3);
            this.registerPanel.Controls.Add(this.totalPriceLabel);
            this.registerPanel.Controls.Add(this.changePriceLabel);
            this.registerPanel.Location = new System.Drawing.Point(36, 108);
            this.registerPanel.Name = "registerPanel";
            this.registerPanel.Size = new System.Drawing.Size(244, 391);
            this.registerPanel.TabIndex = 2;
            // 
            // changeConfirmLabel
            // 
            this.changeConfirmLabel.BackColor = System.Drawing.Color.White;
            this.changeConfirmLabel.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.None;
            this.changeConfirmLabel.EmptyTextHeight = 23;
            this.changeConfirmLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.changeConfirmLabel.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Default;
            this.changeConfirmLabel.Location = new System.Drawing.Point(7, 124);
            this.changeConfirmLabel.Name = "changeConfirmLabel";
            this.changeConfirmLabel.Size = new System.Drawing.Size(164, 28);
            this.changeConfirmLabel.Space = 4;
            this.changeConfirmLabel.TabIndex = 10;
            this.changeConfirmLabel.Text = "お釣りをご確認後\n「閉じる」ボタンをクリックしてください";
            this.changeConfirmLabel.Visible = false;
            // 
            // cashNumeric
            // 
            this.cashNumeric.AllowEmpty = false;
            this.cashNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.cashNumeric.Location = new System.Drawing.Point(125, 32);
            this.cashNumeric.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.cashNumeric.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cashNumeric.MinUnit = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.cashNumeric.Name = "cashNumeric";
            this.cashNumeric.Size = new System.Drawing.Size(118, 20);
            this.cashNumeric.TabIndex = 4;
            this.cashNumeric.Text = "numeric1";
            this.cashNumeric.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cashNumeric.Visible = false;
            // 
            // cashEditButton
            // 
            this.cashEditButton.Location = new System.Drawing.Point(192, 31);
            this.cashEditButton.Name = "cashEditButton";
            this.cashEditButton.Size = new System.Drawing.Size(40, 20);
            this.cashEditButton.TabIndex = 6;
            this.cashEditButton.Text = "編集";
            this.cashEditButton.Click += new System.EventHandler(this.cashEditButton_Click);
            // 
            // line1
            // 
            this.line1.Location = new System.Drawing.Point(0, 20);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(243, 1);
            this.line1.TabIndex = 2;
            this.line1.Text = "line1";
            // 
            // cashPriceLabel
            // 
            this.cashPriceLabel.BackColor = System.Drawing.Color.Transparent;
            this.cashPriceLabel.BackColorProperty = System.Drawing.SystemColors.Window;
            this.cashPriceLabel.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Control;
            this.cashPriceLabel.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cashPriceLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.cashPriceLabel.ForeColorProperty = System.Drawing.SystemColors.ControlText;
            this.cashPriceLabel.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Default;
            this.cashPriceLabel.Location = new System.Drawing.Point(95, 31);
            this.cashPriceLabel.Max = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.cashPriceLabel.Name = "cashPriceLabel";
            this.cashPriceLabel.Size = new System.Drawing.Size(89, 16);
            this.cashPriceLabel.TabIndex = 5;
            this.cashPriceLabel.Text = "\\0";
            this.cashPriceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cashPriceLabel.TextType = Cloud.SalonFactory.Main.Slips.Controls.TextType.Currency;
            this.cashPriceLabel.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "請求額";
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::Cloud.SalonFactory.Main.Properties.Resources.RegisterFrame;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.inputPriceLabel);
            this.panel1.Location = new System.Drawing.Point(0, 60);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(243, 41);
            this.panel1.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(11, 14);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 14);
            this.label5.TabIndex = 0;
            this.label5.Text = "預り金";
            // 
            // inputPriceLabel
            // 
            this.inputPriceLabel.BackColor = System.Drawing.Color.Transparent;
            this.inputPriceLabel.BackColorProperty = System.Drawing.SystemColors.Window;
            this.inputPriceLabel.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Control;
            this.inputPriceLabel.Font = new System.Drawing.Font("MS UI Gothic", 15F);
            this.inputPriceLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.inputPriceLabel.ForeColorProperty = System.Drawing.SystemColors.ControlText;
            this.inputPriceLabel.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Default;
            this.inputPriceLabel.Location = new System.Drawing.Point(64, 5);
            this.inputPriceLabel.Max = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.inputPriceLabel.Name = "inputPriceLabel";
            this.inputPriceLabel.Size = new System.Drawing.Size(176, 31);
            this.inputPriceLabel.TabIndex = 1;
            this.inputPriceLabel.Text = "0";
            this.inputPriceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.inputPriceLabel.TextType = Cloud.SalonFactory.Main.Slips.Controls.TextType.Currency;
            this.inputPriceLabel.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(7, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "うち現金";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 106);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = "お釣り";
            // 
            // totalPriceLabel
            // 
            this.totalPriceLabel.BackColor = System.Drawing.Color.Transparent;
            this.totalPriceLabel.BackColorProperty = System.Drawing.SystemColors.Window;
            this.totalPriceLabel.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Control;
            this.totalPriceLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.totalPriceLabel.ForeColorProperty = System.Drawing.SystemColors.ControlText;
            this.totalPriceLabel.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Default;
            this.totalPriceLabel.Location = new System.Drawing.Point(120, 4);
            this.totalPriceLabel.Max = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.totalPriceLabel.Name = "totalPriceLabel";
            this.totalPriceLabel.Size = new System.Drawing.Size(112, 12);
            this.totalPriceLabel.TabIndex = 1;
            this.totalPriceLabel.Text = "\\0";
            this.totalPriceLabel.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.totalPriceLabel.TextType = Cloud.SalonFactory.Main.Slips.Controls.TextType.Currency;
            this.totalPriceLabel.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // changePriceLabel
            // 
            this.changePriceLabel.BackColor = System.Drawing.Color.Transparent;
            this.changePriceLabel.BackColorProperty = System.Drawing.SystemColors.Window;
            this.changePriceLabel.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.Control;
            this.changePriceLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
            this.changePriceLabel.ForeColorProperty = System.Drawing.SystemColors.ControlText;
            this.changePriceLabel.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.Default;
            this.changePriceLabel.Location = new System.Drawing.Point(122, 108);
            this.changePriceLabel.Max = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.changePriceLabel.Name = "changePriceLabel";
            this.changePriceLabel.Size = new System.Drawing.Size(110, 10);
            this.changePriceLabel.TabIndex = 9;
            this.changePriceLabel.Text = "\\0";
            this.changePriceLabel.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.changePriceLabel.TextType = Cloud.SalonFactory.Main.Slips.Controls.TextType.Currency;
            this.changePriceLabel.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // defaultMenu1
            // 
            this.defaultMenu1.ActiveControl = null;
            this.defaultMenu1.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu1.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu1.Name = "defaultMenu1";
            this.defaultMenu1.Size = new System.Drawing.Size(342, 80);
            this.defaultMenu1.TabIndex = 0;
            this.defaultMenu1.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu1_MenuClick);
            // 
            // RegisterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 633);
            this.Controls.Add(this.defaultMenu1);
            this.Controls.Add(this.frame1);
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "RegisterForm";
            this.Text = "RegisterForm";
            this.Load += new System.EventHandler(this.RegisterForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.registerControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            this.registerPanel.ResumeLayout(false);
            this.registerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cashEditButton)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// 売上登録画面からの連携用コンストラクタ
        /// </summary>
        /// <param name="isUpdate">更新ならtrue。登録ならfalse</param>
        /// <param name="slip">登録・更新する売上情報</param>
        /// <param name="chargeList">登録・更新する料金情報</param>
        /// <param name="originInDate">遷移前の来店日</param>
        /// <param name="customerInsert">お客様更新・登録フラグ</param>
        /// <param name="originMenuCount">遷移前のオーダー数</param>
        /// <param name="originChargeCount">遷移前の料金間数</param>
        /// <param name="changePrice">請求額変更兼締アリならtrue。そうでなければfalse。</param>
        /// <param name="reserve">予約情報</param>
        public RegisterForm(bool isUpdate, Slip slip, IList<SlipCharge> chargeList, DateTime originInDate, bool customerInsert, int originMenuCount, int originChargeCount, bool changePrice, Reserve reserve)
        {
            // Controls must exist before any field is used, because Initialize (run on Load) reads
            // these fields into the controls.
            InitializeComponent();
            // クラスメンバ変数に渡されたデータをセットして使用する物と
            // 一旦フィールドに保存して表示時に値をセットする物がある。
            // .NETの画面サイズ調整のためにコンポーネントを配置する前に値を
            // セットしないようにしている。
            mode = DetailMode.Update;
            // These values are only stored here; they reach the controls in Initialize and the
            // database in Function.
            this.slip = slip;
            this.chargeList = chargeList;
            this.originInDate = originInDate;
            this.originMenuCount = originMenuCount;
            this.originChargeCount = originChargeCount;
            this.changePrice = changePrice;
            this.reserve = reserve;
            this.customerInsert = customerInsert;
            // isUpdate only chooses wording: the deleted-record warning and whether success shows
            // as Updated or Inserted.
            this.isUpdate = isUpdate;
        }

        /// <summary>
        /// 売上登録画面からの連携用コンストラクタ
        /// </summary>
        /// <param name="slip">登録・更新する売上情報</param>
        /// <param name="chargeList">登録・更新する料金情報</param>
        /// <param name="customerInsert">お客様更新・登録フラグ</param>
        /// <param name="reserve">登録時に更新する予約情報</param>
        /// <param name="syncCustomerInfo">予約情報のお客様情報と顧客情報の同期を取る場合はtrue。</param>
        public RegisterForm(Slip slip, IList<SlipCharge> chargeList, bool customerInsert, Reserve reserve, bool syncCustomerInfo)
        {
            // Controls are created first, the same as in the other constructor.
            InitializeComponent();
            // クラスメンバ変数に渡されたデータをセットして使用する物と
            // 一旦フィールドに保存して表示時に値をセットする物がある。
            // .NETの画面サイズ調整のためにコンポーネントを配置する前に値を
            // セットしないようにしている。
            mode = DetailMode.NewOnce;
            // In NewOnce mode Function inserts the slip; when reserve is non-null it first checks
            // that the reservation still exists.
            this.slip = slip;
            this.chargeList = chargeList;
            this.reserve = reserve;
            // Passed through unchanged to SlipDao.Insert together with the reservation.
            this.syncCustomerInfo = syncCustomerInfo;
            this.customerInsert = customerInsert;
        }

        /// <summary>
        /// 伝票情報を取得、設定します。
        /// </summary>
        public Slip Slip
        {
            // Returns the same object that Function and the receipt keys update in place after a
            // successful save, so callers see the saved amounts and print counters.
            get { return slip; }
            // Replacing the slip after Load changes what later prints and saves use, but the
            // labels are not refreshed.
            set { slip = value; }
        }

        /// <summary>
        /// フォームロード時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RegisterForm_Load(object sender, EventArgs e)
        {
            // 初期化処理
            this.Initialize();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void Initialize()
        {
            // Runs from Load, after both constructors have stored their data, so every field read
            // below is already set.
            this.Text = "レジ会計";
            // The title shows whether the POS option is available; it is refreshed again after the
            // lock form is shown.
            title1.IsAvailable = ResourceManager.Option.IsPosAvailable();

            // テンキーの「Enter」ボタンを不活性にする
            registerControl1.EnableEnter = false;

            // When the charged amount changed, a red warning is shown and the panel and form are
            // pushed down to make room for it.
            if (changePrice)
            {
                messageLabel.Text = "請求額に変更がありました。" + Environment.NewLine +
                                    "「うち現金」「預かり金額」に誤りがないか" + Environment.NewLine +
                                    "確認してください。";
                // 「うち現金」が入力不可能な金額の場合は
                // 警告メッセージを追加する。
                if (slip.PayCash > slip.Price)
                {
                    // Extra line for a stored cash part that exceeds the price, e.g. PayCash 6000
                    // with Price 5000.
                    messageLabel.Text += Environment.NewLine + "※「うち現金」が「請求額」を超えています。";
                }
                messageLabel.ForeColorType = ColorLabel.ForeColorTypes.Red;
                // Puts the panel 5 pixels under the message, whose height grows with the number of
                // lines.
                registerPanel.Top = messageLabel.Bottom + 5;
                // 619 is the form height without a message; the message height plus the 5-pixel
                // gap is added, so a 48-pixel message gives 672.
                this.Height = 619 + messageLabel.Height + 5;
            }
            else
            {
                messageLabel.Visible = false;
                messageLabel.Text = "";
                // With no message, the panel moves up into the space the hidden message would have
                // taken.
                registerPanel.Top = messageLabel.Top;
                this.Height = 619;
            }

            totalPriceLabel.Value = slip.Price;
            // The maximum is the larger of cash part and price, so the next assignment stays in
            // range; e.g. Price 5000 and PayCash 6000 gives 6000.
            cashNumeric.Maximum = slip.PayCash > slip.Price ? slip.PayCash : slip.Price;
            // These assignments happen before SetEvent attaches the handlers, so loading the slip
            // does not run ChangeValue or set valueChanged.
            cashNumeric.Value = slip.PayCash;
            cashPriceLabel.Value = slip.PayCash;
            inputPriceLabel.Value = slip.ReceiptMoney;
            changePriceLabel.Value = slip.ChangeMoney;
            messageKindLabel.MessageTypeClear();
            saveSize = false;

            // 請求金額がマイナスの場合は、区分１、２のボタンを不活性に。
            if (totalPriceLabel.Value < 0)
            {
                // A negative amount (a refund) needs no deposit, so digits are disabled and Enter
                // can confirm at once.
                registerControl1.EnableNumbers = false;
                registerControl1.EnableEnter = true;
            }

            // イベント
            SetEvent();
            // レシートのダオ取得
            receiptTemplateDao = ReceiptTemplateDao.Create();

            //ポールポジである場合は計算結果を表示
            try
            {
                // The total is sent to the pole display only when a manager exists, the display is
                // connected and slip display is configured.
                if (ResourceManager.OPOSManager != null && ResourceManager.OPOSManager.IsLineDisplayConnect
                        && ResourceManager.ReceiptConfig.Receipt.SlipDisplay)
                {
                    ResourceManager.OPOSManager.DisplayTotalPrice(slip.Price);
                }
            }
            catch (Exception e)
            {
                // Display errors are only logged so the screen still opens.
                logger.Error(e);
            }

            // レシートボタンの可否
            bool enableReceipt = mode == DetailMode.Update &&
                                 ResourceManager.ReceiptConfig.Receipt.SlipPrint;
            // Receipt and reissue keys start enabled only for an existing slip (Update mode) with
            // slip printing configured; Function enables them after a new sale is saved.
            registerControl1.EnableReceipt = enableReceipt;
            registerControl1.EnableReReceipt = enableReceipt;
        }

        /// <summary>
        /// イベント設定
        /// </summary>
        private void SetEvent()
        {
            // Both the keypad-driven deposit and the edited cash part feed the same recalculation.
            inputPriceLabel.ValueChanged += new EventHandler(value_Changed);
            cashNumeric.ValueChanged += new EventHandler(value_Changed);
        }

        /// <summary>
        /// 値変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void value_Changed(object sender, EventArgs e)
        {
            ChangeValue();
        }

        /// <summary>
        /// 共通ボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void defaultMenu1_MenuClick(object sender, MenuClickEventArgs e)
        {
            // Only the close item is handled; other menu ids are ignored.
            if (e.Id == "CL")
            {
                this.Close();
            }
        }

        /// <summary>
        /// 現金編集ボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cashEditButton_Click(object sender, EventArgs e)
        {
            // Swaps the read-only label for the editable field at the same place; edits then raise
            // ChangeValue through the handler from SetEvent.
            cashEditButton.Visible = false;
            cashPriceLabel.Visible = false;
            cashNumeric.Visible = true;
        }

        /// <summary>
        /// レジキー押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void registerControl1_RegisterClick(object sender, RegisterClickEventArgs e)
        {
            // Digit keys shift the deposit left one place (or two or three for 00 and 000) and add
            // the digit; BS removes the last digit.
            switch (e.Button)
            {
                case RegisterClickEventArgs.REGISTER_BUTTON.BS:
                    // BSボタン処理
                    inputPriceLabel.Value = MathUtil.ToRoundDown((double)inputPriceLabel.Value / 10.0);
                    break;
                case RegisterClickEventArgs.REGISTER_BUTTON.Clear:
                    // clearボタン処理
                    inputPriceLabel.Value = 0;
                    break;
                case RegisterClickEventArgs.REGISTER_BUTTON.Enter:
                    // enterボタン処理
                    Function();
                    break;
                case RegisterClickEventArgs.REGISTER_BUTTON.No0:
                    // 0ボタン処理
                    inputPriceLabel.Value = inputPriceLabel.Value * 10;
                    break;
                case RegisterClickEventArgs.REGISTER_BUTTON.No00:
                    // 00ボタン処理
                    inputPriceLabel.Value = inputPriceLabel.Value * 100;
                    break;
                case RegisterClickEventArgs.REGISTER_BUTTON.No000:
                    // 000ボタン処理
                    inputPriceLabel.Value = inputPriceLabel.Value * 1000;
                    break;
                case RegisterClickEventArgs.REGISTER_BUTTON.No1:
                    // 1ボタン処理
                    inputPriceLabel.Value = inputPriceLabel.Value * 10 + 1;
                    break;
                case RegisterClickEventArgs.REGISTER_BUTTON.No2:
                    // 2ボタン処理
                    inputPriceLabel.Value = inputPriceLabel.Value * 10 + 2;
                    break;
                case RegisterClickEventArgs.REGISTER_BUTTON.No3:
                    // 3ボタン処理
                    inputPriceLabel.Value = inputPriceLabel.Value * 10 + 3;
                    break;
                case RegisterClickEventArgs.REGISTER_BUTTON.No4:
                    // 4ボタン処理
                    inputPriceLabel.Value = inputPriceLabel.Value * 10 + 4;
                    break;
                case RegisterClickEventArgs.REGISTER_BUTTON.No5:
                    // 5ボタン処理
                    inputPriceLabel.Value = inputPriceLabel.Value * 10 + 5;
                    break;
                case RegisterClickEventArgs.REGISTER_BUTTON.No6:
                    // 6ボタン処理
                    inputPriceLabel.Value = inputPriceLabel.Value * 10 + 6;
                    break;
                case RegisterClickEventArgs.REGISTER_BUTTON.No7:
                    // 7ボタン処理
                    inputPriceLabel.Value = inputPriceLabel.Value * 10 + 7;
                    break;
                case RegisterClickEventArgs.REGISTER_BUTTON.No8:
                    // 8ボタン処理
                    inputPriceLabel.Value = inputPriceLabel.Value * 10 + 8;
                    break;
                case RegisterClickEventArgs.REGISTER_BUTTON.No9:
                    // 9ボタン処理
                    inputPriceLabel.Value = inputPriceLabel.Value * 10 + 9;
                    break;
                case RegisterClickEventArgs.REGISTER_BUTTON.Receipt:
                // Both receipt keys share the same gate, print and counter-recording path; they
                // differ only in template kind and in which counter is incremented.
                case RegisterClickEventArgs.REGISTER_BUTTON.ReReceipt:
                    // Receiptボタン処理
                    // レジ外プリンタ無い場合はロックフォーム表示
                    if (!ResourceManager.Option.IsPosAvailable())
                    {
                        // The lock form is shown inside BeginInitialize/EndInitialize, and the
                        // finally makes sure EndInitialize runs even if the dialog throws.
                        this.BeginInitialize();
                        try
                        {
                            OptionLockForm lForm = new OptionLockForm("RAR");
                            lForm.ShowDialog();
                            title1.IsAvailable = ResourceManager.Option.IsPosAvailable();
                        }
                        finally
                        {
                            this.EndInitialize();
                        }

                        // Nothing prints when the POS option is unavailable, even if the lock form
                        // made it available; the key must be pressed again.
                        return;
                    }

                    // プリンタが使用できない場合
                    if (!IsPrinterUse())
                    {
                        // IsPrinterUse has already shown the warning, so this only stops.
                        return;
                    }


                    // レシートテンプレートの作成
                    ReceiptTemplate template;
                    // The Receipt key uses the Receipt template, and the reissue key uses the
                    // SlipReceipt template, which Function also uses at checkout.
                    if (e.Button == RegisterClickEventArgs.REGISTER_BUTTON.Receipt)
                    {
                        // 再発行以外
                        template = receiptTemplateDao.GetDefaultTemplate(ReceiptTemplateKind.Receipt);
                        // With no saved default, a new template is built with the shop's receipt
                        // width and its default wording.
                        if (template == null)
                        {
                            template = new ReceiptTemplate(ReceiptTemplateKind.Receipt);
                            template.ReceiptWSize = ResourceManager.Shop.ReceiptWSize;
                            template.InitializeWords();
                        }
                    }
                    else
                    {
                        // 再発行の場合
                        template = receiptTemplateDao.GetDefaultTemplate(ReceiptTemplateKind.SlipReceipt);
                        if (template == null)
                        {
                            template = new ReceiptTemplate(ReceiptTemplateKind.SlipReceipt);
                            template.ReceiptWSize = ResourceManager.Shop.ReceiptWSize;
                            template.InitializeWords();
                        }
                    }

                    // 明細の現金額、お釣りを設定して印刷
                    template.Slip = slip.Clone();

                    // プリンターの印刷
                    try
                    {
                        // A print failure is only logged, and the print counter below is still
                        // recorded.
                        ResourceManager.OPOSManager.Print(template);
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex);
                    }

                    // 印刷回数記録
                    Slip newSlip = slip.Clone();
                    // Every return inside the try below still reaches EndCommunication through the
                    // finally.
                    BeginCommunication();
                    try
                    {
                        if (e.Button == RegisterClickEventArgs.REGISTER_BUTTON.ReReceipt)
                        {
                            // Reissue increments PrintNumber and stamps the time, e.g. 1 becomes
                            // 2.
                            newSlip.PrintNumber += 1;
                            newSlip.PrintDateTime = DateTime.Now;
                            // 再発行
                            dao.UpdatePrintNumber(newSlip);
                            // On a failed update the form's slip keeps its old counters and Result
                            // is not set.
                            if (UpdateError(dao))
                            {
                                return;
                            }
                            // Tells the caller that the slip changed, even if this form then
                            // closes without running Function.
                            Result = DetailResult.Updated;

                            // 行IDを更新
                            slip.PrintNumber = newSlip.PrintNumber;
                            // The RowID left on newSlip by the dao call is copied back, so the
                            // next update from this form uses it.
                            slip.RowID = newSlip.RowID;
                        }
                        else
                        {
                            // The normal Receipt key counts in the separate ReceiptPrintNumber and
                            // ReceiptPrintDateTime fields.
                            newSlip.ReceiptPrintNumber += 1;
                            newSlip.ReceiptPrintDateTime = DateTime.Now;
                            // 発行
                            dao.UpdateReceiptPrintNumber(newSlip);
                            if (UpdateError(dao))
                            {
                                return;
                            }
                            Result = DetailResult.Updated;
                            // 行IDを更新
                            slip.ReceiptPrintNumber = newSlip.ReceiptPrintNumber;
                            // Keeps the form's RowID in step with the record just updated, the
                            // same as the reissue branch.
                            slip.RowID = newSlip.RowID;

                            // インターナル機能の使用履歴登録
                            InternalFuncUseHistory history = new InternalFuncUseHistory();
                            // A usage history is written only for the normal receipt print, not
                            // for reissue.
                            history.FuncUseKind = new FuncUseKind(FuncKind.Receipt, OperationKind.Print);
                            history.MailContents = history.FuncUseKind.GetMailContents(
                                    funcUseHistoryDao.GetReceiptPrintMailDetail(slip));
                            funcUseHistoryDao.Insert(history);
                        }
                    }
                    finally
                    {
                        EndCommunication();
                    }
                    break;
            }
        }

        /// <summary>
        /// 値が変更されたらレジキー活性制御
        /// </summary>
        private void ChangeValue()
        {
            // Marks the base form's unsaved-change flag; Function resets it after a successful
            // save.
            if (!valueChanged)
            {
                valueChanged = true;
            }
            // A cash part above the price cannot be settled: Enter and digits are disabled and the
            // change is hidden, e.g. cash 6000 against total 5000.
            if (cashNumeric.Value > totalPriceLabel.Value)
            {
                // 現金の方が請求額より大きい場合
                if (registerControl1.EnableEnter)
                {
                    registerControl1.EnableEnter = false;
                }
                if (registerControl1.EnableNumbers)
                {
                    registerControl1.EnableNumbers = false;
                }
                changePriceLabel.Visible = false;
            }
            else
            {
                // 現金の方が請求額以下の場合
                if (cashNumeric.Value <= inputPriceLabel.Value)
                {
                    // 預かり金の方が大きい場合
                    if (!registerControl1.EnableEnter)
                    {
                        registerControl1.EnableEnter = true;
                    }
                    if (!registerControl1.EnableNumbers)
                    {
                        registerControl1.EnableNumbers = true;
                    }
                    changePriceLabel.Visible = true;
                    changePriceLabel.Value = inputPriceLabel.Value - cashNumeric.Value;
                }
                else
                {
                    // 預かり金の方が小さい場合
                    if (registerControl1.EnableEnter)
                    {
                        registerControl1.EnableEnter = false;
                    }
                    if (!registerControl1.EnableNumbers)
                    {
                        registerControl1.EnableNumbers = true;
                    }
                    changePriceLabel.Visible = false;
                }
            }
        }

        /// <summary>
        /// ファンクションキー処理
        /// </summary>
        private void Function()
        {
            // Keypad and cash values go into a copy; this.slip is updated only after the save
            // succeeds.
            Slip updated = this.slip.Clone();
            // Change, deposit and cash part are taken from the controls as shown, so ChangeValue
            // must have run after the last edit.
            updated.ChangeMoney = this.changePriceLabel.Value;
            updated.ReceiptMoney = this.inputPriceLabel.Value;
            updated.PayCash = this.cashNumeric.Value;

            // The reservation is copied when present so a failed save leaves this.reserve
            // unchanged; null stays null for sales without a reservation.
            Reserve updatedReserve = this.reserve == null ? null : this.reserve.Clone();

            // Every exit below, including the early returns, reaches EndCommunication through the
            // finally.
            this.BeginCommunication();
            try
            {
                bool enableReceipt = false;

                // テンキーとレジキー非活性
                registerControl1.EnableEnter = false;
                registerControl1.EnableNumbers = false;

                try
                {
                    //ポール表示
                    if (ResourceManager.Option.IsPosAvailable()
                        && ResourceManager.OPOSManager != null
                        && ResourceManager.ReceiptConfig.Receipt.SlipDisplay
                        && ResourceManager.OPOSManager.IsLineDisplayConnect)
                    {
                        // Shows the deposit and change on the pole display; failures are only
                        // logged.
                        ResourceManager.OPOSManager.DisplayReceiptPriceANDChargePrice(
                                                        updated.ReceiptMoney,updated.ChangeMoney);
                    }
                }
                catch (Exception e)
                {
                    logger.Error(e.Message);
                }

                // レシート印刷するか
                if (ResourceManager.ReceiptConfig.Receipt.SlipPrint)
                {
                    #region ドロア処理
                    // ドロア接続されているか
                    try
                    {
                        // The drawer branch needs the POS option, a manager and a connected
                        // drawer.
                        if (ResourceManager.Option.IsPosAvailable()
                            && ResourceManager.OPOSManager != null
                            && ResourceManager.OPOSManager.IsCashDrawerConnect)
                        {
                            if (ResourceManager.ReceiptConfig.Receipt.DrawerHistory)
                            {

                                // ドロア履歴登録
                                RegisterInOutDao regDao = RegisterInOutDao.Create();
                                RegisterInOut regInOut = new RegisterInOut();
                                regInOut.RegisterCode = ResourceManager.ReceiptConfig.Receipt.UseRegisterCode;
                                // Without a history number, the drawer stays closed and the sale
                                // is not saved; the user can retry with Enter.
                                regInOut.HistoryNumber = regDao.GetHistoryNumber();
                                if (regInOut.HistoryNumber == null)
                                {
                                    registerControl1.EnableEnter = true;
                                    registerControl1.EnableNumbers = true;
                                    return;
                                }
                                regInOut.InOutKind = RegisterInOutKind.Slip;
                                regInOut.TargetDate = DateTime.Today;
                                regInOut.TargetTime = Time.Now;
                                regInOut.OpenDate = DateTime.Today;
                                regInOut.OpenTime = Time.Now;
                                regInOut.UserCode = ResourceManager.CurrentUser.UserCode;
                                // The employee code comes from the first non-menu charge whose
                                // kind is "C"; with no such charge it is left unset.
                                foreach (SlipCharge data in slip.NotMenuChargeList)
                                {
                                    if (data.ChargeKind.Kind == "C")
                                    {
                                        regInOut.EmployeeCode = data.EmployeeCode;
                                        break;
                                    }
                                }
                                // The drawer history records the cash part as entered on this
                                // screen.
                                regInOut.Money = updated.PayCash;
                                regInOut.Remark = "";
                                regDao.Insert(regInOut);
                                // A failed history insert returns before the drawer opens and
                                // before the slip is saved.
                                if (InsertError(regDao))
                                {
                                    registerControl1.EnableEnter = true;
                                    registerControl1.EnableNumbers = true;
                                    return;
                                }
                            }
                            // ドロア起動
                            ResourceManager.OPOSManager.OpenCashDrawer(false);
                        }
                    }
                    catch (Exception e)
                    {
                        // Drawer errors, including ones thrown by the history dao, are logged and
                        // the sale is still saved.
                        logger.Error(e);
                    }

                    #endregion

                    // レシート印刷取るか取らないか
                    bool buttonFlg = true;
                    // With the print dialog configured, the user chooses; without it the receipt
                    // prints whenever the POS option and printer allow.
                    if (ResourceManager.ReceiptConfig.Receipt.PrintDialog)
                    {
                        // レシート印刷選択ダイアログを表示
                        if (MessageForm.ShowQuestion("レシートを印刷しますか？") == DialogResult.Yes)
                        {
                            // レジ外プリンタ無い場合はロックフォーム表示
                            if (!ResourceManager.Option.IsPosAvailable())
                            {
                                // Choosing Yes without the POS option shows the lock form and
                                // returns, so the sale is not saved until Enter is pressed again.
                                OptionLockForm lForm = new OptionLockForm("RAR");
                                lForm.ShowDialog();
                                registerControl1.EnableEnter = true;
                                registerControl1.EnableNumbers = true;
                                title1.IsAvailable = ResourceManager.Option.IsPosAvailable();
                                return;
                            }
                        }
                        else
                        {
                            // 取らない
                            buttonFlg = false;
                        }
                    }
                    // IsPrinterUse runs last, so its warning appears only when printing was wanted
                    // and the POS option is available.
                    if (buttonFlg == true && ResourceManager.Option.IsPosAvailable() && IsPrinterUse())
                    {
                        // レシートテンプレートの作成
                        ReceiptTemplate template = receiptTemplateDao.GetDefaultTemplate(ReceiptTemplateKind.SlipReceipt);
                        if (template == null)
                        {
                            template = new ReceiptTemplate(ReceiptTemplateKind.SlipReceipt);
                            template.ReceiptWSize = ResourceManager.Shop.ReceiptWSize;
                            // Same fallback as for the receipt keys: the shop's width and default
                            // wording.
                            template.InitializeWords();
                        }

                        // 明細の現金額、お釣りを設定して印刷
                        template.Slip = updated.Clone();

                        // プリンターの印刷
                        try
                        {
                            ResourceManager.OPOSManager.Print(template);
                        }
                        catch (Exception ex)
                        {
                            // A failed print is logged but still counted below, and the sale is
                            // still saved.
                            logger.Error(ex);
                        }
                        // 印刷回数記録
                        updated.RegisterCode = ResourceManager.ReceiptConfig.Receipt.UseRegisterCode;
                        updated.PrintDateTime = DateTime.Now;
                        updated.PrintNumber += 1;
                    }

                    // インターナル機能の使用履歴の登録は
                    // 売上の登録と合わせて行う。

                    enableReceipt = true;
                }

                // Update mode covers the constructor with isUpdate; the slip is first checked to
                // still exist, because another PC may have deleted it.
                if (mode == DetailMode.Update)
                {
                    if (!dao.ExistData(updated))
                    {
                        // 他のPCで削除されていたら
                        string message = this.isUpdate ? "他のＰＣで削除されているため\n変更できません。" :
                                                         "他のＰＣで来店が削除されているため\n売上登録できません。";

                        MessageForm.ShowWarning(message);

                        registerControl1.EnableEnter = true;
                        registerControl1.EnableNumbers = true;

                        return;
                    }
                    // 売上の更新
                    dao.Update(updated, originInDate, customerInsert, originChargeCount, originMenuCount, updatedReserve);

                    if (UpdateError(dao))
                    {
                        registerControl1.EnableEnter = true;
                        registerControl1.EnableNumbers = true;

                        return;
                    }
                    // 表示モード
                    MessageType messageType = this.isUpdate == true ? MessageType.Updated : MessageType.Inserted;
                    messageKindLabel.SetMessageType(messageType);
                }
                else
                {
                    // 新規
                    if(this.reserve == null)
                    {
                        // A sale without a reservation is inserted directly.
                        dao.Insert(updated, customerInsert);
                    }
                    else
                    {
                        ReserveDao reserveDao = ReserveDao.Create();
                        // The reservation is checked first; if another PC deleted it, the sale is
                        // refused.
                        if (!reserveDao.ExistData(this.reserve))
                        {
                            // 予約情報がなくなっていたら
                            MessageForm.ShowWarning("他のＰＣで予約が削除されているため\n売上登録できません。");
                            registerControl1.EnableEnter = true;
                            registerControl1.EnableNumbers = true;

                            return;
                        }

                        // Inserts the sale with the reservation copy and the flag for syncing the
                        // reservation's customer with the customer record.
                        dao.Insert(updated, customerInsert, updatedReserve, this.syncCustomerInfo);
                    }

                    // The error check covers both insert calls above.
                    if (InsertError(this.dao))
                    {
                        registerControl1.EnableEnter = true;
                        registerControl1.EnableNumbers = true;
                        return;
                    }

                    // 表示モード
                    messageKindLabel.SetMessageType(MessageType.Inserted);
                }
                // Only after a successful save are the saved amounts, RowID and print fields
                // copied back into the slip the caller holds.
                this.slip.ChangeMoney = updated.ChangeMoney;
                this.slip.ReceiptMoney = updated.ReceiptMoney;
                this.slip.PayCash = updated.PayCash;
                this.slip.RowID = updated.RowID;
                this.slip.ReceiptPrintNumber = updated.ReceiptPrintNumber;
                this.slip.ReceiptPrintDateTime = updated.ReceiptPrintDateTime;
                this.slip.PrintNumber = updated.PrintNumber;
                this.slip.PrintDateTime = updated.PrintDateTime;
                this.slip.RegisterCode = updated.RegisterCode;
                if (this.reserve != null)
                {
                    // The reservation takes the customer and RowID from the copy passed to the
                    // dao.
                    this.reserve.Customer = updatedReserve.Customer.Clone();
                    this.reserve.RowID = updatedReserve.RowID;
                }

                // Tells the caller that data changed.
                this.Result = DetailResult.Updated;

                // インターナル機能の使用履歴登録
                InternalFuncUseHistory history = new InternalFuncUseHistory();
                // The operation is read back from the label, so an Update-mode save with isUpdate
                // false is logged as Insert.
                OperationKind operationKind = this.messageKindLabel.GetMessageType() == MessageType.Inserted ? OperationKind.Insert :
                                                                                                             OperationKind.Update;
                history.FuncUseKind = new FuncUseKind(FuncKind.Slip, operationKind);
                history.MailContents = history.FuncUseKind.GetMailContents(
                        funcUseHistoryDao.GetSlipMailDetail(slip));
                funcUseHistoryDao.Insert(history);

                // テンキーとレジボタンは非活性
                registerControl1.EnableEnter = false;
                registerControl1.EnableNumbers = false;
                registerControl1.EnableReceipt = enableReceipt;
                registerControl1.EnableReReceipt = enableReceipt;
                // Clears the unsaved-change flag that ChangeValue set.
                valueChanged = false;
                changeConfirmLabel.Visible = true;
                changeConfirmLabel.ForeColor = SalonFactoryCommon.FORE_COLOR_RED;
                // The change-price warning is cleared because the reviewed amounts are now saved.
                messageLabel.Text = "";
            }
            catch (Exception ex)
            {
                // Any other failure is logged and shown as one generic warning.
                logger.Error("レジ画面での売上登録時にエラーが発生しました。", ex);
                MessageForm.ShowWarning("レジ画面での売上登録時にエラーが発生しました。");
            }
            finally {
                this.EndCommunication();
            }
        }

        /// <summary>
        /// クローズ時処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // The base handler runs first, then the pole display is cleared under the same
            // conditions used to show the amounts.
            base.OnClosing(e);
            // ポール表示
            try
            {
                if (ResourceManager.Option.IsPosAvailable()
                        && ResourceManager.OPOSManager != null
                        && ResourceManager.ReceiptConfig.Receipt.SlipDisplay
                        && ResourceManager.OPOSManager.IsLineDisplayConnect)
                {
                    ResourceManager.OPOSManager.ClearDisplay();
                }
            }
            catch (Exception ex)
            {
                // Display errors are only logged, so closing goes ahead.
                logger.Error(ex);
            }
        }

        /// <summary>
        /// プリンタの使用
        /// </summary>
        ///  <returns>プリンタが使用できればtrue;使用できなければfalse</returns>
        private bool IsPrinterUse()
        {
            try
            {
                // True only when a manager exists and reports a connected printer.
                if (ResourceManager.OPOSManager != null && ResourceManager.OPOSManager.IsPrinterConnect)
                {
                    return true;
                }
                // The caller does not warn again; this method shows the device warning itself.
                MessageForm.ShowWarning(AbstractOPOSManagerBase.GetWarningMessage(DeviceType.Printer));

                return false;
            }
            catch (Exception ex)
            {
                // Errors reading the device state are shown and logged, and the printer is treated
                // as unavailable.
                MessageForm.ShowWarning(ex.Message);
                logger.Error(ex);
                return false;
            }
        }
    }
}
