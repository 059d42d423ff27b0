/*
 * Lets the user view, reorder and save the list of analysis ranges for one analysis range kind,
 * chosen either by five radio buttons or fixed by the constructor argument. Initialize loads the
 * default ranges through AnalyzeRangeDao and checks a radio button, whose CheckedChanged handler
 * fills analyzeRangeList through SetList. The inherited valueChanged flag tracks unsaved edits:
 * value_Changed sets it and enables the update menu, while a successful update, a revert, or a
 * confirmed kind switch clears it. Switching kinds with pending edits asks for confirmation and,
 * if refused, re-checks the radio matching the kind the list currently shows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Analyzes.Controls;
using Cloud.SalonFactory.Main.Properties;
using Point = System.Drawing.Point;

namespace Cloud.SalonFactory.Main.Analyzes
{
    /// <summary>
    /// 分析範囲設定フォーム。
    /// </summary>
    public class AnalyzeRangeSettingForm : SalonFactoryDetailFormBase
    {
        #region Fields

        /// <summary>
        /// 分析範囲のデータアクセスオブジェクト。
        /// </summary>
        private AnalyzeRangeDao analyzeRangeDao;

        /// <summary>
        /// 初期設定の一覧。
        /// </summary>
        private IDictionary<string, IList<AnalyzeRange>> defaultAnalyzeDictionary;

        private IContainer components;
        private DefaultMenu defaultMenu;
        private Frame frame1;
        private MessageKindLabel messageKindLabel;
        private Title title1;
        private Frame2 analyzeRangeFrame;
        /// <summary>
        /// priceRadio maps to TotalPrice ("EP") and purchaseRadio to CustomerUnitPrice ("CP"), as
        /// GetAnalyzeRangeKind and SetRadioButton show.
        /// </summary>
        private RadioButton priceRadio;
        private RadioButton purchaseRadio;
        private RadioButton ageRadio;
        private RadioButton comingCycleRadio;
        private RadioButton timeRadio;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton3;
        private RadioButton radioButton4;
        private RadioButton radioButton5;
        private Label analyzeRangeLabel;
        private Label label1;
        private Cloud.SalonFactory.Client.Controls.Button reverseButton;
        private Panel panel1;
        /// <summary>
        /// Its AnalyzeRangeKind records which kind the displayed rows belong to, and
        /// analyzeRange_CheckedChanged relies on it to revert the radio selection.
        /// </summary>
        private AnalyzeRangeList analyzeRangeList;
        private Cloud.SalonFactory.Client.Controls.Button downButton;
        private Cloud.SalonFactory.Client.Controls.Button upButton;
        private ButtonS setDefaultButton;

        /// <summary>
        /// 分析範囲区分。
        /// </summary>
        private AnalyzeRangeKind analyzeRangeKind = AnalyzeRangeKind.None;

        #endregion

        //---------------------------------------------------------------------
        // コンストラクタ
        //---------------------------------------------------------------------

        #region Constructors

        /// <summary>
        /// 新規のインスタンスを作成します。
        /// </summary>
        /// <param name="analyzeRangeKind">分析範囲区分</param>
        public AnalyzeRangeSettingForm(AnalyzeRangeKind analyzeRangeKind)
        {
            InitializeComponent();
            // The field is assigned before Initialize because Initialize decides visibility, label
            // text and the preselected radio from it.
            this.analyzeRangeKind = analyzeRangeKind;
            Initialize();
        }

        #endregion

        //---------------------------------------------------------------------
        // メソッド(プライベート)
        //---------------------------------------------------------------------

        #region Methods

        /// <summary>
        /// Formを初期化します。
        /// </summary>
        private void Initialize()
        {
            SuspendLayout();

            // フォーム初期化
            Text = "分析範囲設定";
            // Later steps depend on the DAO created next; an error found by CheckInitializeError
            // returns before any radio is checked, so the list stays empty.
            InitializeForm(Text);

            analyzeRangeDao = AnalyzeRangeDao.Create();

            // 初期設定の一覧を取得
            defaultAnalyzeDictionary = analyzeRangeDao.GetDefaultDictionary();

            // DBアクセス時のエラーチェック
            if (CheckInitializeError(analyzeRangeDao))
            {
                return;
            }

            // A null kind lets the user choose a kind through the radio frame; a non-null kind
            // hides the frame and only shows the kind's name.
            analyzeRangeFrame.Visible = (analyzeRangeKind == null);
            analyzeRangeLabel.Text = (analyzeRangeKind == null ? "" : analyzeRangeKind.Name);

            // Checking a radio raises analyzeRange_CheckedChanged, which, while no edit is
            // pending, calls SetList(false); this is how the list receives its first rows.
            if (analyzeRangeKind == null)
            {
                // デフォルトで時間範囲を選択
                timeRadio.Checked = true;
            }
            else
            {
                // Maps the kind code to its radio; an unknown code returns at once, skipping the
                // panel move, button and menu setup, and the ValueChanged subscription.
                switch(analyzeRangeKind.Kind)
                {
                    case "TM":
                        {
                            timeRadio.Checked = true;
                            break;
                        }
                    case "AG":
                        {
                            ageRadio.Checked = true;
                            break;
                        }
                    case "CC":
                        {
                            comingCycleRadio.Checked = true;
                            break;
                        }
                    case "CP":
                        {	
                            purchaseRadio.Checked = true;
                            break;
                        }
                    case "EP":
                        {
                            priceRadio.Checked = true;
                            break;
                        }
                    default:
                        {
                            return;
                        }
                }

                //各ラジオボタンの位置の高さ分を移動・高さを変える
                int frameHeight = analyzeRangeFrame.Height;
                // Moves the panel up into the hidden frame's space and grows it by the same amount
                // so its bottom stays put: with the designer's frame height 71, Y 166 and height
                // 305 become Y 95 and height 376, bottom still 471.
                panel1.Location = new Point(panel1.Location.X, panel1.Location.Y - frameHeight);
                panel1.Height += frameHeight;

            }

            // ボタンを初期化
            upButton.Enabled = false;
            // Both move buttons stay disabled until a row selection event enables them.
            downButton.Enabled = false;

            // メニュー初期化
            defaultMenu.AddItem(DefaultMenu.MenuType.UPDATE);
            // The update item starts disabled and is enabled only by value_Changed.
            defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.UPDATE, false);

            // メッセージ初期化
            messageKindLabel.MessageTypeClear();

            // The subscription comes after the radio has been checked, so the initial list load
            // cannot reach value_Changed through this handler.
            analyzeRangeList.ValueChanged += value_Changed;
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// 期ごとの分析範囲をDBから取得し、リストビューにセットします。
        /// </summary>
        /// <param name="isDefault">初期値を選択するか</param>
        private void SetList(bool isDefault)
        {
            // The kind comes from the radio state, not the constructor field, so SetList follows
            // the user's current choice; with no radio checked nothing is loaded.
            AnalyzeRangeKind analyzeRangeKind = GetAnalyzeRangeKind();
            if (analyzeRangeKind == null)
            {
                return;
            }

            IList<AnalyzeRange> analyzeRanges = null;
            // 期ごとの分析範囲を取得
            if (!isDefault)
            {
                analyzeRanges = analyzeRangeDao.GetAnalyzeRangeList(analyzeRangeKind, false);
            }

            // A null result, or skipping the DAO when isDefault is true, falls back to the default
            // list keyed by the kind code, for example "TM" for time ranges.
            if (analyzeRanges == null)
            {
                analyzeRanges = defaultAnalyzeDictionary[analyzeRangeKind.Kind];
            }

            // The kind is stored on the list before the rows so the list always knows which kind
            // its rows belong to.
            analyzeRangeList.AnalyzeRangeKind = analyzeRangeKind;
            // リストビューにセット
            analyzeRangeList.SetList(analyzeRanges);
        }

        /// <summary>
        /// ラジオボタンの選択状態に応じて、
        /// 分析範囲区分を返します。
        /// </summary>
        /// <returns>分析範囲区分</returns>
        private AnalyzeRangeKind GetAnalyzeRangeKind()
        {
            // Radios are tested in a fixed order and the first checked one wins; null is returned
            // if none is checked.
            AnalyzeRangeKind analyzeRangeKind = null;

            if (timeRadio.Checked)
            {
                analyzeRangeKind = AnalyzeRangeKind.Time;
            }
            else if (comingCycleRadio.Checked)
            {
                analyzeRangeKind = AnalyzeRangeKind.ComingCycle;
            }
            else if (ageRadio.Checked)
            {
                analyzeRangeKind = AnalyzeRangeKind.Age;
            }
            else if (purchaseRadio.Checked)
            {
                analyzeRangeKind = AnalyzeRangeKind.CustomerUnitPrice;
            }
            else if (priceRadio.Checked)
            {
                analyzeRangeKind = AnalyzeRangeKind.TotalPrice;
            }

            return analyzeRangeKind;
        }

        /// <summary>
        /// 分析範囲区分に応じて、
        /// ラジオボタンを選択します。
        /// </summary>
        /// <param name="kind">分析範囲区分</param>
        private void SetRadioButton(AnalyzeRangeKind kind)
        {
            // Uses the same code-to-radio mapping as Initialize; an unknown code leaves the
            // selection unchanged.
            switch(kind.Kind)
            {
                case "TM":
                    {
                        timeRadio.Checked = true;
                        break;
                    }
                case "AG":
                    {
                        ageRadio.Checked = true;
                        break;
                    }
                case "CC":
                    {
                        comingCycleRadio.Checked = true;
                        break;
                    }
                case "CP":
                    {	
                        purchaseRadio.Checked = true;
                        break;
                    }
                case "EP":
                    {
                        priceRadio.Checked = true;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        #endregion

        //---------------------------------------------------------------------
        // イベント
        //---------------------------------------------------------------------

        #region EventHandlers

        /// <summary>
        /// 値が変更された時発生するイベントです。
        /// </summary>
        /// <param name="sender">送信オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void value_Changed(object sender, EventArgs e)
        {
            // Only the first change after a clean state clears the message and enables the update
            // menu; later changes return here.
            if (valueChanged)
            {
                return;
            }

            messageKindLabel.MessageTypeClear();
            defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.UPDATE, true);

            valueChanged = true;
        }

        /// <summary>
        /// デフォルトメニューのクリックイベントです。
        /// </summary>
        /// <param name="sender">送信オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void defaultMenu_MenuClick(object sender, MenuClickEventArgs e)
        {
            switch (e.Id)
            {
                case "CL":
                    Close();
                    break;
                case "UP":
                    // 行取り出し
                    IList<AnalyzeRange> analyzeRangeList =
                        this.analyzeRangeList.GetAnalyzeRangeList();
                    // A null list means nothing is saved and the form stays in its edited state.
                    if (analyzeRangeList == null)
                    {
                        break;
                    }

                    // BeginCommunication is paired with EndCommunication in the finally block,
                    // which also runs when a break leaves the try early.
                    BeginCommunication();
                    try
                    {
                        AnalyzeRangeKind analyzeRangeKind = GetAnalyzeRangeKind();
                        if (analyzeRangeKind == null)
                        {
                            break;
                        }

                        // DBを更新
                        analyzeRangeDao.Update(analyzeRangeKind, analyzeRangeList);

                        // On an update error the method stops here, so the update menu stays
                        // enabled and valueChanged stays set, allowing another attempt.
                        if (UpdateError(analyzeRangeDao))
                        {
                            break;
                        }

                        messageKindLabel.SetMessageType(MessageType.Update);
                        // Result tells the caller of this detail form that data was saved.
                        Result = DetailResult.Updated;

                        analyzeRangeDao.Initialize();

                        defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.UPDATE, false);

                        valueChanged = false;
                    }
                    finally
                    {
                        EndCommunication();
                    }
                    break;
            }
        }

        /// <summary>
        /// ラジオボタンの状態が変更された時発生するイベントです。
        /// </summary>
        /// <param name="sender">送信オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void analyzeRange_CheckedChanged(object sender, EventArgs e)
        {
            // A radio switch raises CheckedChanged for the radio losing the check and for the one
            // gaining it; only the gaining radio is handled.
            if (!(sender as RadioButton).Checked)
            {
                return;
            }
            
            if (valueChanged)
            {
                // IsSameKind is true when SetRadioButton re-checks the list's own kind, which
                // re-enters this handler; reverting again sets an already checked radio, raises no
                // further event, and ends the recursion.
                if(analyzeRangeList.AnalyzeRangeKind.IsSameKind(GetAnalyzeRangeKind())
                    || ValueChangedCancelCheck() == DialogResult.No)
                {
                    SetRadioButton(analyzeRangeList.AnalyzeRangeKind);
                    return;
                }

                // After the user confirms discarding edits, the kind the list currently shows is
                // reloaded from the DAO, or from the defaults, before the new kind is loaded.
                AnalyzeRangeKind analyzeRangeKind = analyzeRangeList.AnalyzeRangeKind.Clone();

                // 期ごとの分析範囲を取得
                IList<AnalyzeRange> analyzeRanges = analyzeRangeDao.GetAnalyzeRangeList(analyzeRangeKind, false);
                if (analyzeRanges == null)
                {
                    analyzeRanges = defaultAnalyzeDictionary[analyzeRangeKind.Kind];
                }

                // リストビューにセット
                analyzeRangeList.SetList(analyzeRanges);

                // Clearing the flag and disabling update before SetList means the new kind starts
                // in a clean state.
                valueChanged = false;
                defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.UPDATE, false);
            }
            // Also reached with no pending edits, loading the saved list of the newly checked
            // kind.
            SetList(false);
        }

        /// <summary>
        /// リストビューの選択行が変更された時発生するイベントです。
        /// </summary>
        /// <param name="sender">送信オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void analyzeRangeList1_SelectedRowChanged(object sender, EventArgs e)
        {
            // Up needs a row above the selection; down needs a valid selection that is not the
            // last row: with 5 rows and index 4, up is enabled and down is not (4 < 4 fails), and
            // with index -1 both are disabled.
            upButton.Enabled = analyzeRangeList.SelectedIndex > 0;
            downButton.Enabled = analyzeRangeList.SelectedIndex != -1
                    && analyzeRangeList.SelectedIndex < analyzeRangeList.GetRowCount() - 1;
        }

        /// <summary>
        /// [↑]ボタンがクリックされた時発生するイベントです。
        /// </summary>
        /// <param name="sender">送信オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void upButton_Click(object sender, EventArgs e)
        {
            // true moves the selected row up and false moves it down.
            analyzeRangeList.MoveRow(true);
        }

        /// <summary>
        /// [↓]ボタンがクリックされた時発生するイベントです。
        /// </summary>
        /// <param name="sender">送信オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void downButton_Click(object sender, EventArgs e)
        {
            analyzeRangeList.MoveRow(false);
        }

        /// <summary>
        /// [初期設定に戻す]ボタンがクリックされた時発生するイベントです。
        /// </summary>
        /// <param name="sender">送信オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void setDefaultButton_Click(object sender, EventArgs e)
        {
            SetList(true);
            // value_Changed is called directly so the defaults count as an unsaved edit and the
            // update menu becomes available.
            value_Changed(sender, e);
        }

        /// <summary>
        /// [変更を元に戻す]ボタンがクリックされた時発生するイベントです。
        /// </summary>
        /// <param name="sender">送信オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void reverseButton_Click(object sender, EventArgs e)
        {
            // Reloads the saved list, or the defaults if nothing is stored, and then clears the
            // flag, so the form is clean even if the reload raises ValueChanged.
            SetList(false);
            valueChanged = false;
            defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.UPDATE, false);
        }

        #endregion

        #region Designer

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コントロールを初期化します。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AnalyzeRangeSettingForm));
            this.defaultMenu = new DefaultMenu();
            this.frame1 = new Frame();
            this.panel1 = new Panel();
            this.analyzeRangeList = new AnalyzeRangeList();
            this.downButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.upButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.setDefaultButton = new ButtonS();
            this.reverseButton = new Cloud.SalonFactory.Client.Controls.Button();
            this.analyzeRangeFrame = new Frame2();
            this.priceRadio = new RadioButton();
            this.purchaseRadio = new RadioButton();
            this.ageRadio = new RadioButton();
            this.comingCycleRadio = new RadioButton();
            this.timeRadio = new RadioButton();
            this.analyzeRangeLabel = new Label();
            this.label1 = new Label();
            this.messageKindLabel = new MessageKindLabel();
            this.title1 = new Title();
            this.radioButton1 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.radioButton3 = new RadioButton();
            this.radioButton4 = new RadioButton();
            this.radioButton5 = new RadioButton();
            ((ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.downButton)).BeginInit();
            ((ISupportInitialize)(this.upButton)).BeginInit();
            ((ISupportInitialize)(this.setDefaultButton)).BeginInit();
            ((ISupportInitialize)(this.reverseButton)).BeginInit();
            ((ISupportInitialize)(this.analyzeRangeFrame)).BeginInit();
            this.analyzeRangeFrame.SuspendLayout();
            ((ISupportInitialize)(this.title1)).BeginInit();
            this.SuspendLayout();
            // 
            // defaultMenu
            // 
            this.defaultMenu.ActiveControl = null;
            this.defaultMenu.Dock = DockStyle.Top;
            this.defaultMenu.Location = new Point(0, 0);
            this.defaultMenu.Name = "defaultMenu";
            this.defaultMenu.Size = new Size(510, 80);
            this.defaultMenu.TabIndex = 0;
            this.defaultMenu.MenuClick += new MenuClickEventHandler(this.defaultMenu_MenuClick);
            // 
            // frame1
            // 
            this.frame1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.frame1.BackColor = Color.White;
            this.frame1.BackgroundImage = ((Image)(resources.GetObject("frame1.BackgroundImage")));
            this.frame1.BackgroundImageLayout = ImageLayout.None;
            this.frame1.Controls.Add(this.panel1);
            this.frame1.Controls.Add(this.reverseButton);
            this.frame1.Controls.Add(this.analyzeRangeFrame);
            this.frame1.Controls.Add(this.analyzeRangeLabel);
            this.frame1.Controls.Add(this.label1);
            this.frame1.Controls.Add(this.messageKindLabel);
            this.frame1.Controls.Add(this.title1);
            this.frame1.Location = new Point(12, 86);
            this.frame1.Name = "frame1";
            this.frame1.Size = new Size(486, 500);
            this.frame1.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.panel1.Controls.Add(this.analyzeRangeList);
            this.panel1.Controls.Add(this.downButton);
            this.panel1.Controls.Add(this.upButton);
            this.panel1.Controls.Add(this.setDefaultButton);
            this.panel1.Location = new Point(26, 166);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(430, 305);
            this.panel1.TabIndex = 20;
            // 
            // analyzeRangeList
            // 
            this.analyzeRangeList.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.analyzeRangeList.BorderStyle = BorderStyle.FixedSingle;
            this.analyzeRangeList.Location = new Point(2, 30);
            this.analyzeRangeList.Name = "analyzeRangeList";
            this.analyzeRangeList.Size = new Size(333, 273);
            this.analyzeRangeList.TabIndex = 22;
            this.analyzeRangeList.SelectedRowChanged += new EventHandler(this.analyzeRangeList1_SelectedRowChanged);
            // 
            // downButton
            // 
            this.downButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.downButton.ForeImage = Resources.TriangleD;
            this.downButton.Location = new Point(348, 68);
            this.downButton.Name = "downButton";
            this.downButton.Size = new Size(80, 32);
            this.downButton.TabIndex = 21;
            this.downButton.Click += new EventHandler(this.downButton_Click);
            // 
            // upButton
            // 
            this.upButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.upButton.ForeImage = Resources.TriangleU;
            this.upButton.Location = new Point(348, 30);
            this.upButton.Name = "upButton";
            this.upButton.Size = new Size(80, 32);
            this.upButton.TabIndex = 20;
            this.upButton.Click += new EventHandler(this.upButton_Click);
            // 
            // setDefaultButton
            // 
            this.setDefaultButton.Location = new Point(205, 2);
            this.setDefaultButton.Name = "setDefaultButton";
            this.setDefaultButton.Size = new Size(130, 22);
            this.setDefaultButton.TabIndex = 19;
            this.setDefaultButton.Text = "初期設定に戻す";
            this.setDefaultButton.Click += new EventHandler(this.setDefaultButton_Click);
            // 
            // reverseButton
            // 
            this.reverseButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.reverseButton.ForeImage = null;
            this.reverseButton.Location = new Point(319, 22);
            this.reverseButton.Name = "reverseButton";
            this.reverseButton.Size = new Size(136, 32);
            this.reverseButton.TabIndex = 19;
            this.reverseButton.Text = "変更を元に戻す";
            this.reverseButton.Click += new EventHandler(this.reverseButton_Click);
            // 
            // analyzeRangeFrame
            // 
            this.analyzeRangeFrame.BackColor = Color.White;
            this.analyzeRangeFrame.BackgroundImage = ((Image)(resources.GetObject("analyzeRangeFrame.BackgroundImage")));
            this.analyzeRangeFrame.BackgroundImageLayout = ImageLayout.None;
            this.analyzeRangeFrame.Controls.Add(this.priceRadio);
            this.analyzeRangeFrame.Controls.Add(this.purchaseRadio);
            this.analyzeRangeFrame.Controls.Add(this.ageRadio);
            this.analyzeRangeFrame.Controls.Add(this.comingCycleRadio);
            this.analyzeRangeFrame.Controls.Add(this.timeRadio);
            this.analyzeRangeFrame.Location = new Point(23, 89);
            this.analyzeRangeFrame.Name = "analyzeRangeFrame";
            this.analyzeRangeFrame.Size = new Size(342, 71);
            this.analyzeRangeFrame.TabIndex = 10;
            // 
            // priceRadio
            // 
            this.priceRadio.AutoSize = true;
            this.priceRadio.Location = new Point(114, 37);
            this.priceRadio.Name = "priceRadio";
            this.priceRadio.Size = new Size(95, 16);
            this.priceRadio.TabIndex = 4;
            this.priceRadio.TabStop = true;
            this.priceRadio.Text = "購入金額範囲";
            this.priceRadio.UseVisualStyleBackColor = true;
            this.priceRadio.CheckedChanged += new EventHandler(this.analyzeRange_CheckedChanged);
            // 
            // purchaseRadio
            // 
            this.purchaseRadio.AutoSize = true;
            this.purchaseRadio.Location = new Point(21, 37);
            this.purchaseRadio.Name = "purchaseRadio";
            this.purchaseRadio.Size = new Size(83, 16);
            this.purchaseRadio.TabIndex = 3;
            this.purchaseRadio.TabStop = true;
            this.purchaseRadio.Text = "客単価範囲";
            this.purchaseRadio.UseVisualStyleBackColor = true;
            this.purchaseRadio.CheckedChanged += new EventHandler(this.analyzeRange_CheckedChanged);
            // 
            // ageRadio
            // 
            this.ageRadio.AutoSize = true;
            this.ageRadio.Location = new Point(232, 15);
            this.ageRadio.Name = "ageRadio";
            this.ageRadio.Size = new Size(71, 16);
            this.ageRadio.TabIndex = 2;
            this.ageRadio.TabStop = true;
            this.ageRadio.Text = "年齢範囲";
            this.ageRadio.UseVisualStyleBackColor = true;
            this.ageRadio.CheckedChanged += new EventHandler(this.analyzeRange_CheckedChanged);
            // 
            // comingCycleRadio
            // 
            this.comingCycleRadio.AutoSize = true;
            this.comingCycleRadio.Location = new Point(114, 15);
            this.comingCycleRadio.Name = "comingCycleRadio";
            this.comingCycleRadio.Size = new Size(71, 16);
            this.comingCycleRadio.TabIndex = 1;
            this.comingCycleRadio.TabStop = true;
            this.comingCycleRadio.Text = "来店周期";
            this.comingCycleRadio.UseVisualStyleBackColor = true;
            this.comingCycleRadio.CheckedChanged += new EventHandler(this.analyzeRange_CheckedChanged);
            // 
            // timeRadio
            // 
            this.timeRadio.AutoSize = true;
            this.timeRadio.Location = new Point(21, 15);
            this.timeRadio.Name = "timeRadio";
            this.timeRadio.Size = new Size(71, 16);
            this.timeRadio.TabIndex = 0;
            this.timeRadio.TabStop = true;
            this.timeRadio.Text = "時間範囲";
            this.timeRadio.UseVisualStyleBackColor = true;
            this.timeRadio.CheckedChanged += new EventHandler(this.analyzeRange_CheckedChanged);
            // 
            // analyzeRangeLabel
            // 
            this.analyzeRangeLabel.AutoSize = true;
            this.analyzeRangeLabel.Location = new Point(136, 74);
            this.analyzeRangeLabel.Name = "analyzeRangeLabel";
            this.analyzeRangeLabel.Size = new Size(77, 12);
            this.analyzeRangeLabel.TabIndex = 14;
            this.analyzeRangeLabel.Text = "分析範囲区分";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("MS UI Gothic", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new Point(28, 74);
            this.label1.Name = "label1";
            this.label1.Size = new Size(83, 12);
            this.label1.TabIndex = 13;
            this.label1.Text = "分析範囲区分";
            // 
            // messageKindLabel
            // 
            this.messageKindLabel.AutoSize = true;
            this.messageKindLabel.ForeColor = Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.messageKindLabel.Location = new Point(148, 35);
            this.messageKindLabel.Name = "messageKindLabel";
            this.messageKindLabel.Size = new Size(105, 12);
            this.messageKindLabel.TabIndex = 9;
            this.messageKindLabel.Text = "messageKindLabel1";
            // 
            // title1
            // 
            this.title1.Location = new Point(30, 22);
            this.title1.Name = "title1";
            this.title1.Size = new Size(112, 37);
            this.title1.TabIndex = 8;
            this.title1.TabStop = false;
            this.title1.Text = "分析設定";
            this.title1.TitleImage = Resources.DMIcon;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new Point(19, 15);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(71, 16);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "時間範囲";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new Point(111, 15);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(71, 16);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "来店周期";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new Point(203, 15);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new Size(71, 16);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "年齢範囲";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new Point(19, 37);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new Size(83, 16);
            this.radioButton4.TabIndex = 3;
            this.radioButton4.TabStop = true;
            this.radioButton4.Text = "客単価範囲";
            this.radioButton4.UseVisualStyleBackColor = true;
            // 
            // radioButton5
            // 
            this.radioButton5.AutoSize = true;
            this.radioButton5.Location = new Point(111, 37);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new Size(107, 16);
            this.radioButton5.TabIndex = 4;
            this.radioButton5.TabStop = true;
            this.radioButton5.Text = "総購入金額範囲";
            this.radioButton5.UseVisualStyleBackColor = true;
            // 
            // AnalyzeRangeSettingForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(510, 598);
            this.Controls.Add(this.frame1);
            this.Controls.Add(this.defaultMenu);
            this.Name = "AnalyzeRangeSettingForm";
            ((ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)(this.downButton)).EndInit();
            ((ISupportInitialize)(this.upButton)).EndInit();
            ((ISupportInitialize)(this.setDefaultButton)).EndInit();
            ((ISupportInitialize)(this.reverseButton)).EndInit();
            ((ISupportInitialize)(this.analyzeRangeFrame)).EndInit();
            this.analyzeRangeFrame.ResumeLayout(false);
            this.analyzeRangeFrame.PerformLayout();
            ((ISupportInitialize)(this.title1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
