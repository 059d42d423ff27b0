/*
 * Registers a salon visit slip, either as a walk-in or from an existing reservation. The
 * constructors store the reservation and mode first, then Initialize fills the controls, reserving
 * a new slip number through SlipDao. Only after that fill does it attach the change handlers, so
 * loading data is not taken as a user edit. The Insert menu calls InsertData, which validates the
 * input and builds a Slip from the controls through ReadComingShopForm. For a reservation it also
 * checks that the reservation was not deleted or cancelled, then writes the slip and a use-history
 * entry, and either closes the form or resets it for the next walk-in. OnClosing hands back the
 * reserved numbers.
 */
using System;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Types;
using CustomerKind = Cloud.SalonFactory.Common.Types.CustomerKind;

namespace Cloud.SalonFactory.Main.Slips
{
    /// <summary>
    /// 新しいご来店の登録画面
    /// </summary>
    public partial class ComingShopForm : SalonFactoryDetailFormBase
    {
        /// <summary>
        /// Number reserved by GetNewSlipNumber for the slip being entered. It is replaced after
        /// each walk-in insert that keeps the form open and is passed to ReturnNewCodeNumber when
        /// the form closes.
        /// </summary>
        private LatestNumber slipLatestNumber = new LatestNumber();
        private SlipDao slipDao = SlipDao.Create();
        private Customer customer = new Customer();
        /// <summary>
        /// Reservation the visit comes from, or an empty Reserve for a walk-in. On the insert path
        /// that closes the form, its InstateKind, RowID and possibly Customer are changed in place,
        /// so the object the caller passed in shows the new state. For walk-ins,
        /// customerControl1_CustomerChanged also stores the chosen customer here.
        /// </summary>
        private Reserve reserve;
        /// <summary>
        /// None means walk-in: the Insert menu starts disabled and the form resets after each
        /// insert. Reserve turns on the deleted and cancelled checks and the reservation update on
        /// insert.
        /// </summary>
        private ReserveMode reserveMode;

        #region 初期化

        /// <summary>
        /// 予約がない場合の新しい来店
        /// </summary>
        public ComingShopForm(EntranceMode entranceMode)
            : this(new Reserve(), ReserveMode.None, entranceMode)
        {
        }

        /// <summary>
        ///  予約からの来店
        /// </summary>
        public ComingShopForm(Reserve reserve, ReserveMode reserveMode, EntranceMode entranceMode)
        {
            // These must be set before Initialize, since SetControlValue picks the walk-in or
            // reservation layout from reserveMode and reads the date, time, leader and customer
            // from reserve.
            this.reserve = reserve;
            this.reserveMode = reserveMode;
            this.entranceMode = entranceMode;
            InitializeComponent();
            Initialize();
        }

        private void Initialize()
        {
            this.SuspendLayout();
            this.InitializeForm();

            this.Text = "新しい来店の登録";
            this.title.Text = "新しい来店の登録";
            this.messageKindLabel.MessageTypeClear();

            // The controls are filled before SetValueChangedEvent attaches handlers, so
            // reservation data loaded here does not trip value_Changed or enable Insert.
            SetControlValue();

            //初期化エラーの場合、以降の処理は行わない
            if (this.CheckInitializeError(this.slipDao)) return;

            this.SetValueChangedEvent();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region イベント
        private void ComingShopForm_Load(object sender, EventArgs e)
        {
        }

        private void defaultMenu1_MenuClick(object sender, MenuClickEventArgs e)
        {
            // Menu ids: CL closes the form and IN runs the insert; any other id does nothing.
            if (e.Id == "CL")
            {
                this.Close();
            }
            else if (e.Id == "IN")
            {
                this.InsertData();
            }
        }

        /// <summary>
        /// コントロールの値の変更を検知
        /// </summary>
        private void value_Changed(object sender, EventArgs e)
        {
            // valueChanged acts as a latch: only the first edit after load or after an insert
            // clears the message and enables Insert. InsertData resets it to false after a
            // successful insert.
            if (this.valueChanged) return;

            this.messageKindLabel.MessageTypeClear();

            // In reservation mode the Insert menu is never disabled, so only walk-in entry needs
            // enabling here.
            if (this.reserveMode == ReserveMode.None)
            {
                this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Insert, true);
            }
            this.valueChanged = true;
        }
        #endregion

        #region ローカルメソッド
        /// <summary>
        /// コントロール情報が正しいかを確認
        /// </summary>
        private bool IsControlValueCorrect()
        {
            //主担当者の必須入力チェック
            if (this.leaderEmployeeControl.Code == "")
            {
                // The leader is the only required employee; an empty reception code just means no
                // reception charge row is added.
                this.ShowInputErrorInputToolTip("主担当", this.leaderEmployeeControl);
                return false;
            }

            //顧客区分が新規で顧客コードが入力されていた場合、確認メッセージがでる
            if (this.customerControl1.NewKind.IsNew())
            {
                Customer customer = this.customerControl1.GetCustomer();
                if (customer != null && customer.CustomerCode != "")
                {
                    // When the customer is marked new but already has a code, the DAO judges that
                    // against this slip number, date and time. An empty string means there is no
                    // objection.
                    var message = this.slipDao.GetIsCorrectNewKind(this.slipNumberLabel.Text
                        , customer.CustomerCode
                        , comingShopDate.GetValue()
                        , comingShopTime.Value);

                    if (message != "")
                    {
                        // A non-empty message becomes a yes/no question. Yes accepts the input
                        // without running customerControl1.IsValueCorrect, and No stops the
                        // insert.
                        return MessageForm.ShowQuestion(message) == DialogResult.Yes;
                    }
                }
            }

            return this.customerControl1.IsValueCorrect();
        }

        /// <summary>
        /// 新しいご来店情報を登録
        /// </summary>
        private void InsertData()
        {
            if (!this.IsControlValueCorrect()) return;

            var slip = this.ReadComingShopForm();
            // A separate SlipDao instance does the insert; InsertError and the next
            // GetNewSlipNumber below use this instance.
            var slipDao = SlipDao.Create();

            // Each employee code entered adds one SlipCharge. For example, with both reception and
            // leader set, NotMenuChargeList gains two rows; with only the leader set, it gains
            // one.
            if (this.receptionEmployeeControl.Code != "")
            {
                var slipCharge = this.SetSlipChargeDto(slip.SlipNumber, ChargeKind.Reception, receptionEmployeeControl.Code);
                slip.NotMenuChargeList.Add(slipCharge);
            }
            if (this.leaderEmployeeControl.Code != "")
            {
                var slipCharge = this.SetSlipChargeDto(slip.SlipNumber, ChargeKind.Leader, leaderEmployeeControl.Code);
                slip.NotMenuChargeList.Add(slipCharge);
            }

            // Paired with EndCommunication in the finally block, so the early returns for a
            // deleted or cancelled reservation, or for InsertError, still end it.
            this.BeginCommunication();

            try
            {
                //予約画面から来店予約の場合であり、来店登録の際に既に予約が削除されていないかを見る
                if (this.reserveMode == ReserveMode.Reserve)
                {
                    var reserveDao = ReserveDao.Create();
                    // The reservation may have been deleted or cancelled on another PC since this
                    // form opened, so both cases are checked before anything is written.
                    if (!reserveDao.ExistData(this.reserve))
                    {
                        MessageForm.ShowWarning("他のＰＣで予約が削除されているため"
                                                + "\n" +
                                                "来店登録できません。");

                        return;
                    }

                    if (reserveDao.IsCancel(this.reserve))
                    {
                        MessageForm.ShowWarning("他のＰＣで予約取消されているため" +
                                                "\n" +
                                                "来店登録できません。");
                        return;
                    }
                }


                Customer customerInsert = null;
                var c = customerControl1.GetCustomer();
                // For a fixed customer, a copy goes to ComingShopInsert when the control flags a
                // customer insert or the registration kind is "T". In every other case
                // customerInsert stays null.
                if (slip.CustomerKind.IsFix())
                {
                    if (customerControl1.IsCustomerInsert || c.CustomerRegKind.Kind == "T")
                    {
                        customerInsert = c.Clone();
                    }
                }

                // The DAO works on a clone, and only afterwards are InstateKind and RowID copied
                // onto this.reserve, on the path that closes the form.
                Reserve insertReserve = this.reserve.Clone();
                bool isChangeMasterCustomer = false;

                if (this.reserveMode == ReserveMode.Reserve)
                {
                    // Only when the slip and reservation customers differ is the user asked
                    // whether to update the reservation's customer as well; otherwise
                    // isChangeMasterCustomer stays false.
                    if (!this.IsCustomerInfoEqual(slip))
                    {
                        var result = MessageForm.ShowQuestion("予約の顧客情報も修正しますか？");
                        isChangeMasterCustomer = (result == DialogResult.Yes);
                    }
                    insertReserve.InstateKind = InstateKind.In;

                    slipDao.ComingShopInsert(slip, insertReserve, isChangeMasterCustomer, customerInsert);
                }
                else
                {
                    slipDao.ComingShopInsert(slip, customerInsert);
                }
                // When InsertError reports a failure nothing further runs: Result is not set and
                // no history entry is written.
                if (InsertError(slipDao)) return;

                this.Result = DetailResult.Inserted;

                // 使用状況履歴
                var dao = InternalFuncUseHistoryDao.Create();
                // Writes a use-history record for this insert, with mail contents built from the
                // slip's details.
                var hystoryDto = new InternalFuncUseHistory();
                hystoryDto.FuncUseKind = new FuncUseKind(FuncKind.ComingShop, OperationKind.Insert);
                hystoryDto.MailContents = hystoryDto.FuncUseKind.GetMailContents(dao.GetComingShopMailDetail(slip));
                dao.Insert(hystoryDto);

                // Opened from a reservation or from the Main entrance, the form closes after one
                // insert; otherwise it stays open for another walk-in.
                if (this.reserveMode == ReserveMode.Reserve 
                    || this.entranceMode == EntranceMode.Main)
                {
                    //更新された場合、予約画面の情報と伝票の顧客情報に誤差が出るため、ここで更新
                    if (isChangeMasterCustomer)
                    {
                        // Brings the reservation's customer in line with what was written: the
                        // cloned insert customer if there is one, else the control's current
                        // customer.
                        reserve.Customer = customerInsert ?? customerControl1.GetCustomer();
                    }
                    this.reserve.InstateKind = InstateKind.In;
                    this.reserve.RowID = insertReserve.RowID;

                    this.valueChanged = false;
                    this.Close();
                }
                else
                {
                    this.messageKindLabel.SetMessageType(MessageType.Inserted);
                    // Reserves a fresh number for the next entry. Insert goes back to disabled
                    // until value_Changed re-enables it on the next edit.
                    this.slipLatestNumber = slipDao.GetNewSlipNumber();
                    this.slipNumberLabel.Text = this.slipLatestNumber.ForamtedLatestCodeNumber;
                    this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Insert, false);
                    this.ClearFormValue();

                    this.valueChanged = false;
                }
            }
            finally
            {
                this.EndCommunication();
            }
        }

        /// <summary>
        /// dtoを再格納
        /// </summary>
        private SlipCharge SetSlipChargeDto(string slipNumber, ChargeKind chargeKind, string employeeCode)
        {
            // Built for NotMenuChargeList, with the visit date taken from the date control and
            // detail number "0".
            var dto = new SlipCharge()
            {
                InDate = this.comingShopDate.GetValue(),
                SlipNumber = slipNumber,
                DetailNumber = "0",
                ChargeKind = chargeKind,
                EmployeeCode = employeeCode,
            };

            return dto;
        }

        /// <summary>
        /// コントロールのインスタンスの再格納
        /// </summary>
        private Slip ReadComingShopForm()
        {
            var dto = new Slip();
            dto.SlipNumber = this.slipNumberLabel.Text;
            dto.InDate = this.comingShopDate.GetValue();
            dto.InTime = this.comingShopTime.Value;

            var customerDto = this.customerControl1.GetCustomer();
            dto.Customer.Name = customerDto.Name.Clone();
            dto.Customer.Tel = customerDto.Tel.Clone();

            // An empty customer code makes the slip a Free customer carrying age, motive and sex
            // from the control. A code makes it Fix, carrying code, member code and remark
            // instead. Name and phone are copied in both cases.
            if (customerDto.CustomerCode == "")
            {
                dto.CustomerKind = CustomerKind.Free;
                dto.Customer.Remark = "";
                dto.Customer.AgeCode = this.customerControl1.AgeCode;
                dto.MotiveCode = this.customerControl1.MotiveCode;
                dto.Customer.SexKind = customerDto.SexKind.Clone();
            }
            else
            {
                dto.CustomerKind = CustomerKind.Fix;
                dto.Customer.CustomerCode = customerDto.CustomerCode;
                dto.Customer.MemberCode = customerDto.MemberCode;
                dto.Customer.Remark = customerDto.Remark;
            }

            dto.NewKind.Kind = this.customerControl1.NewKind.Kind;
            dto.SlipKind = SlipKind.In;
            dto.Remark = this.remarkTextBox.Text;

            //予約日をセットしておく
            dto.ReserveDate = reserve.ReserveDate;

            // For a walk-in this holds the "予約なし" text set by ClearFormValue, not a reservation
            // number.
            dto.ReserveNumber = this.reserveNumberLabel.Text;

            return dto;
        }

        /// <summary>
        ///  Contolの値が変わった時のイベントハンドラ
        /// </summary>
        private void SetValueChangedEvent()
        {
            // Called only after SetControlValue in Initialize; every handler routes to
            // value_Changed.
            this.comingShopDate.ValueChanged += this.value_Changed;
            this.comingShopTime.ValueChanged += this.value_Changed;
            this.leaderEmployeeControl.ValueChanged += this.value_Changed;
            this.receptionEmployeeControl.ValueChanged += this.value_Changed;
            this.remarkTextBox.TextChanged += this.value_Changed;
            this.customerControl1.ValueChanged += this.value_Changed;
        }

        /// <summary>
        /// コントロールに値をセット
        /// </summary>
        private void SetControlValue()
        {
            this.defaultMenu.AddItem(DefaultMenu.MenuType.Insert);

            //顧客欄の初期化
            this.customerControl1.Initialize();
            this.customerControl1.IsSlip = true;

            //伝票番号の取得
            this.slipLatestNumber = this.slipDao.GetNewSlipNumber();
            // Without a slip number the rest of the setup is skipped, and the other controls keep
            // their designer values.
            if (slipLatestNumber == null) return;
            this.slipNumberLabel.Text = this.slipLatestNumber.ForamtedLatestCodeNumber;

            //予約ではない場合
            if (this.reserveMode == ReserveMode.None)
            {
                this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Insert, false);
                this.ClearFormValue();
                return;
            }

            this.reserveNumberLabel.Text = reserve.ReserveNumber;

            this.comingShopDate.SetValue(this.reserve.ReserveDate);
            // In reservation mode, date and time show as labels with Edit buttons and the editable
            // controls are hidden. Those hidden controls still hold the values ReadComingShopForm
            // saves.
            this.comingShopDateLabel.Visible = true;
            this.comingShopDateEditButton.Visible = true;
            this.comingShopDate.Visible = false;
            this.comingShopDate.SetValue(this.reserve.ReserveDate);
            // Formatted with the current culture, including the abbreviated weekday name.
            this.comingShopDateLabel.Text = this.reserve.ReserveDate.ToString("yyyy年M月d日(ddd)");

            this.comingShopTimeLabel.Visible = true;
            this.comingShopTimeEditButton.Visible = true;
            this.comingShopTime.Visible = false;
            this.comingShopTimeLabel.Text = (reserve.ReceptionTime).ToString();

            // The label shows ReceptionTime, but the hidden control gets StartTime, so the saved
            // visit time is the reservation's start time unless the user edits it.
            this.comingShopTime.Value = this.reserve.StartTime;
            this.leaderEmployeeControl.Code = this.reserve.EmployeeCode;
            this.customerControl1.SetValue(this.reserve.Customer, true);
            this.remarkTextBox.Text = this.reserve.Remark;
        }

        /// <summary>
        /// 予約情報と伝票情報の顧客情報が同じ物かどうかチェック
        /// </summary>
        /// <param name="slip">伝票格納情報</param>
        /// <returns>予約情報と伝票情報の顧客情報が同じ：true, その以外：false</returns>
        private bool IsCustomerInfoEqual(Slip slip)
        {
            //顧客区分が違う場合
            if (slip.CustomerKind.Kind != this.reserve.CustomerKind.Kind) return false;

            //顧客区分が固定客の場合、顧客コードで判定
            if (slip.CustomerKind.Kind == CustomerKind.Fix.Kind)
            {
                // Fixed customers match by code alone: the same code with a different name still
                // counts as equal.
                return slip.Customer.CustomerCode == this.reserve.Customer.CustomerCode;
            }

            //顧客区分が固定客以外の場合、顧客名と性別で判定
            return slip.Customer.Name.ToString() == this.reserve.Customer.Name.ToString()
                   && slip.Customer.SexKind.Kind == this.reserve.Customer.SexKind.Kind;
        }
        #endregion

        #region コントロールの変更イベント
        /// <summary>
        /// 来店日の編集ボタンのイベント設定
        /// </summary>
        private void comingShopDateEditButton_Click(object sender, EventArgs e)
        {
            // Swaps the label and button for the editable date control. No handler in this form
            // swaps back.
            this.comingShopDateLabel.Visible = false;
            comingShopDateEditButton.Visible = false;
            comingShopDate.Visible = true;
        }

        /// <summary>
        /// 来店時間の編集ボタンのイベント設定
        /// </summary>
        private void comingShopTimeEditButton_Click(object sender, EventArgs e)
        {
            this.comingShopTimeLabel.Visible = false;
            comingShopTimeEditButton.Visible = false;
            comingShopTime.Visible = true;
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);

            // Hands back the reserved slip number and each number in
            // customerControl1.LatestNumbers; a null list is skipped.
            slipDao.ReturnNewCodeNumber(this.slipLatestNumber);

            if (this.customerControl1.LatestNumbers != null)
            {
                foreach (var number in this.customerControl1.LatestNumbers)
                {
                    slipDao.ReturnNewCodeNumber(number);
                }
            }
        }



        /// <summary>
        /// CustomerControlのCustomerChanged流用
        /// </summary>
        private void customerControl1_CustomerChanged(object sender, EventArgs e)
        {
            //注意事項欄の位置を調整し、予約なしで主担当が未入力の場合は顧客の担当者を設定

            int positionY = this.customerControl1.Bottom + 3;

            // Keeps the remark box's bottom edge fixed while its top follows the customer control.
            // For example, control bottom 368 gives a top of 371, and with box bottom 480 the
            // height becomes 109. Height is set first because Bottom is read before Top moves.
            this.remarkTextBox.Height = this.remarkTextBox.Bottom - positionY;
            this.remarkLabel.Top = positionY;
            this.remarkTextBox.Top = positionY;
            // Fills the leader from the customer's charge employee only for walk-ins whose leader
            // is still empty, so a leader already chosen is never overwritten.
            if (this.reserveMode == ReserveMode.None && this.leaderEmployeeControl.Code == "")
            {
                reserve.Customer = this.customerControl1.GetCustomer().Clone();
                // An empty charge code leaves the leader empty; the customer clone has already
                // been stored in reserve by then.
                if (reserve.Customer.ChargeCode == "") return;
                this.leaderEmployeeControl.Code = reserve.Customer.ChargeCode;
            }
        }


        private void customerControl1_SearchEnd(object sender, EventArgs e)
        {
            this.EndInitialize();
        }

        private void customerControl1_SearchStart(object sender, EventArgs e)
        {
            // BeginInitialize here pairs with EndInitialize in customerControl1_SearchEnd,
            // bracketing one customer search.
            this.BeginInitialize();
        }

        #endregion

        #region 表示指定情報の処理

        /// <summary>
        /// フォームの値を削除
        /// </summary>
        private void ClearFormValue()
        {
            // Resets to walk-in entry: date and time are editable and set to today and now, and
            // customer, employees and remark are emptied. Runs at startup for walk-ins and after
            // each insert that keeps the form open.
            this.reserveNumberLabel.Text = "予約なし";

            this.comingShopTimeLabel.Visible = false;
            comingShopTimeEditButton.Visible = false;
            this.comingShopTime.Visible = true;
            this.comingShopTime.Value = Time.Now;

            this.comingShopDateLabel.Visible = false;
            comingShopDateEditButton.Visible = false;
            this.comingShopDate.Visible = true;
            this.comingShopDate.SetValue(DateTime.Today);


            this.customerControl1.SetValue(null, false);


            this.receptionEmployeeControl.Code = "";
            this.leaderEmployeeControl.Code = "";
            this.remarkTextBox.Text = "";
        }

        #endregion
    }
}
