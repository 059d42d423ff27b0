/*
 * Handles the sales slip screen's commit actions and its live price totals. Menu clicks go to
 * InsertData, UpdateData or DeleteData, and the register button opens RegisterForm. Each of these
 * builds a Slip through ReadSlipForm, which clones the loaded slip, overwrites it from the
 * controls, numbers the detail rows with SetSlipMenu and collects staff charges with
 * GetChargeList. Price labels are chained by the handlers wired in SetCalculateEvent: menu and
 * goods totals feed the before-discount subtotal, which feeds the payment total.
 * SetValueChangedEvent routes edits to value_Changed, which marks the form edited once. Dialogs
 * and DAO calls sit between BeginInitialize/EndInitialize or BeginCommunication/EndCommunication
 * pairs, closed in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Types;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Main.Reserves;
using Cloud.SalonFactory.Main.Slips.Controls;
using Cloud.SalonFactory.Common;

namespace Cloud.SalonFactory.Main.Slips
{
    public partial class SlipForm : SalonFactoryDetailFormBase
    {
        /// <summary>
        /// 登録ボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void registerButton_Click(object sender, EventArgs e)
        {
            // Validation runs with confirmReceipt false, so the price-change question in
            // IsValueCorrect is not asked here. Instead, the price change is computed below and
            // passed on to RegisterForm.
            if (!IsValueCorrect(false))
            {
                return;
            }

            // True only when editing an existing slip whose stored Price differs from the current
            // total. For example, a stored 5000 against a total of 5500 gives true, while a new
            // slip gives false whatever the amounts.
            bool isChangePrice = isUpdate && slip.Price != totalPriceLabel.Value;

            // 入力された内容でテンポラリを作成
            Slip registerSlip = ReadSlipForm(true, !isUpdate);

            // 会計登録時こっち
            List<SlipCharge> slipChargeList = GetChargeList(registerSlip.SlipNumber);

            // EndInitialize sits in the finally block, so it runs after a cancelled dialog, after
            // the early return below or after an exception.
            BeginInitialize();
            try
            {
                // Stays false unless the form's customer differs from the reservation's and the
                // user answers Yes.
                bool isCustomerUpdate = false;
                // 顧客情報が同じか？
                if (IsCustomerInfoEqual(registerSlip) == false)
                {
                    //異なっている場合は変更するか？
                    DialogResult dlgResult = MessageForm.ShowQuestion("顧客情報が、予約の顧客情報と異なります。\r\n予約の顧客情報も修正しますか？");
                    // Only a Yes answer counts. Any other answer leaves the reservation's customer
                    // untouched.
                    isCustomerUpdate = (dlgResult == DialogResult.Yes);
                }

                RegisterForm registerForm;
                Reserve registerReserve;
                // Both not-in-store modes use the RegisterForm constructor that takes no isUpdate
                // flag, in-date or original list counts. Every other mode uses the update-aware
                // constructor below.
                if (this.slipMode == SlipMode.NotInStoreAndReserve || this.slipMode == SlipMode.NotInStoreAndNoReserve)
                {
                    // With a reservation, a clone of this.reserve is passed rather than the form's
                    // own reserve object, together with the user's customer-update answer.
                    if (this.slipMode == SlipMode.NotInStoreAndReserve)
                    {
                        // 予約を更新すために予約のクローンを作成
                        registerReserve = this.reserve.Clone();
                        registerForm = new RegisterForm(registerSlip, slipChargeList, this.customerControl1.IsCustomerInsert, registerReserve, isCustomerUpdate);
                    }
                    else
                    {
                        // Without a reservation nothing is passed to update, so the reserve is
                        // null and the customer-update flag is false whatever the user answered.
                        registerForm = new RegisterForm(registerSlip, slipChargeList, this.customerControl1.IsCustomerInsert, null, false);
                    }
                }
                else
                {
                    // 予約を更新すために予約のクローンを作成
                    registerReserve = isCustomerUpdate ? this.reserve.Clone() : null;

                    // The reservation clone is passed only when the user agreed to update the
                    // customer. Otherwise it is null. The original menu and charge counts and
                    // isChangePrice go along with it.
                    registerForm = new RegisterForm
                        (isUpdate, registerSlip, slipChargeList, this.slip.InDate, this.customerControl1.IsCustomerInsert,
                            this.originMenuListCount, this.originChargeListCount, isChangePrice, registerReserve);
                }
                // レジ会へ
                registerForm.ShowDialog();

                // A cancelled register dialog leaves this form open with its current values, and
                // the finally block still ends the initialize bracket.
                if (registerForm.Result == DetailResult.Cancel) return;
                // In walk-in mode without a reservation, DetailModeFinish receives null instead of
                // the registered slip. InsertData follows the same rule.
                if (this.slipMode == SlipMode.NotInStoreAndNoReserve)
                {
                    registerSlip = null;
                }
                // Passes the slip that was handed to the register dialog, read with isRegister
                // true.
                DetailModeFinish(registerSlip);
            }
            finally
            {
                EndInitialize();
            }
        }


        /// <summary>
        /// 変更フラグを立てる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void value_Changed(object sender, EventArgs e)
        {
            // The body runs only on the first edit. Later calls return at once until valueChanged
            // is reset, which DeleteData does just before closing.
            if (valueChanged) return;

            // The first edit sets Result to Cancel. DeleteData later overwrites it with Deleted.
            Result = DetailResult.Cancel;
            messageKindLabel.MessageTypeClear();
            // isUpdate picks the menu item to enable: Insert for a new slip, Update for an
            // existing one.
            if (!this.isUpdate)
            {
                this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Insert, true);
            }
            else
            {
                this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Update, true);
            }

            // The flag is set last, so the menu and message work above happens only once per
            // editing session.
            valueChanged = true;
        }


        /// <summary>
        /// 顧客ＩＤ払い出しの解除
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(CancelEventArgs e)
        {
            // After the base handling, the slip number reserved for this form is returned through
            // slipDao, followed by any numbers the customer control is holding.
            base.OnClosing(e);
            slipDao.ReturnNewCodeNumber(this.slipLatestNumber);
            // When the customer control holds no number list (null), only the slip number is
            // returned.
            if ((customerControl1.LatestNumbers != null))
            {
                foreach (LatestNumber latest in this.customerControl1.LatestNumbers)
                {
                    slipDao.ReturnNewCodeNumber(latest);
                }
            }
        }


        /// <summary>
        /// メニュー合計計算
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuTotal_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the points-to-use field at or above the floor from GetMinimumUsePoint. Value
            // is raised before Minimum is set. For example, a floor of 100 with a value of 50
            // leaves both at 100, while a value of 200 stays 200.
            decimal before = this.GetMinimumUsePoint();
            if (this.usePointNumeric.Value < before)
            {
                this.usePointNumeric.Value = before;
            }
            this.usePointNumeric.Minimum = before;

            // The subtotal adds goods, menu and the point-discount label. For example, goods 2000,
            // menu 5000 and a point-discount value of -300 give 6700. Assigning it can raise
            // totalPrice_ValueChanged through SetCalculateEvent.
            this.beforeDiscountPriceLabel.Value =
                this.goodsPriceLabel.Value +
                this.menuPriceLabel.Value +
                this.pointDiscountPriceLabel.Value;

            // The discount's TargetPrice is moved to the new subtotal before any percentage price
            // is worked out from it.
            slip.Discount.TargetPrice = this.beforeDiscountPriceLabel.Value;
            // A percentage discount is recomputed with the configured rounding kind and written to
            // UnitPrice, Price and the label, and the label text is set with GetPriceText(true). A
            // fixed discount keeps its stored Price.
            if (slip.Discount.Percent > 0)
            {
                slip.Discount.UnitPrice = slip.Discount.GetPercentPrice(calculateSetting.RoundKind);
                slip.Discount.Price = slip.Discount.UnitPrice;
                // GetPercentPrice is called again with the same inputs rather than reusing
                // UnitPrice, so the label and the slip hold the same amount.
                this.discountPriceLabel.Value = slip.Discount.GetPercentPrice(calculateSetting.RoundKind);
                this.discountPriceLabel.Text = slip.Discount.GetPriceText(true);
            }
            else
            {
                // A fixed discount's stored Price is copied to the label unchanged. Assigning it
                // can raise totalPrice_ValueChanged through SetCalculateEvent.
                this.discountPriceLabel.Value = slip.Discount.Price;
            }
        }


        /// <summary>
        /// お支払計算
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void totalPrice_ValueChanged(object sender, EventArgs e)
        {
            // The total is the subtotal plus the discount value. For example, 6700 plus -700 gives
            // 6000. This handler is wired to both the subtotal label and the discount label, so it
            // runs when either changes.
            totalPriceLabel.Value = this.beforeDiscountPriceLabel.Value + this.discountPriceLabel.Value;

            // The tax is taken from the total with GetTaxPrice(…, true). The breakdown text shows
            // the total minus tax and the tax itself. If the tax for 6000 were 545, the text would
            // show 5455 and 545.
            decimal tax = calculateSetting.GetTaxPrice(totalPriceLabel.Value, true);

            totalPriceTextLabel.Text =
                "(税抜金額" + this.calculateSetting.CurrencyFormatedPriceText(
                this.totalPriceLabel.Value - tax) + "- 消費税額" + this.calculateSetting.CurrencyFormatedPriceText(tax) + "-)";


            // Earned points are recalculated only when the point option is enabled.
            if (ResourceManager.Option.IsPointAvailable())
            {
                CalculateGetPoint();
            }
        }


        /// <summary>
        /// 合計計算(メニュー→値引→お支払)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void subTotal_ValueChanged(object sender, EventArgs e)
        {
            // Repeats the subtotal and discount calculation of menuTotal_ValueChanged without
            // touching the points-to-use floor. It is triggered by the point-discount label.
            beforeDiscountPriceLabel.Value =
                this.goodsPriceLabel.Value +
                this.menuPriceLabel.Value +
                this.pointDiscountPriceLabel.Value;

            // As in menuTotal_ValueChanged, TargetPrice is updated before a percentage discount is
            // recomputed from it.
            slip.Discount.TargetPrice = this.beforeDiscountPriceLabel.Value;
            if (slip.Discount.Percent > 0)
            {
                slip.Discount.UnitPrice = slip.Discount.GetPercentPrice(calculateSetting.RoundKind);
                slip.Discount.Price = slip.Discount.UnitPrice;
                this.discountPriceLabel.Value = slip.Discount.GetPercentPrice(calculateSetting.RoundKind);
                this.discountPriceLabel.Text = slip.Discount.GetPriceText(true);
            }
            else
            {
                // A fixed discount keeps its stored Price.
                this.discountPriceLabel.Value = slip.Discount.Price;
            }
        }

        /// <summary>
        /// 前回持ちポイントが変わった時にイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lastTimePointLabel_ValueChanged(object sender, EventArgs e)
        {
            // Only the Minimum is moved here. Unlike menuTotal_ValueChanged, the current Value is
            // not raised to the new floor first.
            this.usePointNumeric.Minimum = this.GetMinimumUsePoint();
        }

        /// <summary>
        /// お客様コントロールの検索終了を処理する
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void customerControl1_SearchEnd(object sender, EventArgs e)
        {
            // Pairs with customerControl1_SearchStart, so each customer search sits inside one
            // BeginInitialize/EndInitialize bracket.
            this.EndInitialize();
        }

        /// <summary>
        /// お客様コントロールの検索開始を処理する
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void customerControl1_SearchStart(object sender, EventArgs e)
        {
            // Opens the bracket that customerControl1_SearchEnd closes.
            this.BeginInitialize();
        }
        /// <summary>
        /// レジ担当ユーザーのセットを行った時の処理
        /// </summary>
        /// <param name="sender">イベント発生コントロール</param>
        /// <param name="e">イベント</param>
        private void cashEmployeeControl_ValueChanged(object sender, EventArgs e)
        {
            //空の時はスルー
            if (cashEmployeeControl.Code == "")
            {
                // Returning on an empty code also ends the handler if clearing the code below
                // raises ValueChanged again.
                return;
            }

            //POSユーザー（ユーザー認証）
            if (ResourceManager.UserConfig.Slip.PosUserPassword)
            {
                // The employee's password is checked only when the PosUserPassword setting is on.
                Employee employee = cashEmployeeControl.GetEmployee();

                if (!this.CheckPassword(employee))
                {
                    // A failed password clears the cash staff selection. IsValueCorrect then
                    // rejects the slip if SelectPosUser requires a cash staff member.
                    cashEmployeeControl.Code = "";
                }
            }
        }
        /// <summary>
        /// メニューイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void defaultMenu1_MenuClick_1(object sender, Cloud.SalonFactory.Client.ComponentModel.MenuClickEventArgs e)
        {
            // Menu ids map to actions: CL closes, IN inserts, UP updates and DL deletes. Any other
            // id is ignored.
            switch (e.Id)
            {
                case "CL":
                    Close();
                    break;
                case "IN":
                    InsertData();
                    break;
                case "UP":
                    UpdateData();
                    break;
                case "DL":
                    DeleteData();
                    break;
                default:
                    break;
            }
        }


        #region 初期化（コントロールイベント追加）
        /// <summary>
        ///SetValueChangedEvent:値の変更イベント追加 
        /// </summary>
        private void SetValueChangedEvent()
        {
            //会計情報メイン
            this.comingShopDate.ValueChanged += new EventHandler(value_Changed);
            // Every control listed here shares value_Changed, so an edit to any of them enables
            // the Insert or Update menu the first time.
            this.stayTimeRange.ValueChanged +=new EventHandler(value_Changed);
            this.receptionEmployeeControl.ValueChanged += new EventHandler(value_Changed);
            this.leaderEmployeeControl.ValueChanged += new EventHandler(value_Changed);
            this.remarkTextBox.TextChanged += new EventHandler(value_Changed);
            this.inBusinessDateControl.ValueChanged += new EventHandler(value_Changed);
            cashEmployeeControl.ValueChanged += new EventHandler(value_Changed);

            ////メニューグリッド下段の計算
            this.menuPriceLabel.ValueChanged += new EventHandler(value_Changed); 
            this.menuDiscountPriceLabel.ValueChanged += new EventHandler(value_Changed);
            this.goodsPriceLabel.ValueChanged += new EventHandler(value_Changed);
            this.goodsDiscountPriceLabel.ValueChanged += new EventHandler(value_Changed);

            ////メイン下段の計算
            this.usePointNumeric.ValueChanged += new EventHandler(value_Changed);
            this.getPointNumeric.ValueChanged += new EventHandler(value_Changed);
            // discountPriceLabel is a computed label, so a recalculated discount also marks the
            // form as edited.
            this.discountPriceLabel.ValueChanged += new EventHandler(value_Changed);

            ////お客様情報
            this.customerControl1.ValueChanged += new EventHandler(value_Changed);
            // Both a value change and a customer switch in the customer control count as edits.
            this.customerControl1.CustomerChanged += new EventHandler(value_Changed);

            this.paymentControl.SelectedValueChanged += new EventHandler(value_Changed);
            this.tariffNumeric.ValueChanged += new EventHandler(value_Changed);
        }

        /// <summary>
        /// SetCalculateEvent:計算用イベント
        /// </summary>
        private void SetCalculateEvent()
        {
            ////メニューとグッズの価格計算
            this.menuPriceLabel.ValueChanged += new EventHandler(menuTotal_ValueChanged);
            // Menu or goods total changes start the chain: menuTotal_ValueChanged sets the
            // subtotal and discount labels, and those feed totalPrice_ValueChanged.
            this.goodsPriceLabel.ValueChanged += new EventHandler(menuTotal_ValueChanged);

            ////メニューと値引き計算
            this.pointDiscountPriceLabel.ValueChanged += new EventHandler(subTotal_ValueChanged);

            ////値引き後とお支払計算
            this.beforeDiscountPriceLabel.ValueChanged += new EventHandler(totalPrice_ValueChanged);
            // Both the subtotal and the discount label drive the payment total, so a change to
            // either recomputes it.
            this.discountPriceLabel.ValueChanged += new EventHandler(totalPrice_ValueChanged);

            ////課金タリフ計算
            tariffNumeric.ValueChanged += new EventHandler(tariffNumeric_ValueChanged);
            // The tariff field and the earned-points field each get their own handler.
            this.getPointNumeric.ValueChanged += new EventHandler(getPointTotal_ValueChanged);

            this.menuPointLabel.ValueChanged += new EventHandler(getPoint_ValueChanged);
            // The menu and goods point labels share getPoint_ValueChanged.
            this.goodsPointLabel.ValueChanged += new EventHandler(getPoint_ValueChanged);

            // 予約ポイントを変更した場合ポイント表示を変更
            this.lastTimePointLabel.ValueChanged += new EventHandler(getPointTotal_ValueChanged);
        }
        #endregion

        #region 更新

        /// <summary>
        /// InsertData:新規売上登録
        /// </summary>
        private void InsertData()
        {
            // Validates without the price-change confirmation, as registerButton_Click does.
            if (!this.IsValueCorrect(false))
            {
                return;
            }

            // 入力された値でスリップを作成(デフォルトメニューあり)
            Slip slip = ReadSlipForm(false, true);

            // The two not-in-store modes insert a new slip. In every other mode the slip already
            // exists and is written with Update, even though this is the Insert action.
            bool isReserveMode = this.slipMode == SlipMode.NotInStoreAndReserve || this.slipMode == SlipMode.NotInStoreAndNoReserve;

            // EndCommunication is in the finally block, so the early returns after the deletion
            // warnings still close the communication bracket.
            BeginCommunication();
            try
            {
                // 顧客情報が変更されているか？
                bool isCustomerUpdate = false;
                // 顧客情報が同じか？
                if (IsCustomerInfoEqual(slip) == false)
                {
                    //異なっている場合は変更するか？
                    DialogResult dlgResult = MessageForm.ShowQuestion("顧客情報が、予約の顧客情報と異なります。\r\n予約の顧客情報も修正しますか？");
                    isCustomerUpdate = (dlgResult == DialogResult.Yes);
                }
                if (isReserveMode)
                {
                    // For a reservation, the reservation must still exist before the insert. If it
                    // was removed elsewhere, the user is warned and nothing is written.
                    if (this.slipMode == SlipMode.NotInStoreAndReserve)
                    {
                        // 削除されていないか
                        if (reserveDao.ExistData(this.reserve) == false)
                        {
                            // 他のＰＣで削除されています。
                            MessageForm.ShowWarning("他のＰＣで予約が削除されているため\n売上登録できません。");
                            return;
                        }
                        // The reservation and the user's customer-update answer go with the
                        // insert.
                        slipDao.Insert(slip, customerControl1.IsCustomerInsert, this.reserve, isCustomerUpdate);
                    }
                    else
                    {
                        // The walk-in insert carries no reservation, so the customer-update answer
                        // is not used.
                        slipDao.Insert(slip, customerControl1.IsCustomerInsert);
                    }
                }
                else
                {
                    // 削除されていないか
                    if (slipDao.ExistData(slip) == false)
                    {
                        // 他のＰＣで削除されています。
                        MessageForm.ShowWarning("他のＰＣで来店が削除されているため\n売上登録できません。");
                        // Stops before any write when the visit record no longer exists.
                        return;
                    }

                    //UPDATE
                    if (isCustomerUpdate)
                    {
                        // The reservation is passed only when the user agreed to update its
                        // customer; otherwise null is passed. The original charge and menu counts
                        // go with both calls.
                        slipDao.Update(slip, this.slip.InDate, customerControl1.IsCustomerInsert,
                            this.originChargeListCount, this.originMenuListCount, this.reserve);
                    }
                    else
                    {
                        slipDao.Update(slip, this.slip.InDate, customerControl1.IsCustomerInsert,
                            this.originChargeListCount, this.originMenuListCount, null);
                    }
                }

                // On an error reported by slipDao, the method returns without logging history or
                // finishing, so the form stays open. InsertError is checked on the Update path as
                // well.
                if (InsertError(slipDao)) return;

                // History is recorded as an Insert operation, whichever DAO call was made above.
                this.InsertFuncUseHistory(OperationKind.Insert, slip);
                // As in registerButton_Click, walk-in mode without a reservation hands null to
                // DetailModeFinish.
                if (this.slipMode == SlipMode.NotInStoreAndNoReserve)
                {
                    slip = null;
                }
                DetailModeFinish(slip);
            }
            finally
            {
                EndCommunication();
            }
        }
        /// <summary>
        /// 更新データを送る
        /// </summary>
        private void UpdateData()
        {
            // confirmReceipt is true, so a changed total asks the user to accept clearing the cash
            // and received amounts entered in the register screen.
            if (!this.IsValueCorrect(true))
            {
                return;
            }

            // 入力された値でスリップを作成(デフォルトメニューなし)
            Slip slip = ReadSlipForm(false, false);

            // The slip was read with isRegister false, so for a non-negative total ReceiptMoney
            // and PayCash are both set to the total.
            BeginCommunication();
            try
            {
                //データがすでに削除されてないかチェック
                if (slipDao.ExistData(slip) == false)
                {
                    // 他のＰＣで削除されています。
                    MessageForm.ShowWarning("他のＰＣで削除されているため\n変更できません。");
                    // The existence check runs before the customer question, so nothing is asked
                    // when the slip is already gone.
                    return;
                }

                // 顧客情報が変更されているか？
                bool isCustomerUpdate = false;
                // 顧客情報が同じか？
                if (IsCustomerInfoEqual(slip) == false)
                {
                    //異なっている場合は変更するか？
                    DialogResult dlgResult = MessageForm.ShowQuestion("顧客情報が、予約の顧客情報と異なります。\r\n予約の顧客情報も修正しますか？");
                    isCustomerUpdate = (dlgResult == DialogResult.Yes);
                }

                // The reservation is passed only when the user agreed to update its customer.
                if (isCustomerUpdate)
                {
                    slipDao.Update(slip, this.slip.InDate, customerControl1.IsCustomerInsert,
                        this.originChargeListCount, this.originMenuListCount, this.reserve);
                }
                else
                {
                    slipDao.Update(slip, this.slip.InDate, customerControl1.IsCustomerInsert,
                        this.originChargeListCount, this.originMenuListCount, null);
                }

                // An error reported by slipDao leaves the form open without logging history.
                if (UpdateError(slipDao)) return;

                // History is logged only after a successful update, and before DetailModeFinish.
                this.InsertFuncUseHistory(OperationKind.Update, slip);
                DetailModeFinish(slip);
            }
            finally
            {
                EndCommunication();
            }
        }


        /// <summary>
        /// DeleteData:売上情報を削除
        /// </summary>
        private void DeleteData()
        {
            // 削除の場合確認メッセージを表示する
            DialogResult dlgResult = MessageForm.ShowQuestion("売上情報を削除してもよろしいですか？");
            // Only a Yes answer proceeds. Any other answer returns before communication begins.
            if (dlgResult != DialogResult.Yes)
            {
                return;
            }

            BeginCommunication();
            try
            {
                // 削除されていないか
                if (slipDao.ExistData(slip) == false)
                {
                    // 他のＰＣで削除されています。
                    MessageForm.ShowWarning("他のＰＣで削除されているため\n削除できません。");
                    return;
                }

                // Delete receives the slip as loaded (this.slip), not a re-read of the form, along
                // with the original charge and menu counts.
                slipDao.Delete(slip, this.originChargeListCount, this.originMenuListCount);

                // On a reported error, Result stays as it was and the form remains open.
                if (DeleteError(slipDao)) return;

                // 削除
                Result = DetailResult.Deleted;

                // History is logged after Result becomes Deleted and before the confirmation
                // message.
                this.InsertFuncUseHistory(OperationKind.Delete, slip);
                // 削除しました。
                MessageForm.ShowInfo("削除しました");
                // The edited flag is cleared before Close, so anything that checks valueChanged
                // while closing sees no pending edits.
                valueChanged = false;
                Close();
            }
            finally
            {
                EndCommunication();
            }
        }

        #endregion

        #region メソッド（ローカル）


        /// <summary>
        ///売上情報をフォームから取得する
        /// </summary>
        /// <param name="isRegister">レジ会計からの登録か</param>
        /// <param name="isNew">新規登録か</param>
        private Slip ReadSlipForm(bool isRegister, bool isNew)
        {
            // Starts from a clone of the loaded slip, so any field not assigned below keeps its
            // loaded value.
            Slip rtn = this.slip.Clone();

            rtn.SlipNumber = slipNumberLabel.Text;

            //この金額に値引いていれる
            rtn.BeforePrice = this.beforeDiscountPriceLabel.Value;

            //顧客情報
            rtn.Customer = this.customerControl1.GetCustomer();
            // A negative age from DateUtil.GetAge is stored as an empty string; any other age is
            // stored as its digits, for example 34 becomes "34".
            int age = DateUtil.GetAge(rtn.Customer.Birthday.ToDate());
            rtn.Age = age < 0 ? "" : age.ToString();
            rtn.Customer.AgeCode = this.customerControl1.AgeCode;
            rtn.CustomerKind = this.customerControl1.CustomerKind;
            
            // The menu and goods before-prices come from the discounts' TargetPrice.
            // ShowSlipMenuForm sets that from the price label when its dialog is confirmed.
            rtn.GoodsBeforePrice = rtn.GoodsDiscount.TargetPrice;
            // The discount, tax-calculation, point-mode and rounding kinds are stored as clones of
            // the current calculation setting.
            rtn.GoodsDiscountKind = calculateSetting.GoodsDiscountKind.Clone();

            rtn.GoodsPrice = this.goodsPriceLabel.Value;

            rtn.InBusinessDate = this.inBusinessDateControl.GetValue();
            rtn.InDate = this.comingShopDate.GetValue();
            rtn.InTime = this.stayTimeRange.Start;

            rtn.MenuBeforePrice = rtn.MenuDiscount.TargetPrice;

            rtn.MenuPrice = this.menuPriceLabel.Value;

            rtn.MotiveCode = this.customerControl1.MotiveCode;

            rtn.NewKind = this.customerControl1.NewKind.Clone();

            rtn.OutsideTaxCalcKind = this.calculateSetting.OutsideTaxCalcKind.Clone();

            rtn.OutTime = this.stayTimeRange.End;

            rtn.PaymentCode = this.paymentControl.Code;

            // Point fields are overwritten only when the point option is enabled; otherwise the
            // clone keeps the loaded values.
            if (ResourceManager.Option.IsPointAvailable())
            {
                rtn.Point = this.getPointNumeric.Value;
                rtn.PointDiscount = calculateSetting.PointDiscount;

                rtn.DiscountPoint = calculateSetting.DiscountPoint;

                rtn.PointDiscountPrice = this.pointDiscountPriceLabel.Value;

                rtn.PointModeKind = this.calculateSetting.PointModeKind.Clone();

                rtn.PointUse = this.usePointNumeric.Value;
                rtn.RemainderPoint = this.remainderPointLabel.Value;
            }
            // Price is taken from the displayed total label.
            rtn.Price = this.totalPriceLabel.Value;

            rtn.Remark = this.remarkTextBox.Text;

            rtn.RoundKind = this.calculateSetting.RoundKind.Clone();

            rtn.Tariff = tariffNumeric.Value;

            // Tax uses the same GetTaxPrice(…, true) call as the on-screen breakdown, so the
            // stored tax matches the displayed one.
            rtn.Tax = calculateSetting.GetTaxPrice(rtn.Price, true);

            // Detail and charge numbers are stamped on the spread rows first, and the menu and
            // goods lists are read afterwards.
            this.SetSlipMenu(rtn.SlipNumber);

            rtn.MenuList = GetSlipMenuList(MenuType.Service);
            rtn.GoodsList = GetSlipMenuList(MenuType.Goods);

            // Charges are rebuilt from the three staff controls with this slip number.
            rtn.NotMenuChargeList = GetChargeList(rtn.SlipNumber);

            // For a negative total, PayCash and ReceiptMoney both take the total and ChangeMoney
            // is 0. For example, a total of -500 gives -500, -500 and 0.
            if (totalPriceLabel.Value < 0)
            {
                rtn.PayCash = totalPriceLabel.Value;
                rtn.ReceiptMoney = totalPriceLabel.Value;
                rtn.ChangeMoney = 0;
            }
            else
            {
                // For a non-negative total there are three cases. With isRegister false,
                // ReceiptMoney and PayCash take the total. With isRegister and isNew, ReceiptMoney
                // is 0 and PayCash takes the total. With isRegister and not isNew, the clone's
                // payment values are left as they are.
                if (isRegister == false || isNew)
                {
                    rtn.ReceiptMoney = isRegister && isNew ? 0 : totalPriceLabel.Value;
                    rtn.PayCash = totalPriceLabel.Value;
                    rtn.ChangeMoney = 0;
                }
            }

            return rtn;

        }

        /// <summary>
        /// 明細入力画面を表示する
        /// </summary>
        /// <param name="type">メニューorグッズ</param>
        private void ShowSlipMenuForm(MenuType type)
        {
            // The dialog works on clones of the setting, the discount and the detail list, so
            // cancelling it leaves the slip unchanged. The other sheet's row count is passed along
            // as otherRowCount.
            Discount discount = null;
            IList<SlipMenu> menuList = null;
            CalculateSetting setting = calculateSetting.Clone();
            int otherRowCount = 0;

            if (type == MenuType.Service)
            {
                discount = slip.MenuDiscount.Clone();
                menuList = slip.GetListClone(true);
                otherRowCount = goodsDetailSpread_Sheet.RowCount;
                // The discount's target is the current menu price label.
                discount.TargetPrice = menuPriceLabel.Value;
            }
            else
            {
                discount = slip.GoodsDiscount.Clone();
                menuList = slip.GetListClone(false);
                otherRowCount = menuDetailSpread_Sheet.RowCount;
                // The discount's target is the current goods price label.
                discount.TargetPrice = goodsPriceLabel.Value;
            }

            BeginInitialize();
            try
            {
                SlipMenuForm slipMenuForm = new SlipMenuForm(type, setting, discount, menuList, otherRowCount);
                slipMenuForm.ShowDialog();

                // A cancelled dialog returns without marking the form edited.
                if (slipMenuForm.Result == DetailResult.Cancel) return;

                // value_Changed is called directly, so the form is marked edited before the slip
                // is replaced.
                value_Changed(this, EventArgs.Empty);

                if (type == MenuType.Service)
                {
                    // The edited clones replace the slip's discount and list only after the dialog
                    // was confirmed.
                    slip.MenuDiscount = discount;
                    slip.MenuList = menuList;
                }
                else
                {
                    slip.GoodsDiscount = discount;
                    slip.GoodsList = menuList;
                }
                // Redraws the sheet with isCalculate true, which updates the price labels and can
                // start the total chain.
                SetDetailSpreads(type, menuList, true);
            }
            finally
            {
                EndInitialize();
            }
        }

        /// <summary>
        /// 明細スプレッドに値をセットする
        /// </summary>
        /// <param name="type">メニューorグッズ</param>
        /// <param name="menuList">明細一覧</param>
        /// <param name="isCalculate">合計を計算するか</param>
        private void SetDetailSpreads(MenuType type, IList<SlipMenu> menuList, bool isCalculate)
        {
            // The labels and discount are chosen only when isCalculate is true. With false they
            // stay null, and every later use is guarded by isCalculate.
            FpSpread spread = null;
            SheetView sheet = GetSheetView(type);
            NumericLabel discountLabel = null;
            NumericLabel priceLabel = null;
            NumericLabel pointLabel = null;
            Discount discount = null;

            if (type == MenuType.Service)
            {
                spread = menuDetailSpread;
                if (isCalculate)
                {
                    discountLabel = menuDiscountPriceLabel;
                    priceLabel = menuPriceLabel;
                    pointLabel = menuPointLabel;
                    discount = slip.MenuDiscount;
                }
            }
            else
            {
                spread = goodsDetailSpread;
                if (isCalculate)
                {
                    discountLabel = goodsDiscountPriceLabel;
                    priceLabel = goodsPriceLabel;
                    pointLabel = goodsPointLabel;
                    discount = slip.GoodsDiscount;
                }
            }

            // Rows are cleared before the null check, so a null list empties the sheet and returns
            // without setting labels or adjusting rows.
            sheet.RowCount = 0;
            if (menuList == null)
            {
                return;
            }

            decimal totalPoint = 0;
            decimal totalPrice = 0;

            // Layout is suspended while rows are added one by one, and each new row is filled at
            // index RowCount - 1.
            spread.SuspendLayout();
            for (int i = 0; i < menuList.Count; i++)
            {
                SlipMenu slipMenu = menuList[i];
                sheet.RowCount += 1;
                SetCell(type, sheet.RowCount - 1, slipMenu);

                if (isCalculate)
                {
                    // Row prices are summed. Points are summed only when the point mode is per
                    // menu.
                    totalPrice += slipMenu.Price;
                    if (calculateSetting.PointModeKind.IsMenu())
                    {
                        totalPoint += slipMenu.Point;
                    }
                }
            }
            spread.ResumeLayout(true);

            if (isCalculate)
            {
                // The discount label is set before the price label. The price label is the row sum
                // plus the discount price; for example, rows of 3000 and 2000 with a discount of
                // -500 give 4500.
                discountLabel.Value = discount.Price;
                priceLabel.Value = totalPrice + discount.Price;
                // The point label is updated only when the point option is on and the point mode
                // is per menu. Its text is the total followed by "Ｐ".
                if (ResourceManager.Option.IsPointAvailable() && calculateSetting.PointModeKind.IsMenu())
                {
                    pointLabel.Value = totalPoint;
                    pointLabel.Text = totalPoint.ToString() + "Ｐ";
                }
            }

            // Row adjustment runs for the matching sheet whether or not totals were calculated.
            if (type == MenuType.Service)
            {
                AdjustMenuSpreadRow();
            }
            else
            {
                AdjustGoodsSpreadRow();
            }
        }

        /// <summary>
        /// 明細スプレッドの行に値をセットする
        /// </summary>
        /// <param name="type">メニューorグッズ</param>
        /// <param name="row">行</param>
        /// <param name="slipMenu">明細</param>
        private void SetCell(MenuType type, int row, SlipMenu slipMenu)
        {
            // Column positions come from the dictionary for the given type, so the same ColumnType
            // can sit at different indexes on the two sheets.
            Dictionary<ColumnType, int> columns = type == MenuType.Service ? menuColDictionary : goodsColDictionary;
            SheetView sheet = GetSheetView(type);

            // A null detail writes a new empty SlipMenu into the Dummy column only and leaves
            // every other cell untouched.
            if (slipMenu == null)
            {
                slipMenu = new SlipMenu();
                sheet.Cells[row, columns[ColumnType.Dummy]].Value = slipMenu;
                return;
            }

            sheet.Cells[row, columns[ColumnType.GroupName]].Value = slipMenu.GroupName;
            sheet.Cells[row, columns[ColumnType.MenuName]].Value = slipMenu.MenuName;
            sheet.Cells[row, columns[ColumnType.UnitPrice]].Value = slipMenu.UnitPrice;
            // Both sheets format the discount using GoodsDiscountKind.IsNormal.
            sheet.Cells[row, columns[ColumnType.Discount]].Value = slipMenu.Discount.GetPriceText(calculateSetting.GoodsDiscountKind.IsNormal);
            sheet.Cells[row, columns[ColumnType.Price]].Value = slipMenu.Price;
            sheet.Cells[row, columns[ColumnType.Point]].Value = slipMenu.Point;
            sheet.Cells[row, columns[ColumnType.TaxKind]].Value = slipMenu.TaxKind.Name;
            sheet.Cells[row, columns[ColumnType.Memo]].Value = slipMenu.Remark;
            // The SlipMenu object itself is kept in the Dummy column.
            sheet.Cells[row, columns[ColumnType.Dummy]].Value = slipMenu;

            // Goods rows also get the "×", count and "＝" cells. Both sheets get a delete button
            // with id "DL".
            if (type == MenuType.Goods)
            {
                sheet.Cells[row, columns[ColumnType.Kakeru]].Value = "×";
                sheet.Cells[row, columns[ColumnType.Count]].Value = slipMenu.MenuCount;
                sheet.Cells[row, columns[ColumnType.Equal]].Value = "＝";
                goodsSpreadCellButton.SetButton(row, columns[ColumnType.DeleteButton], "DL");
            }
            else
            {
                menuSpreadCellButton.SetButton(row, columns[ColumnType.DeleteButton], "DL");
            }
        }

        /// <summary>
        /// 担当者一覧を作成する
        /// </summary>
        /// <param name="slipNumber">伝票番号</param>
        /// <returns>担当者一覧</returns>
        private List<SlipCharge> GetChargeList(string slipNumber)
        {
            // Each charge starts as a clone of baseCharge, which has an empty charge code, detail
            // number "0", the visit date and the slip number. The list holds up to three entries
            // in the order reception, leader, cash, one for each staff control with a non-empty
            // code.
            List<SlipCharge> chargeList = new List<SlipCharge>();

            SlipCharge baseCharge = new SlipCharge();
            baseCharge.ChargeCode = "";
            baseCharge.DetailNumber = "0";
            baseCharge.InDate = this.comingShopDate.GetValue();
            baseCharge.SlipNumber = slipNumber;

            //受付担当
            if (receptionEmployeeControl.Code != "")
            {
                SlipCharge receptionCharge = baseCharge.Clone();
                // Each entry differs from the base only in its ChargeKind and the employee code
                // and name.
                receptionCharge.ChargeKind.Kind = ChargeKind.Reception.Kind;
                receptionCharge.EmployeeCode = receptionEmployeeControl.Code;
                receptionCharge.EmployeeName = receptionEmployeeControl.EmployeeName;
                chargeList.Add(receptionCharge);
            }

            //主担当
            if (leaderEmployeeControl.Code != "")
            {
                SlipCharge leaderCharge = baseCharge.Clone();
                leaderCharge.ChargeKind.Kind = ChargeKind.Leader.Kind;
                leaderCharge.EmployeeCode = leaderEmployeeControl.Code;
                leaderCharge.EmployeeName = leaderEmployeeControl.EmployeeName;
                chargeList.Add(leaderCharge);
            }

            //レジ担当
            if (cashEmployeeControl.Code != "")
            {
                SlipCharge cashCharge = baseCharge.Clone();
                cashCharge.ChargeKind.Kind = ChargeKind.Cash.Kind;
                cashCharge.EmployeeCode = cashEmployeeControl.Code;
                cashCharge.EmployeeName = cashEmployeeControl.EmployeeName;
                chargeList.Add(cashCharge);
            }

            return chargeList;
        }

        /// <summary>
        /// スプレッドから明細一覧を取得する
        /// </summary>
        /// <param name="type">メニューorグッズ</param>
        /// <returns>明細一覧</returns>
        private List<SlipMenu> GetSlipMenuList(MenuType type)
        {
            // Rows for which GetSlipMenuFromSpread returns null are skipped, so the list can be
            // shorter than the sheet's row count.
            List<SlipMenu> menuList = new List<SlipMenu>();
            for (int row = 0; row < GetSheetView(type).RowCount; row++)
            {
                SlipMenu slipMenu = GetSlipMenuFromSpread(type, row);
                if (slipMenu != null)
                {
                    menuList.Add(slipMenu);
                }
            }
            return menuList;
        }

        /// <summary>
        /// 明細に伝票番号・明細番号・来店日をセットする
        /// </summary>
        /// <param name="slipNumber">伝票番号</param>
        private void SetSlipMenu(string slipNumber)
        {
            // Numbering continues from services into goods, starting at 1. Every detail row takes
            // the next number, whether or not it has a Charges list.
            int detailNumber = 1;
            MenuType[] types = new MenuType[] { MenuType.Service, MenuType.Goods };

            // Rows that yield null are skipped and do not use up a number. For example, two
            // service rows and one goods row get 1, 2 and 3.
            foreach (MenuType type in types)
            {
                for (int row = 0; row < GetSheetView(type).RowCount; row++)
                {
                    SlipMenu slipMenu = GetSlipMenuFromSpread(type, row);
                    if (slipMenu == null)
                    {
                        continue;
                    }

                    slipMenu.DetailNumber = detailNumber.ToString();
                    slipMenu.SlipNumber = slipNumber;
                    slipMenu.InDate = this.comingShopDate.GetValue();

                    // Every charge under a detail gets that detail's number, the slip number and
                    // the visit date.
                    if (slipMenu.Charges != null)
                    {
                        foreach (SlipCharge charge in slipMenu.Charges)
                        {
                            charge.DetailNumber = detailNumber.ToString();
                            charge.SlipNumber = slipNumber;
                            charge.InDate = this.comingShopDate.GetValue();
                        }
                    }
                    detailNumber++;
                }
            }
        }

        /// <summary>
        /// 値変更チェック
        /// </summary>
        /// 
        /// <returns></returns>
        private bool IsValueCorrect(bool confirmReceipt)
        {
            // 主担当は必須
            if (this.leaderEmployeeControl.Code == "")
            {
                // Checks run in a fixed order: leader, cash staff, customer control, first-visit
                // status, price change. The first failure returns false. The leader is always
                // required.
                ShowInputErrorInputToolTip("主担当", this.leaderEmployeeControl);
                return false;
            }

            //POSユーザーを選択する
            if (ResourceManager.UserConfig.Slip.SelectPosUser && cashEmployeeControl.Code == "")
            {
                // A cash staff member is required only when the SelectPosUser setting is on.
                ShowInputErrorInputToolTip("レジ担当", this.cashEmployeeControl);
                return false;
            }

            //顧客コントロールのチェック
            if (!this.customerControl1.IsValueCorrect())
            {
                // The customer control reports its own errors; this method only stops.
                return false;
            }
            //初来チェック
            if (this.customerControl1.NewKind.IsNew())
            {
                // The first-visit check runs only for a customer with a code. An empty result from
                // GetIsCorrectNewKind means no warning; otherwise the returned text is shown as a
                // question.
                Customer customer = this.customerControl1.GetCustomer();
                if (customer != null && customer.CustomerCode != "")
                {
                    string result = this.slipDao.GetIsCorrectNewKind(this.slipNumberLabel.Text, customer.CustomerCode, this.comingShopDate.GetValue(), this.stayTimeRange.Start);

                    if (result != "")
                    {
                        // A Yes answer returns true at once, so the price-change confirmation
                        // below is not reached in that case.
                        if (MessageForm.ShowQuestion(result) == DialogResult.Yes)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            //支払金額が変更されていたら確認
            if (confirmReceipt && this.slip.Price != this.totalPriceLabel.Value)
            {
                // The question is asked only when confirmReceipt is true and the total differs
                // from the loaded slip's Price; only Yes lets validation pass.
                DialogResult dlgResult = MessageForm.ShowQuestion(
                    "レジ会計画面にて入力された" + Environment.NewLine +
                    "『うち現金』『預り金額』はクリアされます。" + "\r\n" + Environment.NewLine +
                    "よろしいですか？");

                if (dlgResult != DialogResult.Yes)
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        /// <summary>
        /// スプレッドの価格などを再計算する
        /// </summary>
        /// <param name="type">メニューorグッズ</param>
        private void CalculateSpreadPrice(MenuType type)
        {
            // Delegates to the overload with false as its second argument.
            CalculateSpreadPrice(type, false);
        }
    }
}
