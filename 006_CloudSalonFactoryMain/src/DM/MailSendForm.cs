/*
 * Runs the screen where an e-mail mailing is created, viewed, activated or deactivated, or
 * deleted. The constructor picks one of three modes from its arguments, and Initialize fills the
 * controls from the stored setting or from defaults. Value-change handlers are attached only after
 * loading, so that loading does not enable the confirm button. Picking a mail kind radio changes
 * which panels are shown and which message template is used. The customer sheet holds the
 * recipients, each row tagged with its Customer. The confirm button builds a fresh DMMailSetting
 * and, for sales kinds, a DMHistory, and passes them to MailSendConfirmForm, which saves them.
 */
using System;
using System.Collections.Generic;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Main.Customers;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Cloud.SalonFactory.Main.Options;
using Cloud.SalonFactory.Client.ComponentModel;

namespace Cloud.SalonFactory.Main.DM
{
    public partial class MailSendForm : SalonFactoryDetailFormBase
    {
        //******************************* メンバ変数 ****************************************

        // DTO
        private DMMailSetting dmMailSetting;
        /// <summary>
        /// Send history tied to the setting. Initialize loads it only in Update mode for a sales
        /// mail kind. Delete, the confirm dialog and the history clone in confirmButton_Click all
        /// read it, so it stays null in every other case.
        /// </summary>
        private DMHistory dmHistory;

        // 『DMMailServerSettingDao』インスタンス( メールサーバー設定 のDAO )
        private DMMailServerSettingDao dmMailServerSettingDao = DMMailServerSettingDao.Create();

        // モード
        private Mode mode;

        // セルボタン
        private SpreadCellButton cellButton;

        // セルレイアウト
        private SpreadCellLayout spreadLayout;

        // モード
        private enum Mode 
        { 
            /// <summary>
            /// New means no setting and no customer list were given. Update means an existing
            /// setting was given. Sales means no setting but a preset customer list. In Sales mode
            /// only the two sales radios stay visible.
            /// </summary>
            New,
            Update,
            Sales, 
        };


        //******************************** コンストラクタ ************************************
        public MailSendForm()
            : this(null, null)
        {
        }

        // ※新規モードでの呼出
        public MailSendForm(DMMailSetting dmMailSetting)
            : this(dmMailSetting, null)
        {
        }

        //********************************************************************************************
        public MailSendForm(DMMailSetting dmMailSetting, IList<Customer> customerList)
        //********************************************************************************************
        {
            // Builds the designer controls first. Every later step, including mode selection and
            // Initialize, works on these controls.
            InitializeComponent();

            this.dmMailSetting = dmMailSetting;

            // 初期化
            if (dmMailSetting == null)
            {
                // A customer list with no setting opens the form as a sales mailing for those
                // customers. A null list opens a blank new mailing.
                mode = customerList == null ? Mode.New : Mode.Sales;
            }
            else
            {
                // When a setting is given, the mode is Update whether or not a customer list was
                // also passed. For a sales kind, Initialize then replaces the list with the
                // customers from the stored history.
                mode = Mode.Update;
            }

            // Runs the rest of the setup after mode is fixed, because Initialize and
            // SetControlValue branch on it.
            Initialize(customerList);
        }



        //************************************* メソッド *************************************

        //****************************************************************************************
        private void Initialize(IList<Customer> customerList)
        //****************************************************************************************
        {
            // Layout stays suspended while controls are filled. It resumes at the end of this
            // method, but only when the initialization-error check passes.
            this.SuspendLayout();
            this.Text = "メール送信設定";

            // 共通初期化
            InitializeForm(this.Text);
            // DesignSpread must run before the cell button and OnLayout below, because it creates
            // spreadLayout and sets the sheet's three columns.
            InitializeSpread(this.spread);

            // スプレッド
            DesignSpread();

            // メール権限判定
            title1.IsAvailable = ResourceManager.Option.IsDMAvailable();

            // Puts a delete button in each data row's third column. spread_CellClick removes the
            // row when that column is clicked.
            cellButton = new SpreadCellButton(spread);
            cellButton.AddItem(SpreadCellButton.ButtonType.Delete);
            // Lays out the sheet while it is still empty. Rows are added later in SetControlValue.
            spreadLayout.OnLayout();

            //メール設定メニューのアクセス権限
            mailSettingButton.Enabled = ResourceManager.CurrentUser.DMAuthorizeFlag.IsAble(4);

            // 初期化
            if (this.mode == Mode.Update)
            {
                // Delete and Deactive menu items exist only for an existing setting. New and Sales
                // forms get neither, so defaultMenu1_MenuClick can only reach Delete and Update in
                // Update mode.
                defaultMenu1.AddItem(DefaultMenu.MenuType.Delete);
                defaultMenu1.AddItem(DefaultMenu.MenuType.Deactive);

                // A LastSendDatetime equal to NULL_DATE means the setting has never been sent.
                // Only then are Delete and Deactive shown, each depending on the active state.
                // Once it has been sent, both are hidden.
                if (dmMailSetting.LastSendDatetime == SalonFactoryCommon.NULL_DATE)
                {
                    this.defaultMenu1.SetMenuVisible(DefaultMenu.MenuType.Deactive,
                       !dmMailSetting.ActiveKind.IsActive());

                    this.defaultMenu1.SetMenuVisible(DefaultMenu.MenuType.Delete,
                       dmMailSetting.ActiveKind.IsActive());
                }
                else
                {
                    this.defaultMenu1.SetMenuVisible(DefaultMenu.MenuType.Deactive, false);
                    this.defaultMenu1.SetMenuVisible(DefaultMenu.MenuType.Delete, false);
                }

                // The Active item is added only for never-sent settings, so a setting that has
                // already been sent cannot be toggled from the menu.
                if (dmMailSetting.LastSendDatetime == SalonFactoryCommon.NULL_DATE)
                {
                    this.defaultMenu1.AddItem(DefaultMenu.MenuType.Active);
                }

                // 販促メールの場合、送信メールの履歴から送信対象者を取得する
                if (dmMailSetting.DMEmailKind.IsSales())
                {
                    // DAO
                    DMHistoryDao dao = DMHistoryDao.Create();

                    // Loads the history stored under this setting's number. Delete and the confirm
                    // dialog use it later.
                    dmHistory = dao.GetDMHistoryFromSettingNumber(dmMailSetting.SettingNumber);

                    // The passed-in customer list is replaced by the recipients recorded in the
                    // history. The sheet therefore shows who the mailing actually targets.
                    customerList = dmHistory.GetCustomerList();
                }
            }

            // 販促メールでの起動の場合
            else if (this.mode == Mode.Sales)
            {
                // コンポーネントの設定
                this.reserveRadio.Visible = false;
                this.intervalRadio.Visible = false;
                this.firstRadio.Visible = false;
                this.thankYouRadio.Visible = false;
                this.birthdayRadio.Visible = false;

            }

            // メールの種類が切り替わる毎に対応したメール雛形を設定
            this.nowRadio.CheckedChanged += delegate(Object c, EventArgs e)
            {
                // Each radio change sends the newly chosen kind to the message control. It runs
                // alongside salesMailRadio_CheckedChanged, which the designer wired earlier, and
                // value_Changed, which SetEvent adds later.
                mailMessageControl1.SetDMEmailKind(GetDMEmailKind());
            };
            this.specifyRadio.CheckedChanged += delegate(Object c, EventArgs e)
            {
                mailMessageControl1.SetDMEmailKind(GetDMEmailKind());
            };
            this.reserveRadio.CheckedChanged += delegate(Object c, EventArgs e)
            {
                mailMessageControl1.SetDMEmailKind(GetDMEmailKind());
            };
            this.intervalRadio.CheckedChanged += delegate(Object c, EventArgs e)
            {
                mailMessageControl1.SetDMEmailKind(GetDMEmailKind());
            };
            this.firstRadio.CheckedChanged += delegate(Object c, EventArgs e)
            {
                mailMessageControl1.SetDMEmailKind(GetDMEmailKind());
            };
            this.thankYouRadio.CheckedChanged += delegate(Object c, EventArgs e)
            {
                mailMessageControl1.SetDMEmailKind(GetDMEmailKind());
            };
            this.birthdayRadio.CheckedChanged += delegate(Object c, EventArgs e)
            {
                mailMessageControl1.SetDMEmailKind(GetDMEmailKind());
            };

            // Fills the controls before SetEvent attaches value_Changed. This way, the radio and
            // text changes made during loading do not mark the form as changed.
            this.SetControlValue(customerList);

            // INIT処理終了
            if (CheckInitializeError(dmMailServerSettingDao))
            {
                // On an initialization error from the mail-server DAO, the method ends here, so
                // the value-change handlers are never attached.
                return;
            }

            // テキスト変更等のイベントをセットする
            this.SetEvent();

            // Resumes the layout suspended at the start. It is reached only when the error check
            // passed.
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        //******************************************************************************************
        private void DesignSpread()
        //******************************************************************************************
        {
            FarPoint.Win.Spread.TipAppearance tipEffect = new FarPoint.Win.Spread.TipAppearance();

            this.spread.About = "2.5.2012.2005";
            this.spread.AccessibleDescription = "spead, Sheet1, Row 0, Column 0, ";
            this.spread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.spread.BackColor = System.Drawing.Color.White;
            this.spread.Name = "srpead";
            this.spread.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.spread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.spread_Sheet});
            this.spread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.spread.TabIndex = 13;
            tipEffect.BackColor = System.Drawing.SystemColors.Info;
            tipEffect.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            tipEffect.ForeColor = System.Drawing.SystemColors.InfoText;
            this.spread.TextTipAppearance = tipEffect;
            // The sheet's only click handling is here. spread_CellClick acts only on the delete
            // column.
            this.spread.CellClick += new CellClickEventHandler(this.spread_CellClick);

            this.spread_Sheet.SheetName = "Sheet1";
            this.spread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            // The sheet has three columns: name, e-mail address and delete button. It starts with
            // zero rows, and AddCustomerList grows the row count as customers are added.
            this.spread_Sheet.ColumnCount = 3;
            this.spread_Sheet.RowCount = 0;

            this.spread_Sheet.ColumnHeader.Cells.Get(0, 0).Value = "顧客名";
            this.spread_Sheet.ColumnHeader.Cells.Get(0, 1).Value = "Ｅメール";
            this.spread_Sheet.ColumnHeader.Cells.Get(0, 2).Value = "削";

            this.spread_Sheet.Columns.Get(0).CellType = SpreadCellTypeUtil.GetTextCellType();
            this.spread_Sheet.Columns.Get(0).HorizontalAlignment = CellHorizontalAlignment.Left;
            // Locked columns keep the name and address read-only. Rows can only be added through
            // the customer dialog or removed with the delete cell.
            this.spread_Sheet.Columns.Get(0).Locked = true;
            this.spread_Sheet.Columns.Get(0).Width = 150f;

            this.spread_Sheet.Columns.Get(1).CellType = SpreadCellTypeUtil.GetTextCellType();
            this.spread_Sheet.Columns.Get(1).HorizontalAlignment = CellHorizontalAlignment.Left;
            this.spread_Sheet.Columns.Get(1).Locked = true;
            this.spread_Sheet.Columns.Get(1).Width = 150f;

            this.spread_Sheet.Columns.Get(2).Locked = true;
            this.spread_Sheet.Columns.Get(2).Width = 23f;

            // The delete column uses a stretched image cell. SpreadCellButton fills it per row
            // through SetButton.
            ImageCellType imageCellType = new ImageCellType();
            imageCellType.Style = FarPoint.Win.RenderStyle.Stretch;
            this.spread_Sheet.Columns.Get(2).CellType = imageCellType;

            this.spread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.spread.SetActiveViewport(0, 1, 0);
            this.spread_Sheet.SelectionStyle = FarPoint.Win.Spread.SelectionStyles.None;
            // The CellLayout column widths repeat the widths set above. spreadLayout tracks
            // DataRowCount, the number of rows that hold customers, separately from the sheet's
            // RowCount.
            this.spreadLayout = new SpreadCellLayout(this.spread, new CellLayout());
        }

        //****************************************************************************************
        private void SetControlValue(IList<Customer> customerList)
        //****************************************************************************************
        {
            // テンプレート上書き保存ボタンは使用不可
            templateUpdateSaveButton.Enabled = false;

            // メッセージクリア
            this.messageKindLabel1.MessageTypeClear();

            // メールサーバー設定存在チェック
            bool isMailServerSetting = dmMailServerSettingDao.IsRegistered();
            // If the mail-server lookup fails, an error is shown and the method returns before any
            // field is filled. Initialize then checks the same DAO through CheckInitializeError.
            if (dmMailServerSettingDao.IsError())
            {
                if (!SearchError(dmMailServerSettingDao))
                {
                    SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                }
                // SearchError returns false when it did not report the error itself, so the
                // generic unexpected-error message is shown only in that case.
                return;
            }

            // テストメール
            testMailControl.Enabled = isMailServerSetting;
            // Test sending needs a registered mail server. Both controls stay disabled until
            // mailSettingButton_Click finds one.
            testMailButton.Enabled = isMailServerSetting;

            // メモ
            memoTitleLabel.Visible = false;
            memoTextBox.Visible = false;

                // 変更の場合
            if (this.mode == Mode.Update)
            {
                // An inactive setting is shown with almost every control in frame1 disabled, so it
                // can be viewed but not edited until it is reactivated.
                SetFormEnabled(dmMailSetting.ActiveKind.IsActive());

                // 顧客リスト表示非表示切替え
                customerListPanel.Visible = dmMailSetting.DMEmailKind.IsSales();

                // 送信担当者
                this.employeeCode.Code = dmMailSetting.CreateEmployee.EmployeeCode;

                // 件名 本文
                this.mailMessageControl1.Subject = dmMailSetting.Subject;
                this.mailMessageControl1.Body = dmMailSetting.Body;

                // メモ
                memoTextBox.Text = dmMailSetting.Remark;
                // 概要
                overviewTextBox.Text = dmMailSetting.Overview;

                // Checks the radio for the stored kind. This runs the designer handler and the
                // template delegate but not value_Changed, which SetEvent has not attached yet.
                SetDMEmailKind(dmMailSetting.DMEmailKind);

                // 送信タイミング
                emailKindLabel.Text = dmMailSetting.DMEmailKind.Name;

                // The kind cannot be changed for an existing setting. The radios are hidden and
                // emailKindLabel shows the kind's name instead.
                this.dmEmailKindPanel.Visible = false;
                // The timing controls are filled by kind. An immediate send shows today's date,
                // interval 0 and the current time. A date-time send shows the stored date and
                // time. Every other kind shows today, the stored interval and the stored time.
                if (dmMailSetting.DMEmailKind.IsSameKind(DMEmailKind.Just))
                {
                    timingDateControl.SetValue(DateTime.Today);
                    this.sendIntervalControl.SetInterval(0);
                    timingTime.Value = Time.Now;
                }
                else if (dmMailSetting.DMEmailKind.IsSameKind(DMEmailKind.Datetime))
                {
                    timingDateControl.SetValue(dmMailSetting.SendDate);
                    this.sendIntervalControl.SetInterval(0);
                    timingTime.Value = dmMailSetting.SendTime;
                }
                else
                {
                    timingDateControl.SetValue(DateTime.Today);
                    this.sendIntervalControl.SetInterval(dmMailSetting.SendInterval);
                    timingTime.Value = dmMailSetting.SendTime;
                }

                // The completion-report box reflects the stored CompleteReportKind.IsSend flag.
                this.completeReportCheckBox.Checked = dmMailSetting.CompleteReportKind.IsSend;
            }
            // 新規登録の場合
            else
            {
                employeeCode.Code = "";
                mailMessageControl1.Subject = "";
                mailMessageControl1.Body = "";
                memoTextBox.Text = "";
                overviewTextBox.Text = "";
                // New and Sales forms start with the immediate sales kind. This shows the customer
                // list and hides the timing panel through salesMailRadio_CheckedChanged.
                SetDMEmailKind(DMEmailKind.Just);

                timingDateControl.SetValue(DateTime.Today);//予約日はない為今日の日付
                this.sendIntervalControl.SetInterval(0);
                timingTime.Value = Time.Now;

                // The kind label is used only in Update mode, where it replaces the hidden radios.
                emailKindLabel.Visible = false;

                // A new mailing asks for a completion report by default.
                this.completeReportCheckBox.Checked = true;
            }

            // 件数
            countLabel.Text = 0 + "件";

            // 対象者一覧をセットする
            if (customerList != null)
            {
                // SetCustomerList ends by calling value_Changed, which enables the confirm button.
                // The next statement disables it again, so a freshly opened form always starts
                // with confirm disabled.
                SetCustomerList(customerList);
            }

            // 確認ボタンは使用不可
            confirmButton.Enabled = false;
        }


        //****************************************************************************************
        private void SetEvent()
        //****************************************************************************************
        {
            // テキスト値変更

            employeeCode.ValueChanged += value_Changed;
            // All seven kind radios feed value_Changed. Because CheckedChanged fires on both the
            // radio being cleared and the radio being checked, one switch calls it twice.
            nowRadio.CheckedChanged += value_Changed;
            specifyRadio.CheckedChanged += value_Changed;
            reserveRadio.CheckedChanged += value_Changed;
            intervalRadio.CheckedChanged += value_Changed;
            firstRadio.CheckedChanged += value_Changed;
            thankYouRadio.CheckedChanged += value_Changed;
            birthdayRadio.CheckedChanged += value_Changed;
            sendIntervalControl.ValueChanged += value_Changed;
            timingDateControl.ValueChanged += value_Changed;
            timingTime.ValueChanged += value_Changed;
            mailMessageControl1.ValueChanged += value_Changed;
            overviewTextBox.TextChanged += value_Changed;
            // The memo box is not in this list, so editing the memo alone does not enable the
            // confirm button.
            completeReportCheckBox.CheckedChanged += value_Changed;
        }

        //****************************************************************************************
        private void SetCustomerList(IList<Customer> customerList)
        //****************************************************************************************
        {
            // Empties the sheet and resets the data-row counter so that AddCustomerList appends
            // from row 0. The result is a full replacement rather than a merge.
            spread_Sheet.RowCount = 0;
            spreadLayout.DataRowCount = 0;
            // Both callers go through here, so a list from the customer dialog replaces the
            // current recipients instead of adding to them.
            AddCustomerList(customerList);
        }

        //******************************************************************************************
        private void AddCustomerList(IList<Customer> customerList)
        //******************************************************************************************
        {
            // A null list leaves the sheet as it is and skips value_Changed.
            if (customerList == null)
            {
                return;
            }

            // 顧客コードのリスト
            IList<string> customerCodeList = new List<string>();
            // Collects the codes already on the sheet. Rows whose Tag is not a Customer are
            // skipped.
            for (int row = 0; row < spread_Sheet.RowCount; row++)
            {
                // 顧客
                Customer customer = spread_Sheet.Rows[row].Tag as Customer;
                if (customer != null)
                {
                    customerCodeList.Add(customer.CustomerCode);
                }
            }

            foreach (Customer customer in customerList)
            {
                // Customers are matched by CustomerCode. For example, with A and B on the sheet
                // and a list of A and C, only C is added: DataRowCount goes from 2 to 3 and C goes
                // into row 2. A code that appears twice in the incoming list is not checked
                // against itself.
                if (!customerCodeList.Contains(customer.CustomerCode))
                {
                    this.spreadLayout.DataRowCount++;

                    // RowCount is only ever raised here, never lowered, so rows the sheet already
                    // has are reused before new ones are added.
                    if (this.spread_Sheet.RowCount < this.spreadLayout.DataRowCount)
                    {
                        this.spread_Sheet.RowCount = this.spreadLayout.DataRowCount;
                    }

                    // The new customer's row is the last data row, which is DataRowCount minus 1.
                    int row = this.spreadLayout.DataRowCount - 1;

                    this.spread_Sheet.Cells[row, 0].Value = customer.Name.ToString();
                    this.spread_Sheet.Cells[row, 1].Value = customer.Mail.ToString();
                    // Fills the row's third column with the delete button that spread_CellClick
                    // responds to.
                    this.cellButton.SetButton(row, 2, "DL");

                    // The Customer object is kept on the row. Duplicate checks, the confirm step
                    // and customerSelectButton_Click all read recipients back from this tag, not
                    // from the cell text.
                    this.spread_Sheet.Rows[row].Tag = customer;

                    // An address with an empty user part or an empty domain turns the row red. The
                    // row stays in the list, and confirmButton_Click asks again before continuing.
                    if (customer.Mail.User == "" || customer.Mail.Domain == "")
                    {
                        this.spread_Sheet.Rows[row].ForeColor = SalonFactoryCommon.FORE_COLOR_RED;
                    }
                }
            }

            spreadLayout.OnLayout();

            // 件数
            countLabel.Text = spreadLayout.DataRowCount + "件";
            // Adding customers counts as an edit, so the confirm button is enabled.
            value_Changed(this, EventArgs.Empty);
        }

        //****************************************************************************************
        private DMEmailKind GetDMEmailKind()
        //****************************************************************************************
        {
            // The first checked radio, in this fixed order, decides the kind. The radios share one
            // panel, so at most one is checked.
            if (nowRadio.Checked)
            {
                return DMEmailKind.Just;
            }
            else if (specifyRadio.Checked)
            {
                return DMEmailKind.Datetime;
            }
            else if (reserveRadio.Checked)
            {
                return DMEmailKind.Reserve;
            }
            else if (intervalRadio.Checked)
            {
                return DMEmailKind.Interval;
            }
            else if (firstRadio.Checked)
            {
                return DMEmailKind.First;
            }
            else if (thankYouRadio.Checked)
            {
                return DMEmailKind.ThankYou;
            }
            else if (birthdayRadio.Checked)
            {
                return DMEmailKind.Birthday;
            }

            // Returns null when no radio is checked. confirmButton_Click treats null as a missing
            // kind selection.
            return null;
        }

        //********************************************************************************
        private void SetDMEmailKind(DMEmailKind kind)
        //********************************************************************************
        {
            // Maps the kind's one-letter code to its radio, the reverse of GetDMEmailKind. Any
            // other code checks no radio.
            switch (kind.Kind)
            {
                case "B":
                    birthdayRadio.Checked = true;
                    break;
                case "D":
                    specifyRadio.Checked = true;
                    break;
                case "F":
                    firstRadio.Checked = true;
                    break;
                case "I":
                    intervalRadio.Checked = true;
                    break;
                case "J":
                    nowRadio.Checked = true;
                    break;
                case "R":
                    reserveRadio.Checked = true;
                    break;
                case "T":
                    thankYouRadio.Checked = true;
                    break;
            }
        }

        //********************************************************************************
        private void Delete()
        //********************************************************************************
        {
            // 確認
            if (MessageForm.ShowQuestion("削除してよろしいですか？" + Environment.NewLine +
                "（削除したデータは永遠に失われます。）") == System.Windows.Forms.DialogResult.No)
            {
                return;
            }

            // BeginCommunication and EndCommunication wrap the DAO call. The finally block makes
            // sure EndCommunication runs even on return or exception.
            BeginCommunication();
            try
            {
                // 削除処理
                DMMailSettingDao dao = DMMailSettingDao.Create();

                // The loaded history is passed along with the setting. It is null for non-sales
                // kinds, because Initialize loads it only for sales.
                dao.Delete(dmMailSetting, dmHistory);

                if (DeleteError(dao))
                {
                    return;
                }

                // Result is set only after a successful delete, so the caller sees Deleted only
                // when the DAO reported no error.
                Result = DetailResult.Deleted;

                Close();
            }
            finally
            {
                EndCommunication();
            }

        }

        //********************************************************************************
        private void Update()
        //********************************************************************************
        {
            // クローン生成
            DMMailSetting tempDMMailSetting = dmMailSetting.Clone();

            // Works on a clone with the active state flipped, so the form's own setting is not
            // changed if the permission check or the DAO fails.
            tempDMMailSetting.ActiveKind = tempDMMailSetting.ActiveKind.IsActive() ? ActiveKind.Deactive : ActiveKind.Active;

            // メール権限判定
            if (!ResourceManager.Option.IsDMAvailable() && tempDMMailSetting.ActiveKind.IsActive())
            {
                // Turning a setting active without the DM option opens the option-lock dialog
                // instead. It then refreshes the title's availability and returns without saving.
                // Deactivating does not need the option.
                BeginInitialize();
                try
                {
                    OptionLockForm dialog = new OptionLockForm("DMA");
                    dialog.ShowDialog();
                    title1.IsAvailable = ResourceManager.Option.IsDMAvailable();
                }
                finally
                {
                    EndInitialize();
                }
                return;
            }

            BeginCommunication();
            try
            {
                // 更新処理
                DMMailSettingDao dao = DMMailSettingDao.Create();

                // Saves only the active-state change. Other edits on the form are not saved by
                // this call.
                dao.ChangeActiveKind(tempDMMailSetting);

                if (UpdateError(dao))
                {
                    return;
                }

                // The clone becomes the current setting only after the DAO reports success.
                dmMailSetting = tempDMMailSetting;

                // コントロールの設定
                this.SetFormEnabled(dmMailSetting.ActiveKind.IsActive());

                // 確認ボタンを使用不可
                confirmButton.Enabled = false;

                // メッセージ表示
                this.messageKindLabel1.SetMessageType(
                    dmMailSetting.ActiveKind.IsActive() ? MessageType.TurnedActive : MessageType.TurnedDeactive);

                // Menu visibility is recalculated from the new state with the same rule Initialize
                // uses for never-sent settings.
                this.defaultMenu1.SetMenuVisible(DefaultMenu.MenuType.Deactive,
                  !dmMailSetting.ActiveKind.IsActive());

                this.defaultMenu1.SetMenuVisible(DefaultMenu.MenuType.Delete,
                   dmMailSetting.ActiveKind.IsActive());

                Result = DetailResult.Updated;
                // Clears the change flag because the saved state now matches the form.
                valueChanged = false;

            }
            finally
            {
                EndCommunication();
            }

        }

        //******************************************************************************
        private void SetFormEnabled(bool isActive)
        //******************************************************************************
        {
            this.SuspendLayout();

            // Only direct children of frame1 are changed. Controls inside nested panels and frames
            // follow their container's Enabled state.
            foreach (System.Windows.Forms.Control control in this.frame1.Controls)
            {
                // メッセージ、メールサーバー設定は常に有効
                if (control != this.messageKindLabel1 && control != this.mailSettingButton)
                {
                    // messageKindLabel1 and mailSettingButton stay enabled, so status messages
                    // still show and the mail server can still be set up on an inactive setting.
                    control.Enabled = isActive;
                }
            }

            this.ResumeLayout(true);
        }

        //****************************************************************************************
        private void value_Changed(object sender, EventArgs e)
        //****************************************************************************************
        {
            // 表示を変更する
            confirmButton.Enabled = true;
            // Overwriting a template is allowed only while a template is loaded in the message
            // control.
            templateUpdateSaveButton.Enabled = mailMessageControl1.IsSetTemplate();
            // Sets the valueChanged flag for every edit that reaches this handler, including row
            // additions and row deletions.
            valueChanged = true;
        }

        //****************************************************************************************
        private void defaultMenu1_MenuClick(object sender, MenuClickEventArgs e)
        //****************************************************************************************
        {
            // Menu ids select the action. "CL" closes the form, "AC" and "DA" both run the
            // active-state toggle in Update, and "DL" runs Delete. Any other id is ignored.
            switch (e.Id)
            {
                case "CL":
                    this.Close();
                    break;
                // One handler serves both ids because Update always flips the current active state
                // rather than setting a fixed one.
                case "AC":
                case "DA":
                    Update();
                    break;
                case "DL":
                    Delete();
                    break;
            }

        }

        //****************************************************************************************
        private void spread_CellClick(object sender, CellClickEventArgs e)
        //****************************************************************************************
        {
            // 行ヘッダー・列ヘッダー、その他の列なら処理終了
            if (e.ColumnHeader || e.RowHeader || e.Column != 2 ||
                this.spreadLayout.DataRowCount - 1 < e.Row)
            {
                // Only clicks on the delete column of a data row get past this check. For example,
                // with DataRowCount 3, clicking row 3 gives 2 < 3, so the click is ignored.
                return;
            }

            // Removes the clicked row and decreases the data-row count to match. OnLayout then
            // refreshes the layout, and the count label and change state are updated.
            spread_Sheet.Rows[e.Row].Remove();
            this.spreadLayout.DataRowCount--;
            this.spreadLayout.OnLayout();

            // 件数
            countLabel.Text = this.spreadLayout.DataRowCount + "件";
            value_Changed(this, EventArgs.Empty);

        }

        //********************************************************************************
        private void confirmButton_Click(object sender, EventArgs e)
        //********************************************************************************
        {
            // フォーカス
            confirmButton.Focus();

            // 担当者
            Employee emp = this.employeeCode.GetEmployee();
            // Input is checked in a fixed order: staff member, message, kind, then recipients for
            // sales kinds. The first failure shows a tooltip on the offending control and stops.
            if (emp == null)
            {
                ShowInputErrorInputToolTip("送信担当者", employeeCode);
                return;
            }

            // メール
            if (!mailMessageControl1.IsValueCorrect())
            {
                return;
            }

            // メールの種類
            DMEmailKind dmEmailKind = GetDMEmailKind();
            // A null kind means no radio is checked.
            if (dmEmailKind == null)
            {
                ShowInputErrorSelectToolTip("メールの種類", this.dmEmailKindPanel);
                return;
            }

            // Sales kinds need at least one recipient. Other kinds leave history null and are sent
            // without a recipient list from this form.
            if (dmEmailKind.IsSales() && spreadLayout.DataRowCount == 0)
            {
                ShowInputErrorSelectToolTip("送信対象者", customerListPanel);
                return;
            }


            // 送信メール作成
            DMHistory history = null;
            if (dmEmailKind.IsSales())
            {
                // New and Sales forms start a fresh history. Update clones the loaded one, so the
                // stored history is not changed until the dialog saves.
                history = Mode.New == mode || Mode.Sales == mode ? new DMHistory() : dmHistory.Clone();
                history.DMEmailKind = dmEmailKind;
                history.DMKind = DMKind.EMail;
                history.Employee = emp;
                history.Remark = this.memoTextBox.Text;
                history.Overview = this.overviewTextBox.Text;
                // Details are rebuilt from the sheet each time. Every recipient gets the same
                // subject and body.
                history.Details.Clear();
                bool mailAddressMismatch = false;
                // Goes through every sheet row and skips any row without a Customer tag, so only
                // real recipients become details.
                for (int i = 0; i < spread_Sheet.RowCount; i++)
                {
                    Customer customer = spread_Sheet.Rows[i].Tag as Customer;
                    if (customer != null)
                    {
                        DMHistory.Detail detail = new DMHistory.Detail();
                        detail.Customer = customer;
                        detail.Subject = mailMessageControl1.Subject;
                        detail.Body = mailMessageControl1.Body;
                        history.Details.Add(detail);

                        // The flag becomes true at the first recipient with an empty user or
                        // domain and then stays set. All recipients are still added to the
                        // history.
                        if (!mailAddressMismatch)
                        {
                            if (customer.Mail.User == "" || customer.Mail.Domain == "")
                            {
                                mailAddressMismatch = true;
                            }
                        }
                    }
                }

                // Asks once, whatever the number of bad addresses. Any answer other than Yes
                // cancels before any setting is built.
                if (mailAddressMismatch)
                {
                    if (MessageForm.ShowQuestion("メールアドレスが不正な顧客が" + Environment.NewLine +
                        "含まれています。" + Environment.NewLine + "処理を続行してもよろしいですか？")
                        != System.Windows.Forms.DialogResult.Yes)
                    {
                        return;
                    }
                }
            }

            // 送信メールの設定情報
            DMMailSetting setting = null;

            // Update works on a clone, so the form's setting changes only after the confirm dialog
            // succeeds. The new setting is always marked Active.
            setting = Mode.New == mode || Mode.Sales == mode ? new DMMailSetting() : dmMailSetting.Clone();

            setting.ActiveKind = ActiveKind.Active;

            setting.Body = mailMessageControl1.Body;
            setting.CreateEmployee = emp;
            setting.DMEmailKind = dmEmailKind.Clone();
            setting.Remark = dmEmailKind.IsSales() ? this.memoTextBox.Text : "";
            // A send date is kept only for the date-time kind. Every other kind stores NULL_DATE.
            setting.SendDate = (dmEmailKind.IsSameKind(DMEmailKind.Datetime) ? timingDateControl.GetValue() : SalonFactoryCommon.NULL_DATE);
            // Sales kinds store interval 0. Only timed kinds such as interval, first visit,
            // thank-you, reservation and birthday keep the interval control's value.
            setting.SendInterval = dmEmailKind.IsSales() ? 0 : this.sendIntervalControl.GetInterval();
            // An immediate send stores an empty Time. Every other kind stores the chosen send
            // time.
            setting.SendTime = (dmEmailKind.IsSameKind(DMEmailKind.Just) ? new Time() : timingTime.Value);
            setting.Subject = mailMessageControl1.Subject;
            setting.Overview = this.overviewTextBox.Text;
            setting.CompleteReportKind = completeReportCheckBox.Checked ? CompleteReportKind.Send : CompleteReportKind.None;

            // 表示
            BeginInitialize();
            try
            {
                // For a sales kind in Update mode, a clone of the previously saved details is
                // passed as the third argument. In all other cases null is passed.
                MailSendConfirmForm dialog = new MailSendConfirmForm(
                    setting,
                    history,
                    dmEmailKind.IsSales() && mode == Mode.Update ? dmHistory.CloneDetails() : null);
                dialog.ShowDialog();
                title1.IsAvailable = ResourceManager.Option.IsDMAvailable();

                if (dialog.Result == DetailResult.Cancel)
                {
                    return;
                }

                // A non-cancel result counts as Inserted, including when an existing setting was
                // re-saved.
                Result = DetailResult.Inserted;
                // New and Sales forms close right after a successful confirm, with the change flag
                // cleared first.
                if (mode != Mode.Update)
                {
                    valueChanged = false;
                    Close();
                }

                // In Update mode the form stays open and adopts the saved setting and history, so
                // a later confirm clones from them.
                dmMailSetting = setting;
                dmHistory = history;

                // 確認ボタンを使用不可
                confirmButton.Enabled = false;
                // メッセージ表示
                this.messageKindLabel1.SetMessageType(MessageType.Inserted);

                valueChanged = false;
            }
            finally
            {
                // The dialog is opened inside BeginInitialize, and this finally block calls
                // EndInitialize.
                EndInitialize();
            }
        }

        //********************************************************************************
        private void customerSelectButton_Click(object sender, EventArgs e)
        //********************************************************************************
        {
            // The current recipients are gathered from the row tags and passed to the dialog as
            // its starting selection.
            IList<Customer> preCustomerList = new List<Customer>();

            for (int row = 0; row < spread_Sheet.RowCount; row++)
            {
                Customer customer = spread_Sheet.Rows[row].Tag as Customer;
                if (customer != null)
                {
                    preCustomerList.Add(customer);
                }
            }

            BeginInitialize();
            try
            {
                // The dialog is opened in easy-panel mode, limited to selecting customers with
                // e-mail for DM.
                CustomerInfoForm dialog = new CustomerInfoForm(CustomerInfoForm.PanelMode.Easy,
                    CustomerInfoForm.FormMode.DMOnlyEMailSelect, preCustomerList);
                dialog.ShowDialog();
                title1.IsAvailable = ResourceManager.Option.IsDMAvailable();

                if (dialog.Result != DetailResult.Selected)
                {
                    return;
                }

                // The dialog's list replaces the sheet contents. Rows removed in the dialog
                // therefore disappear here as well.
                SetCustomerList(dialog.CustomerList);
            }
            finally
            {
                EndInitialize();
            }
        }

        //********************************************************************************
        private void mailSettingButton_Click(object sender, EventArgs e)
        //********************************************************************************
        {
            BeginInitialize();
            try
            {
                // If the server-settings dialog failed to initialize, it is never shown.
                MailServerSettingForm dialog = new MailServerSettingForm();
                if (dialog.IsInitializeError())
                {
                    return;
                }

                dialog.ShowDialog();
                title1.IsAvailable = ResourceManager.Option.IsDMAvailable();

                if (dialog.Result == DetailResult.Cancel)
                {
                    return;
                }

                // メールサーバー設定存在チェック
                bool isMailServerSetting = dmMailServerSettingDao.IsRegistered();
                // Server registration is checked again after the dialog, because a new server
                // entry may have been saved.
                if (dmMailServerSettingDao.IsError())
                {
                    if (!SearchError(dmMailServerSettingDao))
                    {
                        SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                    }
                    return;
                }

                // テストメール
                testMailControl.Enabled = isMailServerSetting;
                // The test-mail controls follow the refreshed registration state, the same rule
                // SetControlValue applies.
                testMailButton.Enabled = isMailServerSetting;

            }
            finally
            {
                EndInitialize();
            }
        }

        //********************************************************************************
        private void templateLoadButton_Click(object sender, EventArgs e)
        //********************************************************************************
        {
            BeginInitialize();
            try
            {
                // The template currently shown is passed in so the selection dialog can start from
                // it.
                MailTemplateSelectForm dialog = new MailTemplateSelectForm(mailMessageControl1.Template);
                if (dialog.IsInitializeError())
                {
                    return;
                }

                dialog.ShowDialog();

                // Cancelling keeps the current template and the state of the overwrite button.
                if (dialog.Result == DetailResult.Cancel)
                {
                    return;
                }

                // テンプレート表示
                mailMessageControl1.Template = dialog.SelectedTemplate;

                // 上書き保存
                templateUpdateSaveButton.Enabled = (mailMessageControl1.Template == null) ? false : true;
            }
            finally
            {
                EndInitialize();
            }
        }

        //********************************************************************************
        private void templateSaveButton_Click(object sender, EventArgs e)
        //********************************************************************************
        {
            // メール
            if (!mailMessageControl1.IsValueCorrect())
            {
                return;
            }

            // テンプレート
            DMMailTemplate template = new DMMailTemplate();
            // Builds a new, unnamed template from the current subject and body.
            // MailTemplateSaveForm handles naming and saving.
            template.Subject = mailMessageControl1.Subject;
            template.Body = mailMessageControl1.Body;

            BeginInitialize();
            try
            {
                // Nothing in this form changes after the dialog closes. The newly saved template
                // is not loaded into the message control.
                MailTemplateSaveForm dialog = new MailTemplateSaveForm(template);
                if (dialog.IsInitializeError())
                {
                    return;
                }

                dialog.ShowDialog();
            }
            finally
            {
                EndInitialize();
            }
        }

        //********************************************************************************
        private void templateUpdateSaveButton_Click(object sender, EventArgs e)
        //********************************************************************************
        {
            // メール
            if (!mailMessageControl1.IsValueCorrect())
            {
                return;
            }

            // テンプレート
            DMMailTemplate template = mailMessageControl1.GetTemplate();
            // Returns quietly when no template is loaded, since there is nothing to overwrite.
            if (template == null)
            {
                return;
            }

            // 確認
            if (MessageForm.ShowQuestion("テンプレート" + Environment.NewLine
                + "『" + template.Name + "』" + Environment.NewLine + "を上書登録"
                + "します。" + Environment.NewLine + "よろしいですか？") != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            this.BeginCommunication();
            try
            {
                // メール・テンプレート登録
                DMMailTemplateDao templateDao = DMMailTemplateDao.Create();
                // Overwrites the stored template with the edited subject and body, after the Yes
                // confirmation above.
                templateDao.Update(template);
                if (UpdateError(templateDao))
                {
                    return;
                }
                // The saved template is set back on the control so that the control holds what was
                // just stored.
                mailMessageControl1.Template = template;
                MessageForm.ShowInfo("テンプレートを上書登録しました。");
            }
            finally
            {
                this.EndCommunication();
            }
        }

        //********************************************************************************
        private void clearButton_Click(object sender, EventArgs e)
        //********************************************************************************
        {
            // Clears all rows and the counter, the same way as SetCustomerList, but does not call
            // value_Changed.
            spread_Sheet.RowCount = 0;
            spreadLayout.DataRowCount = 0;
            countLabel.Text = spreadLayout.DataRowCount + "件";
            spreadLayout.OnLayout();
        }

        //********************************************************************************
        private void testMailButton_Click(object sender, EventArgs e)
        //********************************************************************************
        {
            // メール権限判定
            if (!ResourceManager.Option.IsDMAvailable())
            {
                BeginInitialize();
                try
                {
                    OptionLockForm dialog = new OptionLockForm("DMA");
                    dialog.ShowDialog();
                    title1.IsAvailable = ResourceManager.Option.IsDMAvailable();
                }
                finally
                {
                    EndInitialize();
                }
                return;
            }

            // ドメインとユーザー取得
            Mail mail = testMailControl.GetMail();
            // An empty domain or user part counts as no address. The check is the same one used to
            // mark red customer rows.
            if (mail.Domain == "" || mail.User == "")
            {
                ShowInputErrorInputToolTip("Ｅメールアドレス", testMailControl);
                return;
            }

            // メール
            if (!mailMessageControl1.IsValueCorrect())
            {
                return;
            }

            BeginInitialize();
            try
            {
                DMMailSettingDao dao = DMMailSettingDao.Create();
                // Sends the current subject and body to the single test address. The last argument
                // is null.
                dao.SendTestMail(mail, mailMessageControl1.Subject, mailMessageControl1.Body, null);
                messageKindLabel1.SetMessage("送信しました");
            }
            finally
            {
                EndInitialize();
            }
        }

        private void salesMailRadio_CheckedChanged(object sender, EventArgs e)
        {
            // The customer list is shown only for the two sales kinds, immediate and date-time.
            // The timed kinds have no recipient list on this form.
            bool isSpecify = (nowRadio.Checked || specifyRadio.Checked);
            this.customerListPanel.Visible = isSpecify;

            // An immediate send needs no timing, so the whole timing panel is hidden.
            timingPanel.Visible = !(nowRadio.Checked);

            // Returning here for the immediate kind skips the interval-maximum switch below, so it
            // keeps whatever maximum was set before.
            if (nowRadio.Checked)
            {
                return;
            }
            else if (specifyRadio.Checked)
            {
                this.timingDateControl.Visible = true;

                this.sendIntervalControl.Visible = false;
            }
            else
            {
                // The date-time kind uses the date picker. Every other kind uses the interval
                // control, which is told the kind before it is shown.
                this.sendIntervalControl.SetDMEmailKind(GetDMEmailKind());

                this.sendIntervalControl.Visible = true;
                this.timingDateControl.Visible = false;
            }

            // The interval, first-visit and thank-you kinds allow up to 180. Every other kind that
            // reaches this point, such as date-time, reservation or birthday, is capped at 100,
            // the same value the designer sets.
            switch (GetDMEmailKind().Kind)
            {
                case "I":
                case "F":
                case "T":
                    this.sendIntervalControl.Maximum = 180;
                    break;
                default:
                    this.sendIntervalControl.Maximum = 100;
                    break;
            }
        }

        /// <summary>
        /// Column layout for spreadLayout. The three widths match the columns set in DesignSpread.
        /// </summary>
        private class CellLayout : CellLayoutBase
        {
            protected override void InitializeLayoutList()
            {
                base.InitializeLayoutList();

                // The base list is replaced with exactly three column entries, keyed 0, 1 and 2 in
                // order.
                layoutList = new HashtableList();
                int col = 0;
                layoutList.Add(col++, new Layout(150f, false));
                layoutList.Add(col++, new Layout(150f, true));
                layoutList.Add(col++, new Layout(23f, false));

                // Rows are 20 high. rowPad is turned on for this sheet.
                rowHeight = 20f;
                rowPad = true;
            }
        }

    }
}
