/*
 * Registers a cash-register deposit, withdrawal, exchange or other entry from a detail form. When
 * the POS option and drawer history are both on, Initialize saves a placeholder record of kind
 * None, stamping the open time only when a cash drawer is connected, then opens the drawer. That
 * record is kept in registerInOut, so the first save through the IN menu updates it instead of
 * inserting a new one. Input changes enable the Insert and Clear items through the valueChanged
 * flag, and a successful save locks the inputs and sets Result to Inserted. Closing writes a
 * drawer-use history entry carrying the saved kind, or None when nothing was saved.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Client;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Main.Options;

namespace Cloud.SalonFactory.Main.Slips
{
    /// <summary>
    /// レジ入出金画面
    /// </summary>
    public class RegisterInOutForm : SalonFactoryDetailFormBase
    {
        /// <summary>ログ出力クラス</summary>
        protected static readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Record currently held by the form: null means the next save inserts a new row; otherwise
        /// the next save updates a clone of it. Set by InsertRegisterInOut and after each
        /// successful save.
        /// </summary>
        private RegisterInOut registerInOut = null;
        /// <summary>レジ入出金テーブルDAO</summary>
        private RegisterInOutDao registerInOutDao = RegisterInOutDao.Create();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RegisterInOutForm()
        {
            // The designer controls must exist before Initialize, which reads and wires them.
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            this.SuspendLayout();

            // The form always opens in New mode; there is no path here that loads an existing
            // entry.
            this.mode = DetailMode.New;

            this.Text = GetTitle("入出金");

            title1.Text = this.Text;

            InitializeForm(this.Text);

            // オプションがPOSのみの場合はメッセージを表示
            title1.IsAvailable = ResourceManager.Option.IsPosAvailable();

            // メニューの設定
            defaultMenu1.AddItem(DefaultMenu.MenuType.Insert);
            // Both items start disabled and are only enabled by value_Changed on the first user
            // edit.
            defaultMenu1.AddItem(DefaultMenu.MenuType.Clear);

            defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Insert, false);
            defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Clear, false);

            #region レジ入出金履歴

            // レジ入出金のデータ　初期データ作成
            // ドロワーのオープン方法が入出金の場合
            try
            {
                // The placeholder row is written only when the POS option and the drawer-history
                // setting are both on; otherwise registerInOut stays null and the first save
                // inserts.
                if (ResourceManager.Option.IsPosAvailable() && ResourceManager.ReceiptConfig.Receipt.DrawerHistory)
                {
                    // The flag decides whether the placeholder gets a real open date and time or
                    // the null date and 00:00.
                    InsertRegisterInOut(ResourceManager.OPOSManager != null && ResourceManager.OPOSManager.IsCashDrawerConnect);
                    // On a DAO error the rest of this block is skipped, so the drawer is not
                    // opened.
                    if (CheckInitializeError(registerInOutDao))
                    {
                        return;
                    }
                    if (ResourceManager.OPOSManager != null)
                    {
                        ResourceManager.OPOSManager.OpenCashDrawer(false);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while creating the placeholder or opening the drawer is only logged;
                // the form still opens.
                logger.Error(ex);
            }

            #endregion

            // 時間を設定
            timeControl.Value = Time.Now;

            // メッセージクリア
            messageKindLabel1.MessageTypeClear();

            // 入出金区分の設定
            inRadio.Checked = true;

            // 担当者設定
            if (ResourceManager.ReceiptConfig.Receipt.DrawerEmployee == "L")
            {
                // The default employee is set before the ValueChanged handlers are attached below,
                // so it skips the password check and does not mark the form as changed.
                employeeControl.Code = ResourceManager.CurrentUser.EmployeeCode;
            }

            // Attached before value_Changed, so the password check runs first when the employee
            // changes.
            employeeControl.ValueChanged += employeeControl_ValueChanged;

            inRadio.CheckedChanged += value_Changed;
            outRadio.CheckedChanged += value_Changed;
            exchangeRadio.CheckedChanged += value_Changed;

            // All change handlers are attached after the defaults are set; setting inRadio.Checked
            // and the time above therefore leave the menus disabled.
            dateControl.ValueChanged += value_Changed;
            timeControl.ValueChanged += value_Changed;
            employeeControl.ValueChanged += value_Changed;
            moneyNumeric.ValueChanged += value_Changed;
            reasonTextBox.TextChanged += value_Changed;

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>値入力イベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void value_Changed(object sender, EventArgs e)
        {
            // Only the first change after load, save or clear does any work; later changes return
            // here until the flag is reset.
            if (valueChanged)
            {
                return;
            }

            defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Insert, true);
            defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Clear, true);

            messageKindLabel1.MessageTypeClear();

            valueChanged = true;
        }

        /// <summary>
        /// メニュークリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void defaultMenu1_MenuClick(object sender, MenuClickEventArgs e)
        {
            // The menu sends the IDs "CL" (close), "IN" (save) and "CR" (clear).
            if (e.Id == "CL")
            {
                // 入出金を保持したまま、画面を閉じる
                this.Close();
            }
            else if (e.Id == "IN")
            {
                // オプションがPOSのみの場合はロックをかける
                if (!ResourceManager.Option.IsPosAvailable())
                {
                    // Without the POS option nothing is saved; the lock dialog is shown and the
                    // title's availability is re-read afterwards.
                    OptionLockForm frm = new OptionLockForm("RAR");
                    frm.ShowDialog();
                    title1.IsAvailable = ResourceManager.Option.IsPosAvailable();
                    return;
                }

                // Validation stops at the first failure and shows a tooltip on the offending
                // control.
                if (employeeControl.Code == "")
                {
                    ShowInputErrorInputToolTip("担当", employeeControl);
                    return;
                }

                if (inRadio.Checked || outRadio.Checked)
                {
                    // A zero amount is rejected only for deposits and withdrawals; exchange and
                    // other store 0 anyway.
                    if (moneyNumeric.Value == 0)
                    {
                        ShowInputErrorInputToolTip("金額", moneyNumeric);
                        return;
                    }
                }

                // Paired with EndCommunication in the finally block, so the early returns on a
                // null history number or a DAO error still end it.
                BeginCommunication();

                try
                {
                    RegisterInOut newRegisterInOut;

                    // 更新 or 新規
                    bool isInsert = (registerInOut == null);

                    // A new record takes a fresh history number and the configured register code;
                    // an existing one is cloned so the held record is unchanged if the DB call
                    // fails.
                    if (isInsert)
                    {
                        // 新規時
                        newRegisterInOut = new RegisterInOut();

                        // 番号
                        newRegisterInOut.HistoryNumber = registerInOutDao.GetHistoryNumber();
                        // レジコード
                        newRegisterInOut.RegisterCode = ResourceManager.ReceiptConfig.Receipt.UseRegisterCode;

                        // No history number means no row can be written; the save is abandoned
                        // without a message.
                        if (newRegisterInOut.HistoryNumber == null)
                        {
                            return;
                        }
                    }
                    else
                    {
                        // 更新時
                        newRegisterInOut = registerInOut.Clone();
                    }

                    // The amount is stored with the sign the control allows: a withdrawal of 5000
                    // is entered and saved as -5000, because the out range is -999999999 to 0.
                    if (inRadio.Checked)
                    {
                        newRegisterInOut.InOutKind = RegisterInOutKind.In;
                        newRegisterInOut.Money = moneyNumeric.Value;
                    }
                    else if (outRadio.Checked)
                    {
                        newRegisterInOut.InOutKind = RegisterInOutKind.Out;
                        newRegisterInOut.Money = moneyNumeric.Value;
                    }
                    else if (exchangeRadio.Checked)
                    {
                        newRegisterInOut.InOutKind = RegisterInOutKind.Exchange;
                        newRegisterInOut.Money = 0;
                    }
                    else if (otherRadio.Checked)
                    {
                        newRegisterInOut.InOutKind = RegisterInOutKind.Uncertainly;
                        newRegisterInOut.Money = 0;
                    }


                    // 入出金日時
                    newRegisterInOut.TargetDate = dateControl.GetValue();
                    newRegisterInOut.TargetTime = timeControl.Value;
                    // ユーザーコード
                    newRegisterInOut.UserCode = ResourceManager.CurrentUser.UserCode;
                    // スタッフコード
                    newRegisterInOut.EmployeeCode = employeeControl.Code;
                    // 理由
                    newRegisterInOut.Remark = reasonTextBox.Text;


                    // DBへ登録
                    if (isInsert)
                    {
                        registerInOutDao.Insert(newRegisterInOut);
                    }
                    else
                    {
                        registerInOutDao.Update(newRegisterInOut);
                    }

                    // On a DAO error the method returns before registerInOut is replaced, so the
                    // form keeps the previous record.
                    if (InsertError(registerInOutDao))
                    {
                        return;
                    }

                    // ロジック終了

                    // 登録後のDTOを画面上に保持
                    this.registerInOut = newRegisterInOut;

                    // 登録完了メッセージを設定する
                    messageKindLabel1.SetMessageType(MessageType.Inserted);

                    // 入力項目を使用不可にする
                    dateControl.Enabled = false;
                    // After a save every input is locked, so a form can record only one entry.
                    timeControl.Enabled = false;
                    employeeControl.Enabled = false;
                    moneyNumeric.Enabled = false;
                    reasonTextBox.Enabled = false;
                    inRadio.Enabled = false;
                    outRadio.Enabled = false;
                    exchangeRadio.Enabled = false;
                    otherRadio.Enabled = false;

                    // 登録ボタンを使用不可にする
                    defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Insert, false);

                    // 結果を更新
                    this.Result = DetailResult.Inserted;

                    // Clearing the flag lets the form close without the unsaved-changes prompt.
                    this.valueChanged = false;
                }
                finally
                {
                    EndCommunication();
                }
            }
            else if (e.Id == "CR")
            {
                // クリア時、以下の項目を初期設定に戻す
                inRadio.Checked = true;
                // While valueChanged is still true, each reset below raises value_Changed, which
                // returns at once; the menus are then disabled and the flag cleared last so those
                // resets cannot re-enable them.
                dateControl.SetValue(DateTime.Today);
                timeControl.Value = Time.Now;
                employeeControl.Code = "";
                moneyNumeric.Value = 0;
                reasonTextBox.Text = "";

                // 追加・クリアボタンの制御
                defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Insert, false);
                defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Clear, false);

                // フラグをリセット
                this.valueChanged = false;
            }
        }

        /// <summary>
        /// ラジオボタン（入出金区分）を選択した時の画面設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void inOutKindRadio_CheckedChanged(object sender, EventArgs e)
        {
            // Wired by the designer to all four radios; CheckedChanged fires on both the radio
            // that is cleared and the one that is checked.
            RadioButton selectedRadio = sender as RadioButton;

            // 未選択の場合はスルー
            if (!selectedRadio.Checked)
            {
                // Only the newly checked radio reconfigures the labels, so the cleared radio's
                // event cannot overwrite them.
                return;
            }

            // 入金の場合
            if (selectedRadio == inRadio)
            {
                dateLabel.Text = "入金日";
                timeLabel.Text = "入金時間";
                moneyLabel.Text = "入金額";
                moneyNumeric.Maximum = 999999999;
                moneyNumeric.Minimum = 0;
                moneyLabel.Visible = true;
                moneyNumeric.Visible = true;
            }

            // 出金の場合
            if (selectedRadio == outRadio)
            {
                dateLabel.Text = "出金日";
                timeLabel.Text = "出金時間";
                moneyLabel.Text = "出金額";
                // Withdrawals are entered as negative numbers: the range becomes -999999999 to 0.
                moneyNumeric.Maximum = 0;
                moneyNumeric.Minimum = -999999999;
                moneyLabel.Visible = true;
                moneyNumeric.Visible = true;
            }

            // 両替の場合
            if (selectedRadio == exchangeRadio)
            {
                dateLabel.Text = "両替日";
                timeLabel.Text = "両替時間";
                moneyLabel.Visible = false;
                moneyNumeric.Visible = false;
            }

            // その他の場合
            if (selectedRadio == otherRadio)
            {
                dateLabel.Text = "日付";
                timeLabel.Text = "時間";
                moneyLabel.Visible = false;
                moneyNumeric.Visible = false;
            }
        }

        /// <summary>
        /// フォームロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RegisterInOutForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 担当者変更時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void employeeControl_ValueChanged(object sender, EventArgs e)
        {
            // 担当者の入力が空ならEmployeeControlの制御に任せる
            if (employeeControl.Code == "")
            {
                // An empty code needs no password; this also ends the second event raised when a
                // failed check clears the code.
                return;
            }

            // オプション機能 社員のドロワー操作
            if (ResourceManager.ReceiptConfig.Receipt.RegiChkPassCheck)
            {
                // 担当者パスワードチェック
                Employee employee = employeeControl.GetEmployee();
                // A cancelled or failed password entry clears the employee, which makes the save
                // fail the employee check.
                if (!CheckPassword(employee))
                {
                    employeeControl.Code = "";
                }
            }
        }

        /// <summary>レジロックパスワードチェック画面</summary>
        private bool CheckPassword(Employee employee)
        {
            // パスが設定していなければスルー
            if (employee == null || employee.CashRegPassword == "")
            {
                // An unknown employee or one with no register password passes without a prompt.
                return true;
            }

            // The dialog is shown between BeginInitialize and EndInitialize, and the finally block
            // ends that state even if the dialog throws.
            BeginInitialize();

            try
            {
                RegisterPasswordCheckForm frm = new RegisterPasswordCheckForm(employee);
                frm.ShowDialog();

                // Only the Selected result counts as a correct password.
                return (frm.Result == DetailResult.Selected);
            }
            finally
            {
                EndInitialize();
            }
        }

        /// <summary>
        /// 画面を閉じる際の処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(CancelEventArgs e)
        {
            // 入力状態の確認
            if (ValueChangedCancelCheck() == DialogResult.No)
            {
                // Unsaved input that the user chooses not to discard keeps the form open, and no
                // history entry is written.
                e.Cancel = true;
                return;
            }

            // ドロワー操作
            InternalFuncUseHistoryDao dao = InternalFuncUseHistoryDao.Create();

            // A drawer-use history row is written on every close that is not cancelled, whether or
            // not an entry was saved.
            InternalFuncUseHistory entity = new InternalFuncUseHistory();
            entity.FuncUseKind = new FuncUseKind(FuncKind.Drawer, OperationKind.Insert);
            // 更新の場合の入出金区分
            RegisterInOutKind inOutKind = (this.Result == DetailResult.Inserted) ? this.registerInOut.InOutKind.Clone() : RegisterInOutKind.None;
            // After a save the record's kind is cloned into the mail details; otherwise None is
            // reported.
            entity.MailContents = entity.FuncUseKind.GetMailContents(dao.GetDrawerMailDetail(ResourceManager.CurrentUser.UserName, inOutKind));

            dao.Insert(entity);
        }

        #region レジ入出金　新規データ作成

        /// <summary>
        /// レジ入出金のデータ　初期データ作成
        /// </summary>
        private bool InsertRegisterInOut(bool isOpen)
        {
            // Builds the placeholder written when the drawer opens: kind None, amount 0, empty
            // remark, target date and time of now.
            RegisterInOut entity = new RegisterInOut();

            // レジコード
            entity.RegisterCode = ResourceManager.ReceiptConfig.Receipt.UseRegisterCode;
            // 番号
            entity.HistoryNumber = registerInOutDao.GetHistoryNumber();

            if (entity.HistoryNumber == null)
            {
                // Returns false without writing when no history number can be obtained.
                return false;
            }

            entity.InOutKind = RegisterInOutKind.None;
            // 開く時間を作成
            entity.TargetDate = DateTime.Today;
            entity.TargetTime = Time.Now;
            entity.OpenDate = (isOpen) ? DateTime.Today : SalonFactoryCommon.NULL_DATE;
            // Without a connected drawer the open stamp is the null date with time 00:00.
            entity.OpenTime = (isOpen) ? Time.Now : new Time(0, 0);
            // ユーザーコード
            entity.UserCode = ResourceManager.CurrentUser.UserCode;
            // 金額
            entity.Money = 0;
            // 理由
            entity.Remark = "";

            registerInOutDao.Insert(entity);

            if (InsertError(registerInOutDao))
            {
                return false;
            }

            // Kept so the user's first save updates this row instead of adding another.
            this.registerInOut = entity;

            return true;
        }

        #endregion

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースの破棄
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components only on an explicit Dispose; the base class handles
            // the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegisterInOutForm));
            Cloud.SalonFactory.Common.Types.Time time1 = new Cloud.SalonFactory.Common.Types.Time();
            this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
            this.otherRadio = new System.Windows.Forms.RadioButton();
            this.messageKindLabel1 = new Cloud.SalonFactory.Client.Controls.MessageKindLabel();
            this.title1 = new Cloud.SalonFactory.Client.Controls.OptionTitle();
            this.reasonTextBox = new Cloud.SalonFactory.Client.Controls.LimitTextBox();
            this.employeeControl = new Cloud.SalonFactory.Client.Controls.EmployeeCodeControl();
            this.moneyNumeric = new Cloud.SalonFactory.Client.Controls.Numeric2();
            this.timeControl = new Cloud.SalonFactory.Client.Controls.TimeHMControl();
            this.dateControl = new Cloud.SalonFactory.Client.Controls.Date();
            this.label5 = new System.Windows.Forms.Label();
            this.moneyLabel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.timeLabel = new System.Windows.Forms.Label();
            this.dateLabel = new System.Windows.Forms.Label();
            this.exchangeRadio = new System.Windows.Forms.RadioButton();
            this.outRadio = new System.Windows.Forms.RadioButton();
            this.inRadio = new System.Windows.Forms.RadioButton();
            this.defaultMenu1 = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
            this.frame1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
            this.SuspendLayout();
            // 
            // frame1
            // 
            this.frame1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.frame1.BackColor = System.Drawing.Color.White;
            this.frame1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame1.BackgroundImage")));
            this.frame1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.frame1.Controls.Add(this.otherRadio);
            this.frame1.Controls.Add(this.messageKindLabel1);
            this.frame1.Controls.Add(this.title1);
            this.frame1.Controls.Add(this.reasonTextBox);
            this.frame1.Controls.Add(this.employeeControl);
            this.frame1.Controls.Add(this.moneyNumeric);
            this.frame1.Controls.Add(this.timeControl);
            this.frame1.Controls.Add(this.dateControl);
            this.frame1.Controls.Add(this.label5);
            this.frame1.Controls.Add(this.moneyLabel);
            this.frame1.Controls.Add(this.label3);
            this.frame1.Controls.Add(this.timeLabel);
            this.frame1.Controls.Add(this.dateLabel);
            this.frame1.Controls.Add(this.exchangeRadio);
            this.frame1.Controls.Add(this.outRadio);
            this.frame1.Controls.Add(this.inRadio);
            this.frame1.Location = new System.Drawing.Point(12, 86);
            this.frame1.Name = "frame1";
            this.frame1.Size = new System.Drawing.Size(383, 292);
            this.frame1.TabIndex = 0;
            // 
            // otherRadio
            // 
            this.otherRadio.AutoSize = true;
            this.otherRadio.Location = new System.Drawing.Point(200, 65);
            this.otherRadio.Name = "otherRadio";
            this.otherRadio.Size = new System.Drawing.Size(54, 16);
            this.otherRadio.TabIndex = 15;
            this.otherRadio.TabStop = true;
            this.otherRadio.Text = "その他";
            this.otherRadio.UseVisualStyleBackColor = true;
            this.otherRadio.CheckedChanged += new System.EventHandler(this.inOutKindRadio_CheckedChanged);
            // 
            // messageKindLabel1
            // 
            this.messageKindLabel1.AutoSize = true;
            this.messageKindLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.messageKindLabel1.Location = new System.Drawing.Point(237, 32);
            this.messageKindLabel1.Name = "messageKindLabel1";
            this.messageKindLabel1.Size = new System.Drawing.Size(105, 12);
            this.messageKindLabel1.TabIndex = 14;
            this.messageKindLabel1.Text = "messageKindLabel1";
            // 
            // title1
            // 
            this.title1.IsAvailable = false;
            this.title1.Location = new System.Drawing.Point(41, 25);
            this.title1.Name = "title1";
            this.title1.Size = new System.Drawing.Size(195, 25);
            this.title1.TabIndex = 13;
            this.title1.TabStop = false;
            this.title1.Text = "新しい入出金の登録";
            this.title1.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.rejiIcon;
            // 
            // reasonTextBox
            // 
            this.reasonTextBox.Location = new System.Drawing.Point(112, 206);
            this.reasonTextBox.Multiline = true;
            this.reasonTextBox.Name = "reasonTextBox";
            this.reasonTextBox.Size = new System.Drawing.Size(233, 51);
            this.reasonTextBox.TabIndex = 12;
            // 
            // employeeControl
            // 
            this.employeeControl.Code = "";
            this.employeeControl.Location = new System.Drawing.Point(112, 149);
            this.employeeControl.Name = "employeeControl";
            this.employeeControl.Size = new System.Drawing.Size(233, 20);
            this.employeeControl.TabIndex = 11;
            this.employeeControl.Type = Cloud.SalonFactory.Client.Controls.EmployeeCodeControl.ListType.ActiveOnly;
            // 
            // moneyNumeric
            // 
            this.moneyNumeric.AllowEmpty = false;
            this.moneyNumeric.ButtonPosition = 3;
            this.moneyNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.moneyNumeric.Location = new System.Drawing.Point(112, 176);
            this.moneyNumeric.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.moneyNumeric.Minimum = new decimal(new int[] {
            99999999,
            0,
            0,
            -2147483648});
            this.moneyNumeric.MinUnit = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.moneyNumeric.Name = "moneyNumeric";
            this.moneyNumeric.Size = new System.Drawing.Size(130, 20);
            this.moneyNumeric.TabIndex = 10;
            this.moneyNumeric.UnitText = "";
            this.moneyNumeric.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // timeControl
            // 
            this.timeControl.Hour = 21;
            this.timeControl.Location = new System.Drawing.Point(112, 122);
            this.timeControl.MinMinuteUnit = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.timeControl.MinuteIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.timeControl.Minutes = 37;
            this.timeControl.Name = "timeControl";
            this.timeControl.Size = new System.Drawing.Size(104, 20);
            this.timeControl.TabIndex = 9;
            time1.Hour = 21;
            time1.Minute = 37;
            this.timeControl.Value = time1;
            this.timeControl.ZeroReturn = false;
            // 
            // dateControl
            // 
            this.dateControl.Location = new System.Drawing.Point(112, 95);
            this.dateControl.Name = "dateControl";
            this.dateControl.Size = new System.Drawing.Size(218, 20);
            this.dateControl.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(39, 209);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(31, 12);
            this.label5.TabIndex = 7;
            this.label5.Text = "理由";
            // 
            // moneyLabel
            // 
            this.moneyLabel.AutoSize = true;
            this.moneyLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.moneyLabel.Location = new System.Drawing.Point(39, 180);
            this.moneyLabel.Name = "moneyLabel";
            this.moneyLabel.Size = new System.Drawing.Size(44, 12);
            this.moneyLabel.TabIndex = 6;
            this.moneyLabel.Text = "入金額";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(39, 153);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "担当者";
            // 
            // timeLabel
            // 
            this.timeLabel.AutoSize = true;
            this.timeLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.timeLabel.Location = new System.Drawing.Point(39, 126);
            this.timeLabel.Name = "timeLabel";
            this.timeLabel.Size = new System.Drawing.Size(57, 12);
            this.timeLabel.TabIndex = 4;
            this.timeLabel.Text = "入金時間";
            // 
            // dateLabel
            // 
            this.dateLabel.AutoSize = true;
            this.dateLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dateLabel.Location = new System.Drawing.Point(39, 97);
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Size = new System.Drawing.Size(44, 12);
            this.dateLabel.TabIndex = 3;
            this.dateLabel.Text = "入金日";
            // 
            // exchangeRadio
            // 
            this.exchangeRadio.AutoSize = true;
            this.exchangeRadio.Location = new System.Drawing.Point(147, 65);
            this.exchangeRadio.Name = "exchangeRadio";
            this.exchangeRadio.Size = new System.Drawing.Size(47, 16);
            this.exchangeRadio.TabIndex = 2;
            this.exchangeRadio.TabStop = true;
            this.exchangeRadio.Text = "両替";
            this.exchangeRadio.UseVisualStyleBackColor = true;
            this.exchangeRadio.CheckedChanged += new System.EventHandler(this.inOutKindRadio_CheckedChanged);
            // 
            // outRadio
            // 
            this.outRadio.AutoSize = true;
            this.outRadio.Location = new System.Drawing.Point(94, 65);
            this.outRadio.Name = "outRadio";
            this.outRadio.Size = new System.Drawing.Size(47, 16);
            this.outRadio.TabIndex = 1;
            this.outRadio.TabStop = true;
            this.outRadio.Text = "出金";
            this.outRadio.UseVisualStyleBackColor = true;
            this.outRadio.CheckedChanged += new System.EventHandler(this.inOutKindRadio_CheckedChanged);
            // 
            // inRadio
            // 
            this.inRadio.AutoSize = true;
            this.inRadio.Location = new System.Drawing.Point(41, 65);
            this.inRadio.Name = "inRadio";
            this.inRadio.Size = new System.Drawing.Size(47, 16);
            this.inRadio.TabIndex = 0;
            this.inRadio.TabStop = true;
            this.inRadio.Text = "入金";
            this.inRadio.UseVisualStyleBackColor = true;
            this.inRadio.CheckedChanged += new System.EventHandler(this.inOutKindRadio_CheckedChanged);
            // 
            // defaultMenu1
            // 
            this.defaultMenu1.ActiveControl = null;
            this.defaultMenu1.Dock = System.Windows.Forms.DockStyle.Top;
            this.defaultMenu1.Location = new System.Drawing.Point(0, 0);
            this.defaultMenu1.Name = "defaultMenu1";
            this.defaultMenu1.Size = new System.Drawing.Size(407, 80);
            this.defaultMenu1.TabIndex = 1;
            this.defaultMenu1.MenuClick += new Cloud.SalonFactory.Client.Controls.MenuClickEventHandler(this.defaultMenu1_MenuClick);
            // 
            // RegisterInOutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(407, 390);
            this.Controls.Add(this.defaultMenu1);
            this.Controls.Add(this.frame1);
            this.Name = "RegisterInOutForm";
            this.Text = "RegisterInOutForm";
            this.Load += new System.EventHandler(this.RegisterInOutForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
            this.frame1.ResumeLayout(false);
            this.frame1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private SalonFactory.Client.Controls.Frame frame1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label moneyLabel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label timeLabel;
        private System.Windows.Forms.Label dateLabel;
        /// <summary>
        /// One of the four kind radios; only the checked one decides the saved kind and the amount
        /// range.
        /// </summary>
        private System.Windows.Forms.RadioButton exchangeRadio;
        private System.Windows.Forms.RadioButton outRadio;
        private System.Windows.Forms.RadioButton inRadio;
        private SalonFactory.Client.Controls.DefaultMenu defaultMenu1;
        private SalonFactory.Client.Controls.LimitTextBox reasonTextBox;
        private SalonFactory.Client.Controls.EmployeeCodeControl employeeControl;
        /// <summary>
        /// The designer range of -99999999 to 99999999 is replaced when Initialize checks inRadio,
        /// which sets 0 to 999999999.
        /// </summary>
        private SalonFactory.Client.Controls.Numeric2 moneyNumeric;
        private SalonFactory.Client.Controls.TimeHMControl timeControl;
        private SalonFactory.Client.Controls.Date dateControl;
        private SalonFactory.Client.Controls.OptionTitle title1;
        private SalonFactory.Client.Controls.MessageKindLabel messageKindLabel1;
        /// <summary>
        /// Selecting this radio saves kind Uncertainly with an amount of 0.
        /// </summary>
        private System.Windows.Forms.RadioButton otherRadio;
    }
}
