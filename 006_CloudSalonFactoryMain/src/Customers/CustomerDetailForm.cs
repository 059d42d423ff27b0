/*
 * Builds and runs a customer detail window: the constructor stores the detail mode, customer and
 * entrance mode, then builds the controls and calls Initialize. Initialize picks the starting tab
 * from the mode and turns the Info, Inspection and Info2 modes into Update. It also binds each
 * lookup combo box to its kind code, sets defaults and lays out the spreads, returning early if a
 * data access object reports an error. OnLoad then fills in the customer and wires the
 * value-change events, in that order. DMHistorySearch rebuilds the ad response grid for the
 * current customer, clears the shared selectedDMRow and text boxes, and keeps each source record
 * in its row header.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Main.Customers.Controls;
using Cloud.SalonFactory.Client.Controls;

namespace Cloud.SalonFactory.Main.Customers
{
    /// <summary>
    /// 顧客情報画面
    /// </summary>
    public partial class CustomerDetailForm : SalonFactoryDetailFormBase
    {
        /// <summary>
        /// この詳細画面で表示している顧客情報
        /// </summary>
        private Customer customer;

        /// <summary>
        /// この詳細画面で表示している顧客情報
        /// </summary>
        public Customer Customer
        {
            // Returns the instance passed to the constructor unchanged, so it is null when the
            // form was created through the parameterless constructor, which passes null.
            get { return this.customer; }
        }

        /// <summary>
        /// 最新番号<br/>
        /// [0] : 会員番号<br/>
        /// [1] : 顧客番号
        /// </summary>
        private LatestNumber[] latestNumbers;
        /// <summary>
        /// 技術メニューの活動区分
        /// </summary>
        private ActiveKind activeKind;
        /// <summary>
        /// 累計ポイント
        /// </summary>
        private decimal totalPoint;
        /// <summary>
        /// 売上一覧のセルレイアウト
        /// </summary>
        private SpreadCellLayout historySpreadCellLayout;
        /// <summary>
        /// ポイント一覧のセルレイアウト
        /// </summary>
        private SpreadCellLayout pointSpreadCellLayout;

        #region --- コントロール ---

        /// <summary>
        /// Initialize and the spread design methods read these control fields directly, so they
        /// must exist before Initialize runs; the constructor keeps that order by calling
        /// InitializeComponent first.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DefaultMenu defaultMenu;
        private AddressKindControl addressKindControl;
        private AddressControl addressControl;
        private CustomerDTabControl customerDTabControl;
        private TabPanel updateTabPanel;
        private TabPanel infoTabPanel;
        private AttentionKindControl attentionKindControl;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DMSendKindControl dmPostKindControl;
        private DMSendKindControl dmMailKindControl;
        private Title titleLabel;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label20;
        private CommonNameControl ageComboBox;
        private System.Windows.Forms.Label customerCodeAutoLabel;
        private EmployeeCodeControl employeeCodeControl;
        private SexKind2Control sexKindControl;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private TelControl cellularTextBox;
        private TelControl telTextBox;
        private MailControl EmailTextBox;
        private System.Windows.Forms.Label label26;
        private CommonNameControl free3ComboBox;
        private CommonNameControl free2ComboBox;
        private CommonNameControl free1ComboBox;
        private System.Windows.Forms.Label free3NameLabel;
        private System.Windows.Forms.Label free2NameLabel;
        private System.Windows.Forms.Label free1NameLabel;
        private CommonNameControl personalityComboBox;
        private CommonNameControl motiveComboBox;
        private CommonNameControl marriageComboBox;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label2;
        private CommonNameControl hobbyComboBox;
        private CommonNameControl workComboBox;
        private MemberCodeTextBox memberCodeTextBox;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private LimitTextBox remarkTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label4;
        private Line line14;
        private Line line2;
        private Title title1;
        private Frame2 frame21;
        private System.Windows.Forms.Label birthAgeLabel;
        private System.Windows.Forms.Label birthdayLabel;
        private AttentionKindIcon attentionKindIcon;
        private SexKindIcon sexKindIcon;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label customerCodeLabel;
        private System.Windows.Forms.Label memberCodeLabel;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label48;
        private Line line1;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label cameCountLabel;
        private System.Windows.Forms.Label label52;
        /// <summary>
        /// Each grid here is an FpSpread2 paired with a SheetView field; the Design methods join
        /// the pair through Sheets.AddRange and then set the columns on the sheet, not on the
        /// spread.
        /// </summary>
        private FpSpread2 intervalSpread;
        private FarPoint.Win.Spread.SheetView intervalSpread_Sheet;
        private FpSpread2 countSpread;
        private FarPoint.Win.Spread.SheetView countSpread_Sheet;
        private FpSpread2 historySpread;
        private FarPoint.Win.Spread.SheetView historySpread_Sheet;
        private System.Windows.Forms.Label label55;
        private ColorLabel totalPriceLabel;
        private ColorLabel label45;
        private ToolTipLabel addressLabel;
        private ToolTipLabel kanaNameLabel;
        private ToolTipLabel nameLabel;
        private ToolTipLabel hobbyLabel;
        private ToolTipLabel workLabel;
        private ToolTipLabel chargeLabel;
        private ToolTipLabel motiveLabel;
        private System.Windows.Forms.Label dmMailLabel;
        private ToolTipLabel remarkLabel;
        private ToolTipLabel mailLabel;
        private ToolTipLabel free3Label;
        private ToolTipLabel free2Label;
        private System.Windows.Forms.Label dmPostLabel;
        private ToolTipLabel cellularLabel;
        private ToolTipLabel telLabel;
        private ToolTipLabel free1Label;
        private ToolTipLabel personalityLabel;
        private ToolTipLabel marriageLabel;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label46;
        private Line line3;
        private Line line7;
        private Line line6;
        private Line line5;
        private Line line4;
        private NameControl nameControl;
        private KanaNameControl kanaNameControl;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private Line line10;
        private Line line9;
        private Line line8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private SearchButtonS introducerSearchButtonS;
        private CustomerLabel introducerDetailLabel;
        private MultiDateControl2 birthDate;
        private System.Windows.Forms.Label referenceAgeLabel;
        private System.Windows.Forms.Label label35;
        private ToolTipLabel introducerLabel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label44;
        private JapaneseDateY japaneseDateY;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label58;
        private CommonNameControl free5ComboBox;
        private CommonNameControl free4ComboBox;
        private System.Windows.Forms.Label free5NameLabel;
        private System.Windows.Forms.Label free4NameLabel;
        private ToolTipLabel free5Label;
        private ToolTipLabel free4Label;
        private NecessaryLabel necessaryLabel2;
        private NecessaryLabel necessaryLabel1;
        private MessageKindLabel messageKindLabel2;
        private System.Windows.Forms.Panel pointPanel;
        private ColorLabel totalPointLabel;
        private ColorLabel label53;
        private System.Windows.Forms.Label label54;
        private FpSpread2 pointSpread;
        private FarPoint.Win.Spread.SheetView pointSpread_Sheet;
        private Line line11;
        private ToolTipLabel ageLabel;
        private OptionIconS pointOptionIconS;
        private TabPanel dmTabPanel;
        private OptionTitle title2;
        /// <summary>
        /// The ad response grid and its sheet are set up by DesignDMHistorySpread and filled by
        /// DMHistorySearch, which adds one row for each history record.
        /// </summary>
        private FpSpread2 dmHistorySpread;
        private FarPoint.Win.Spread.SheetView dmHistorySpread_Sheet;
        /// <summary>
        /// DMHistorySearch empties both text boxes on every search, so a subject or body from an
        /// earlier selection never stays on screen next to a rebuilt grid.
        /// </summary>
        private System.Windows.Forms.TextBox bodyTextBox;
        private System.Windows.Forms.TextBox subjectTextBox;
        private System.Windows.Forms.Label bodyTitleLabel;
        private System.Windows.Forms.Label subjectTitleLabel;
        private MessageKindLabel messageKindLabel1;
        private System.Windows.Forms.TextBox mailSendErrorTextBox;
        private System.Windows.Forms.Label label59;
        #endregion

        #region --- 各データアクセスオブジェクト ---

        /// <summary>
        /// 顧客情報アクセスオブジェクト
        /// </summary>
        private CustomerDao customerDao = CustomerDao.Create();

        /// <summary>
        /// 伝票情報アクセスオブジェクト
        /// </summary>
        private SlipDao slipDao = SlipDao.Create();

        /// <summary>
        /// ポイント情報アクセスオブジェクト
        /// </summary>
        private PointDao pointDao = PointDao.Create();
        #endregion

        /// <summary>
        /// 広告反響一覧の選択行
        /// </summary>
        private int selectedDMRow = -1;

        #region --- メソッド ---

        /// <summary>
        /// 指定された詳細モード、顧客情報、で初期化します。
        /// </summary>
        /// <param name="mode">詳細モード</param>
        /// <param name="customer">顧客情報</param>
        /// <param name="entranceMode">フォームの呼び出し方</param>
        public CustomerDetailForm(DetailMode mode, Customer customer, EntranceMode entranceMode)
        {
            // DetailMode has to be set before Initialize runs, because Initialize branches on it
            // to pick the starting tab and may then overwrite it.
            this.DetailMode = mode;
            this.customer = customer;
            this.entranceMode = entranceMode;

            // Builds the controls; it must come before Initialize, which dereferences the control
            // fields.
            InitializeComponent();

            // Runs after InitializeComponent so that every control it configures already exists.
            Initialize();
        }

        /// <summary>
        /// 新規モードで初期化します。
        /// </summary>
        public CustomerDetailForm() : this(DetailMode.New, null, EntranceMode.MenuBar) { }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            // Layout stays suspended while dozens of control properties change, and is resumed at
            // the end of the method.
            this.SuspendLayout();

            string title = "";

            // Info, Inspection and Info2 each pick a starting tab and then become Update, so after
            // this block DetailMode is either Update or the mode that was passed in unchanged (for
            // example New from the parameterless constructor, which lands on tab 2).
            if (DetailMode == DetailMode.Info)
            {
                // 一覧、メニュー、情報

                customerDTabControl.ActiveIndex = 1;
                this.DetailMode = DetailMode.Update;
            }
            else if (DetailMode == DetailMode.Inspection)
            {
                // Inspection is the only branch that sets its own window title; the other branches
                // leave title empty so a generic title is built below.
                customerDTabControl.ActiveIndex = 1;
                // The tab control is given the original Inspection mode before this.DetailMode is
                // overwritten on the next line; swapping the two lines would pass Update to it
                // instead.
                customerDTabControl.DetailMode = this.DetailMode;
                this.DetailMode = DetailMode.Update;
                title = "顧客の詳細";
            }
            else if (DetailMode == DetailMode.Info2)
            {
                // Info2 differs from Info only in opening tab 0 instead of tab 1.
                customerDTabControl.ActiveIndex = 0;
                this.DetailMode = DetailMode.Update;
            }
            else
            {
                // 来店、登録
                customerDTabControl.ActiveIndex = 2;
            }

            // An empty title means no branch above chose one, so a title is built from the base
            // noun; Text is then handed to InitializeForm either way.
            if (title == "") Text = GetTitle("顧客");
            else Text = title;

            // Receives the final window title chosen above, so the title logic has to finish
            // before this call.
            InitializeForm(Text);

            // The point icon and the DM title are marked available or not from the option
            // settings, independent of the detail mode.
            pointOptionIconS.IsAvailable = ResourceManager.Option.IsPointAvailable();
            title2.IsAvailable = ResourceManager.Option.IsDMAvailable();

            // 項目スタイル指定

            ageComboBox.SetKind(new CommonNameKind("AG"));
            // Each lookup combo box gets its own two-letter kind code, so each one is filled from
            // a different category of common names.
            workComboBox.SetKind(new CommonNameKind("WK"));
            marriageComboBox.SetKind(new CommonNameKind("MA"));
            hobbyComboBox.SetKind(new CommonNameKind("HO"));
            motiveComboBox.SetKind(new CommonNameKind("MO"));
            personalityComboBox.SetKind(new CommonNameKind("PS"));
            free1ComboBox.SetKind(new CommonNameKind("F1"));
            free2ComboBox.SetKind(new CommonNameKind("F2"));
            free3ComboBox.SetKind(new CommonNameKind("F3"));
            free4ComboBox.SetKind(new CommonNameKind("F4"));
            free5ComboBox.SetKind(new CommonNameKind("F5"));

            // One CommonNameDao serves all five label lookups, and its error state is checked only
            // once after all five reads.
            CommonNameDao commonNameDao = CommonNameDao.Create();
            free1NameLabel.Text = commonNameDao.GetFreeItem1Name();
            free2NameLabel.Text = commonNameDao.GetFreeItem2Name();
            free3NameLabel.Text = commonNameDao.GetFreeItem3Name();
            free4NameLabel.Text = commonNameDao.GetFreeItem4Name();
            free5NameLabel.Text = commonNameDao.GetFreeItem5Name();

            // On a lookup error the method returns here and the steps below are skipped for this
            // instance.
            if (CheckInitializeError(commonNameDao)) return;

            // The remark field's input is restricted by the Kanji limit type, and its label is
            // drawn in the shared red foreground color.
            remarkTextBox.LimitType = LimitType.Kanji;
            remarkLabel.ForeColor = SalonFactoryCommon.FORE_COLOR_RED;

            // The birth date starts with no value, and the age label is computed from that empty
            // value with the age suffix attached.
            birthDate.SetMultiValue(MultiDate.None);
            referenceAgeLabel.Text = DateUtil.GetAgeString(birthDate.GetValue(), "歳");

            // New-entry defaults: a normal attention kind, and both mail and postal DM marked as
            // able to send; SetCustomerDetail runs later in OnLoad.
            attentionKindControl.SetKind(AttentionKind.Normal);
            dmMailKindControl.SetKind(DMSendKind.Able);
            dmPostKindControl.SetKind(DMSendKind.Able);
            
            // 変数初期化
            latestNumbers = new LatestNumber[2];

            // 顧客詳細画面デザイン
            DesignCustomerDetailForm();

            // The slip and point data access objects are created with the field initializers;
            // because of short-circuit evaluation the point DAO is checked only if the slip DAO
            // reported no error.
            if (
                CheckInitializeError(slipDao) ||
                CheckInitializeError(pointDao)
                ) return;

            // Both message labels start empty at the end of initialization.
            messageKindLabel1.MessageTypeClear();
            messageKindLabel2.MessageTypeClear();

            // ResumeLayout(false) ends the suspension without an immediate layout pass, and the
            // PerformLayout call that follows then lays out all the changes at once.
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        ///  LoadイベントハンドラをOverRideする。
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnLoad(EventArgs e)
        {
            // The base Load handling runs first, then the customer values are filled in, and only
            // after that are the value-change events defined, so filling the controls comes before
            // the change events are wired.
            base.OnLoad(e);

            // 詳細表示
            SetCustomerDetail();

            // ValueChange イベント定義
            DefineValueChangeEvents();
        }

        /// <summary>
        /// 広告反響Spreadをデザインします。
        /// </summary>
        private void DesignDMHistorySpread()
        {
            #region <Spread2 Designer>

            // The tooltip appearance is built locally and attached to the spread through
            // TextTipAppearance once its colors and font are set.
            FarPoint.Win.Spread.TipAppearance dmHistorySpreadTipAppearance = new FarPoint.Win.Spread.TipAppearance();
            /**************************************************
             * dmHistorySpread
             **************************************************/
            this.dmHistorySpread.About = "2.5.2012.2005";
            this.dmHistorySpread.AccessibleDescription = "dmHistorySpread, Sheet1";
            this.dmHistorySpread.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dmHistorySpread.BackColor = Color.White;
            this.dmHistorySpread.BorderStyle = BorderStyle.FixedSingle;
            this.dmHistorySpread.Name = "dmHistorySpread";
            this.dmHistorySpread.RightToLeft = RightToLeft.No;
            // Attaches the sheet configured below to this spread; the column settings take effect
            // through this sheet.
            this.dmHistorySpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.dmHistorySpread_Sheet });
            this.dmHistorySpread.TabIndex = 21;
            dmHistorySpreadTipAppearance.BackColor = SystemColors.Info;
            dmHistorySpreadTipAppearance.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dmHistorySpreadTipAppearance.ForeColor = SystemColors.InfoText;
            this.dmHistorySpread.TextTipAppearance = dmHistorySpreadTipAppearance;
            // The cell click handler is attached here in code, so clicks on the grid are only
            // handled once this method has run.
            this.dmHistorySpread.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.dmHistorySpread_CellClick);

            /**************************************************
             * dmHistorySpread_Sheet
             **************************************************/
            this.dmHistorySpread_Sheet.SheetName = "Sheet1";
            // R1C1 reference style is used only while the sheet is set up; it is switched to A1 at
            // the end of this method.
            this.dmHistorySpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            // The grid starts with seven fixed columns and no rows; DMHistorySearch adds rows one
            // at a time.
            this.dmHistorySpread_Sheet.ColumnCount = 7;
            this.dmHistorySpread_Sheet.RowCount = 0;
            // Header order fixes the column indexes that DMHistorySearch writes: 0 send time, 1
            // print time, 2 DM kind, 3 send memo, 4 send result, 5 response, 6 response memo.
            this.dmHistorySpread_Sheet.ColumnHeader.Cells.Get(0, 0).Value = "送信日時";
            this.dmHistorySpread_Sheet.ColumnHeader.Cells.Get(0, 1).Value = "印刷日時";
            this.dmHistorySpread_Sheet.ColumnHeader.Cells.Get(0, 2).Value = "ＤＭ区分";
            this.dmHistorySpread_Sheet.ColumnHeader.Cells.Get(0, 3).Value = "送信メモ";
            this.dmHistorySpread_Sheet.ColumnHeader.Cells.Get(0, 4).Value = "送信結果";
            this.dmHistorySpread_Sheet.ColumnHeader.Cells.Get(0, 5).Value = "効果";
            this.dmHistorySpread_Sheet.ColumnHeader.Cells.Get(0, 6).Value = "効果メモ";
            // Columns 0 to 4 are locked, so only the response and response memo columns can ever
            // be edited.
            this.dmHistorySpread_Sheet.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.dmHistorySpread_Sheet.Columns.Get(0).Label = "送信日時";
            this.dmHistorySpread_Sheet.Columns.Get(0).Width = 120F;
            this.dmHistorySpread_Sheet.Columns.Get(0).Locked = true;
            this.dmHistorySpread_Sheet.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.dmHistorySpread_Sheet.Columns.Get(1).Label = "印刷日時";
            this.dmHistorySpread_Sheet.Columns.Get(1).Width = 120F;
            this.dmHistorySpread_Sheet.Columns.Get(1).Locked = true;
            this.dmHistorySpread_Sheet.Columns.Get(2).Label = "ＤＭ区分";
            this.dmHistorySpread_Sheet.Columns.Get(2).Width = 90F;
            this.dmHistorySpread_Sheet.Columns.Get(2).Locked = true;
            this.dmHistorySpread_Sheet.Columns.Get(3).Label = "送信メモ";
            this.dmHistorySpread_Sheet.Columns.Get(3).Width = 120F;
            this.dmHistorySpread_Sheet.Columns.Get(3).Locked = true;
            this.dmHistorySpread_Sheet.Columns.Get(4).Label = "送信結果";
            this.dmHistorySpread_Sheet.Columns.Get(4).Width = 100F;
            this.dmHistorySpread_Sheet.Columns.Get(4).Locked = true;

            // A "no selection" entry is put at index 0 of the names and an empty kind at index 0
            // of the kinds, so the two lists stay aligned entry for entry; a record whose response
            // kind is empty then shows as "no selection".
            var replyKindNames = ReplyKind.GetNames();
            replyKindNames.Insert(0, "(選択なし)");
            var replyKindKinds = ReplyKind.GetKinds();
            replyKindKinds.Insert(0, "");

            // One option flag controls whether the two response columns can be edited.
            bool enable = ResourceManager.Option.IsDMAvailable();

            this.dmHistorySpread_Sheet.Columns.Get(5).Label = "効果";
            // The response column is a combo box whose display names map to the kind values;
            // DMHistorySearch writes ReplyKind.Kind into it, so the stored value must be one of
            // these kinds.
            this.dmHistorySpread_Sheet.Columns.Get(5).CellType = SpreadCellTypeUtil.GetComboBoxCellType(
                replyKindNames, replyKindKinds);
            this.dmHistorySpread_Sheet.Columns.Get(5).Width = 100F;
            // When DM is unavailable, enable is false and the column is locked, so the response
            // combo cannot be changed; with DM available it is unlocked.
            this.dmHistorySpread_Sheet.Columns.Get(5).Locked = !enable;
            
            this.dmHistorySpread_Sheet.Columns.Get(6).Label = "効果メモ";
            this.dmHistorySpread_Sheet.Columns.Get(6).CellType = new FarPoint.Win.Spread.CellType.TextCellType();
            this.dmHistorySpread_Sheet.Columns.Get(6).Width = 250F;
            this.dmHistorySpread_Sheet.Columns.Get(6).Locked = !enable;

            ((FarPoint.Win.Spread.Column)this.dmHistorySpread_Sheet.RowHeader.Columns.Default).Resizable = false;
            // Switches back to A1 reference style after the R1C1 setup above.
            this.dmHistorySpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;

            this.dmHistorySpread.SetActiveViewport(0, 1, 0);
            // Normal operation mode lets cells be edited instead of only selecting rows, which the
            // unlocked response columns depend on.
            this.dmHistorySpread_Sheet.OperationMode = FarPoint.Win.Spread.OperationMode.Normal;
            #endregion

        }

        /// <summary>
        /// 広告反響を検索して表示します。
        /// </summary>
        private void DMHistorySearch()
        {
            // -1 marks that no ad response row is selected, because the rows are about to be
            // replaced.
            selectedDMRow = -1;

            // テキストの値をクリアする
            subjectTextBox.Text = "";
            bodyTextBox.Text = "";

            // Setting the row count to zero drops every row from an earlier search before the new
            // list is loaded.
            dmHistorySpread_Sheet.RowCount = 0;

            DMHistoryDao dmHistoryDao = DMHistoryDao.Create();
            // Reads customer.CustomerCode, so a customer must have been set; the parameterless
            // constructor leaves it null.
            IList<CustomerDMHistory> cHistoryList
                = dmHistoryDao.GetCustomerDMHistoryList(customer.CustomerCode);

            // On an error the grid stays empty: SearchError handles the error first, and only when
            // it returns false is the generic unexpected-error message shown.
            if (dmHistoryDao.IsError())
            {
                if (!SearchError(dmHistoryDao))
                {
                    SalonFactoryCommon.MessageError(
                        "予期せぬエラーが発生しました。");
                }
                return;
            }

            // row always equals RowCount minus one after each increment, so every record writes
            // into the row just added.
            int row = 0;
            // With an empty list no rows are added and the grid stays at zero rows.
            if (cHistoryList.Count > 0)
            {
                foreach (CustomerDMHistory customerDMHistory in cHistoryList)
                {
                    dmHistorySpread_Sheet.RowCount++;

                    // The source record is stored on the row header, so the row keeps the object
                    // it came from.
                    dmHistorySpread_Sheet.RowHeader.Cells[row, 0].Tag = customerDMHistory;
                    // Email and other DM types fill different columns. For an email record sent at
                    // 2020/01/02 10:00:00, that time goes in column 0, the mail kind name in
                    // column 2 and the send status in column 4. For any other DM the time goes in
                    // column 1 as the print time, the DM kind name in column 2, and column 4 stays
                    // empty.
                    if (customerDMHistory.DMKind.IsEmail())
                    {
                        // The fixed yyyy/MM/dd HH:mm:ss format uses a 24-hour clock.
                        dmHistorySpread_Sheet.Cells[row, 0].Value =
                            customerDMHistory.DMDateTime.ToString("yyyy/MM/dd HH:mm:ss");
                        dmHistorySpread_Sheet.Cells[row, 2].Value = customerDMHistory.DMMailKind.KindName;
                        dmHistorySpread_Sheet.Cells[row, 4].Value = customerDMHistory.MailSendStatus.Name;
                    }
                    else
                    {
                        dmHistorySpread_Sheet.Cells[row, 1].Value =
                            customerDMHistory.DMDateTime.ToString("yyyy/MM/dd HH:mm:ss");
                        dmHistorySpread_Sheet.Cells[row, 2].Value = customerDMHistory.DMKind.Name;
                    }
                    // Columns 3, 5 and 6 are filled for every record, whatever its DM type.
                    dmHistorySpread_Sheet.Cells[row, 3].Value = customerDMHistory.OverView;
                    // The raw kind value is written, and the combo cell type set up in
                    // DesignDMHistorySpread shows it as its display name.
                    dmHistorySpread_Sheet.Cells[row, 5].Value = customerDMHistory.ReplyKind.Kind;
                    dmHistorySpread_Sheet.Cells[row, 6].Value = customerDMHistory.Remark;
                    row++;
                }
            }
        }

        /// <summary>
        /// 売上 SpreadSheet をデザインします。
        /// </summary>
        private void DesignHistorySpread()
        {
            #region <Spread2 Designer>

            // The tooltip appearance is set up like the DM grid's and attached through
            // TextTipAppearance below.
            FarPoint.Win.Spread.TipAppearance historySpreadTipAppearance = new FarPoint.Win.Spread.TipAppearance();
            /**************************************************
             * historySpread
             **************************************************/
            this.historySpread.About = "2.5.2012.2005";
            this.historySpread.AccessibleDescription = "historySpread, Sheet1";
            this.historySpread.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.historySpread.BackColor = Color.White;
            this.historySpread.BorderStyle = BorderStyle.FixedSingle;
            this.historySpread.Name = "historySpread";
            this.historySpread.RightToLeft = RightToLeft.No;
            this.historySpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.historySpread_Sheet });
            this.historySpread.TabIndex = 21;
            historySpreadTipAppearance.BackColor = SystemColors.Info;
            historySpreadTipAppearance.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            historySpreadTipAppearance.ForeColor = SystemColors.InfoText;
            this.historySpread.TextTipAppearance = historySpreadTipAppearance;
            /**************************************************
             * historySpread_Sheet
             **************************************************/
            this.historySpread_Sheet.SheetName = "Sheet1";
            this.historySpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            // Sixteen columns: 0 to 3 are visit date, time, staff and amount, and the menu kind
            // columns start at index 4.
            this.historySpread_Sheet.ColumnCount = 16;
            this.historySpread_Sheet.RowCount = 0;
            // Column 3 gets no header cell value here; its caption comes only from the Label set
            // further down.
            this.historySpread_Sheet.ColumnHeader.Cells.Get(0, 0).Value = "来店日";
            this.historySpread_Sheet.ColumnHeader.Cells.Get(0, 1).Value = "時間";
            this.historySpread_Sheet.ColumnHeader.Cells.Get(0, 2).Value = "担当";

            // Although named columnHeaderRow, this counts column indexes: the first MenuKind goes
            // to column 4, the second to 5, and so on, so twelve menu kinds fill columns 4 to 15.
            int columnHeaderRow = 4;
            foreach (MenuKind menuKind in MenuKind.MenuKinds)
            {
                // The post-increment writes the current column first, then moves to the next.
                this.historySpread_Sheet.ColumnHeader.Cells.Get(0, columnHeaderRow++).Value = menuKind.Name;
            }

            this.historySpread_Sheet.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.historySpread_Sheet.Columns.Get(0).Label = "来店日";
            this.historySpread_Sheet.Columns.Get(0).Width = 70F;
            this.historySpread_Sheet.Columns.Get(0).Locked = true;
            this.historySpread_Sheet.Columns.Get(1).Label = "時間";
            this.historySpread_Sheet.Columns.Get(1).Width = 100F;
            this.historySpread_Sheet.Columns.Get(1).Locked = true;
            this.historySpread_Sheet.Columns.Get(2).Label = "担当";
            this.historySpread_Sheet.Columns.Get(2).Width = 90F;
            this.historySpread_Sheet.Columns.Get(2).Locked = true;
            this.historySpread_Sheet.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.historySpread_Sheet.Columns.Get(3).Label = "金額";
            this.historySpread_Sheet.Columns.Get(3).Width = 90F;
            this.historySpread_Sheet.Columns.Get(3).Locked = true;
            // The amount column uses the shared currency cell type and is aligned right, unlike
            // the centered date and menu columns.
            this.historySpread_Sheet.Columns.Get(3).CellType = (SpreadCellTypeUtil.GetCurrencyCellType());

            // Reset to 4 so that this second pass styles the same columns that received menu
            // headers above.
            columnHeaderRow = 4;
            foreach(MenuKind menuKind in MenuKind.MenuKinds)
            {
                // Every menu column is centered, 45 wide and locked, so the whole sales grid is
                // read-only.
                this.historySpread_Sheet.Columns.Get(columnHeaderRow).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                this.historySpread_Sheet.Columns.Get(columnHeaderRow).Label = menuKind.Name;
                this.historySpread_Sheet.Columns.Get(columnHeaderRow).Width = 45F;
                this.historySpread_Sheet.Columns.Get(columnHeaderRow).Locked = true;

                columnHeaderRow++;
            }

            // These widths are set after the menu loop and replace its 45 for columns 7, 8, 9 and
            // 14; with at least four menu kinds, column 7 is the fourth menu column and becomes 80
            // wide.
            this.historySpread_Sheet.Columns.Get(7).Width = 80F;
            this.historySpread_Sheet.Columns.Get(8).Width = 85F;
            this.historySpread_Sheet.Columns.Get(9).Width = 90F;
            this.historySpread_Sheet.Columns.Get(14).Width = 90F;
            ((FarPoint.Win.Spread.Column)this.historySpread_Sheet.RowHeader.Columns.Default).Resizable = false;
            // Returns to A1 reference style after setup, as in the DM grid.
            this.historySpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;

            this.historySpread.SetActiveViewport(0, 1, 0);
            // The cell layout object is created only after the spread is fully designed, so it is
            // built around the final column setup.
            this.historySpreadCellLayout = new SpreadCellLayout(historySpread, new HistoryCellLayout());
            #endregion
        }
        #endregion
    }
}
