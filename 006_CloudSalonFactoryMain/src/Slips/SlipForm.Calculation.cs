/*
 * Recalculates the checkout slip's service and goods detail grids, its points, and the form's
 * reset and resize state. Each grid row keeps its SlipMenu object in the Dummy column.
 * CalculateSpreadPrice reads those objects back through GetSlipMenuFromSpread and rebuilds
 * slip.MenuList or slip.GoodsList from them. Column positions come from the menuColDictionary and
 * goodsColDictionary lookups built by GetColumnDictionary, so those must exist before rows are
 * read or filler rows are added. The slip, calculateSetting and the price and point labels are
 * shared by every method. ClearSlipValue reads calculateSetting and the price labels, so those
 * must be set up before it runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using log4net;
using Cloud.SalonFactory.Client;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Options;
using System.Linq;

namespace Cloud.SalonFactory.Main.Slips
{
    /// <summary>会計一覧詳細画面です。</summary>
    public partial class SlipForm : SalonFactoryDetailFormBase
    {
        /// <summary>
        /// Logical grid columns; their positions differ per grid and are looked up through
        /// GetColumnDictionary. The service grid maps no Kakeru, Count or Equal column.
        /// </summary>
        private enum ColumnType{
            GroupName,
            MenuName,
            UnitPrice,
            Discount,
            Kakeru,
            Count,
            Equal,
            Price,
            Point,
            TaxKind,
            Memo,
            DeleteButton,
            Dummy,
        }
        /// <summary>
        /// Checks which checkout path opened the form; IsCustomerInfoEqual branches on it.
        /// </summary>
        private enum SlipMode{InStore, NotInStoreAndReserve, NotInStoreAndNoReserve, Preview}

        #region メソッド
        #region 明細イベントハンドラ実装メソッド
        #region 計算メソッド
        /// <summary>一覧にある項目の合計金額、ポイント数、内税などを再計算します。</summary>
        /// <param name="type">技術or物販</param>
        /// <param name="isRecalculate">再計算
        /// <para> true : 再計算</para>
        /// <para> false : 再計算ではない</para>
        /// </param>
        private void CalculateSpreadPrice(MenuType type, bool isRecalculate)
        {
            // These locals point at either the service set or the goods set of discount, labels,
            // list and column map, so one loop can serve both grids.
            IList<SlipMenu> menuList = null;
            Discount discount = null;
            Cloud.SalonFactory.Main.Slips.Controls.NumericLabel discountPriceLabelTemp = null;
            Cloud.SalonFactory.Main.Slips.Controls.NumericLabel totalPriceLabelTemp = null;
            Cloud.SalonFactory.Main.Slips.Controls.NumericLabel totalPointLabelTemp = null;
            Dictionary<SlipForm.ColumnType, int> columnDictionary = null;

            // Service picks the menu set; every other MenuType falls to the goods set.
            if (type == MenuType.Service)
            {
                discount = slip.MenuDiscount;
                discountPriceLabelTemp = this.menuDiscountPriceLabel;
                totalPriceLabelTemp = this.menuPriceLabel;
                totalPointLabelTemp = this.menuPointLabel;
                menuList = slip.MenuList;
                columnDictionary = this.menuColDictionary; //列の情報
            }
            else
            {
                discount = slip.GoodsDiscount;
                discountPriceLabelTemp = this.goodsDiscountPriceLabel;
                totalPriceLabelTemp = this.goodsPriceLabel;
                totalPointLabelTemp = this.goodsPointLabel;
                menuList = slip.GoodsList;
                columnDictionary = this.goodsColDictionary; //列の情報
            }

            SheetView sheetView = this.GetSheetView(type);

            // The list is emptied and refilled from the grid rows in order, so the grid is the
            // source of truth. Rows with no SlipMenu in Dummy, such as blank filler rows, are
            // skipped.
            menuList.Clear();

            decimal subTotalPrice = 0; //割引前の価格:内税計算を行わない場合、割引計算前に税処理を行うことが出来なかったので、一行ずつ消費税を計算していく
            decimal totalPoint = 0;

            for (int row = 0; row < sheetView.RowCount; row++)
            {
                SlipMenu slipMenu = this.GetSlipMenuFromSpread(type, row);

                if (slipMenu == null)
                {
                    continue;
                }

                ////再計算
                if (isRecalculate && slipMenu.TaxKind.Kind == TaxKind.Out.Kind)
                {
                    // Only outside-tax rows are recomputed, and only when isRecalculate is true.
                    // In version-three mode the tax is added into the unit price here. Otherwise
                    // the tax is applied later to the row price through GetInTaxPrice.
                    if (this.calculateSetting.OutsideTaxCalcKind.IsVersionThree)
                    {
                        //単価に税額をプラスする
                        slipMenu.UnitPrice = slipMenu.GetAfterTaxUnitPrice(this.calculateSetting.Tariff, this.calculateSetting.RoundKind);
                    }

                    //割引率が変わっている場合があるので、計算しなおす
                    slipMenu.Discount.TargetPrice = this.calculateSetting.GoodsDiscountKind.IsNormal ? slipMenu.UnitPrice : slipMenu.UnitPrice * slipMenu.MenuCount;
                    //割引率が０以外の場合は、割引金額の再計算を行う
                    if (slipMenu.Discount.Percent != 0)
                    {
                        // The discount amount is rebuilt from its percent of TargetPrice. With a
                        // normal GoodsDiscountKind the target is the unit price. Otherwise it is
                        // unit price × count, e.g. 1000 × 3 = 3000. A zero percent keeps the
                        // stored discount amount unchanged.
                        slipMenu.Discount.UnitPrice = slipMenu.Discount.GetPercentPrice(this.calculateSetting.RoundKind);
                        slipMenu.Discount.Price = slipMenu.Discount.UnitPrice;
                    }

                    // GoodsDiscountKind combines unit price, discount unit price and count into
                    // the row price, so the same setting decides both the target and the
                    // combination.
                    slipMenu.Price = this.calculateSetting.GoodsDiscountKind.GetPrice(slipMenu.UnitPrice, slipMenu.Discount.UnitPrice, slipMenu.MenuCount);

                    // This is the non-version-three branch: tax is not in the unit price, so the
                    // combined row price is converted instead.
                    if (!this.calculateSetting.OutsideTaxCalcKind.IsVersionThree)
                    {
                        //内税なら処理を行う
                        slipMenu.Price = this.calculateSetting.GetInTaxPrice(slipMenu.Price);
                    }

                    // The recomputed values are written back to the visible cells. The updated
                    // SlipMenu is also stored back in Dummy, so later reads of the row see the new
                    // figures.
                    sheetView.Cells[row, columnDictionary[SlipForm.ColumnType.UnitPrice]].Value = slipMenu.UnitPrice;
                    sheetView.Cells[row, columnDictionary[SlipForm.ColumnType.Discount]].Value = slipMenu.Discount.GetPriceText(true);
                    sheetView.Cells[row, columnDictionary[SlipForm.ColumnType.Price]].Value = slipMenu.Price;
                    sheetView.Cells[row, columnDictionary[SlipForm.ColumnType.Dummy]].Value = slipMenu;
                }

                // Every row with a SlipMenu adds to the subtotal and point total, whether or not
                // it was recalculated.
                subTotalPrice += slipMenu.Price;
                totalPoint += slipMenu.Point;

                menuList.Add(slipMenu);
            }

            //割引金額 物販・技術の小計が確定したので、技術全体・物販全体の割引金額を求める
            if (discount.Percent != 0)
            {
                // The whole-grid percent discount is taken from the finished subtotal. When the
                // percent is zero, the discount label keeps whatever amount it already holds.
                discount.TargetPrice = subTotalPrice;
                discount.UnitPrice = discount.GetPercentPrice(this.calculateSetting.RoundKind);
                discount.Price = discount.UnitPrice;
                discountPriceLabelTemp.Value = discount.UnitPrice;
            }

            // The grid total is the subtotal plus the discount label value, so the label carries
            // the sign with which the discount is applied.
            totalPriceLabelTemp.Value = subTotalPrice + discountPriceLabelTemp.Value;

            // The points label changes only when the point option is available and points are
            // earned per menu; otherwise it keeps its value.
            if (ResourceManager.Option.IsPointAvailable() && this.calculateSetting.PointModeKind.IsMenu())
            {
                totalPointLabelTemp.Value = totalPoint;
                totalPointLabelTemp.Text = totalPoint.ToString() + "Ｐ";
            }
        }

        /// <summary>
        /// Sets the points earned on this slip. In Menu point mode it sums the Point cells of both
        /// grids. Otherwise, when DiscountPoint is above zero, it divides the total price by
        /// DiscountPoint and rounds by RoundKind, e.g. 5400 / 100 → 54. With neither, the result
        /// stays 0.
        /// </summary>
        private void CalculateGetPoint()
        {
            decimal getPoint = 0;
            if (this.calculateSetting.PointModeKind.Kind == PointModeKind.Menu.Kind)
            {
                //表示金額ではなく明細の金額を使用すること
                //値引きで割った個数分取得できる
                SheetView sheetView;
                Dictionary<SlipForm.ColumnType, int> colDictionary;

                foreach (MenuType type in new MenuType[] { MenuType.Service, MenuType.Goods })
                {
                    sheetView = this.GetSheetView(type);
                    colDictionary = type == MenuType.Service ? this.menuColDictionary : this.goodsColDictionary;
                    for (int i = 0; i < sheetView.RowCount; i++)
                    {
                        // Empty cells count as 0. Other values are parsed from their text, so a
                        // cell whose text is not a decimal makes decimal.Parse throw.
                        getPoint += sheetView.Cells[i, colDictionary[SlipForm.ColumnType.Point]].Value == null ? 0 : decimal.Parse(sheetView.Cells[i, colDictionary[SlipForm.ColumnType.Point]].Value.ToString());
                    }
                }
            }
            else if(this.calculateSetting.DiscountPoint > 0)
            {
                //値引金額をポイントに変換する場合
                getPoint = this.calculateSetting.RoundKind.ToRound((double)(this.totalPriceLabel.Value / this.calculateSetting.DiscountPoint));
            }

            // A negative result, for example from a negative total, is clamped to zero.
            if (getPoint < 0)
            {
                getPoint = 0;
            }

            // The label text is refreshed only while the numeric editor is hidden. The numeric
            // value is always set, so both stay in step when editing begins.
            if (this.getPointNumeric.Visible == false)
            {
                this.getPointLabel.Text = getPoint.ToString() + "Ｐ";
            }
            this.getPointNumeric.Value = getPoint;
        }
        #endregion

        #region 利用・保持・残りポイント計算メソッド
        /// <summary>
        /// Loads the customer's points from the previous visit into lastTimePointLabel and sets
        /// whether use-all may be ticked. An empty code resets to zero without querying. A null
        /// code is not equal to "" and is passed to the queries.
        /// </summary>
        private void SetPoint(string customerCode)
        {
            if (ResourceManager.Option.IsPointAvailable())
            {
                this.allUseCheckBox.Enabled = true;
                this.usePointNumeric.Enabled = true;
            }

            // With no customer there are no points to use, so use-all is disabled even when the
            // point option enabled it above.
            if (customerCode == "")
            {
                //前回ポイントでなく、前回来店時に取得したポイント
                this.lastTimePointLabel.Value = 0;
                this.lastTimePointLabel.Text = this.GetLastTimePointText(0);
                this.allUseCheckBox.Enabled = false;
                return;
            }

            // Both start at zero, so if the first query throws, the finally block still works with
            // zeros for the parts not read.
            decimal reSlipTotal = 0, rePointTotal = 0;
            
            this.BeginCommunication();
            try
            {
                //前回ポイントでなく、前回来店時に取得したポイント
                reSlipTotal = slipDao.GetSlipPoints(this.comingShopDate.GetValue(), this.stayTimeRange.End, customerCode);
                //前回ポイントでなく、前回来店時に使用したポイント
                rePointTotal = slipDao.GetPointPoints(this.comingShopDate.GetValue(), this.stayTimeRange.End, customerCode);
            }
            finally
            {
                // The finally block writes the label even after a failed query, using the sum of
                // what was read. It also pairs EndCommunication with the BeginCommunication above.
                decimal total = reSlipTotal + rePointTotal;
                this.lastTimePointLabel.Value = total;
                this.lastTimePointLabel.Text = this.GetLastTimePointText(total);

                // Use-all can be ticked only when the customer holds a positive point balance.
                this.allUseCheckBox.Enabled = total > 0;
                this.EndCommunication();
            }
        }

        /// <summary>顧客情報をリフレッシュした場合true、予約情報を呼んできた場合falseを返します。</summary>
        private bool IsCustomerInfoEqual(Slip slip)
        {
            // Edit mode and in-store mode reload the reservation unless ReserveNumber is "0",
            // which means there is none. Mode NotInStoreAndNoReserve returns true at once. The
            // other modes compare against the reservation already held in this.reserve.
            if (this.isUpdate || this.slipMode == SlipForm.SlipMode.InStore) //修正、お会計呼び出し時
            {
                if (slip.ReserveNumber == "0")
                {
                    //予約なし、店内　のケース
                    return true;
                }
                else
                {
                    //予約あり、修正、　のケース
                    Reserve reserve = this.reserveDao.GetReserveCustomerInfo(slip.ReserveNumber);
                    // The loaded reservation replaces this.reserve and is the one compared below.
                    this.reserve = reserve;
                }
            }
            else if (this.slipMode == SlipForm.SlipMode.NotInStoreAndNoReserve) //未予約お会計呼び出し
            {
                //予約なし、未予約から　のケース
                return true;
            }

            // Customers of different kinds never match. Fixed customers match by code alone;
            // others match only when name, sex and phone all agree as strings.
            if(slip.CustomerKind.Kind == this.reserve.CustomerKind.Kind)
            {
                if(slip.CustomerKind.Kind == CustomerKind.Fix.Kind)
                {
                    return slip.Customer.CustomerCode == this.reserve.Customer.CustomerCode;
                }
                else
                {
                    return slip.Customer.Name.ToString() == this.reserve.Customer.Name.ToString() && slip.Customer.SexKind.Kind == this.reserve.Customer.SexKind.Kind && slip.Customer.Tel.ToString() == this.reserve.Customer.Tel.ToString();
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>使用ポイント欄に設定可能な最小値を返します。</summary>
        private decimal GetMinimumUsePoint()
        {
            // A negative grand total disables point use and allows no points.
            if (this.menuPriceLabel.Value + this.goodsPriceLabel.Value < 0)
            {
                this.allUseCheckBox.Enabled = false;
                this.usePointNumeric.Enabled = false;
                return 0;
            }
            else
            {
                // Use points are negative. With PointDiscount 0, the limit is the whole previous
                // balance negated. Otherwise the price is divided by PointDiscount and rounded
                // down, then negated. E.g. total 5000, PointDiscount 100 gives -50.
                decimal valueFromPriceCalculate = (this.calculateSetting.PointDiscount == 0 ? this.lastTimePointLabel.Value * -1 : RoundKind.Down.ToRound((double)((this.menuPriceLabel.Value + this.goodsPriceLabel.Value) / this.calculateSetting.PointDiscount * -1)));
                this.allUseCheckBox.Enabled = valueFromPriceCalculate < 0;
                this.usePointNumeric.Enabled = valueFromPriceCalculate < 0;
                // The larger of the two limits is returned, so the customer cannot use more than
                // they hold. E.g. candidate -50 with a balance of 30 returns -30.
                return valueFromPriceCalculate < this.lastTimePointLabel.Value * -1 ? this.lastTimePointLabel.Value * -1 : valueFromPriceCalculate;
            }
        }
        #endregion
        #endregion

        #region 明細ハンドラ関連
        /// <summary>
        /// Builds the column-position map for one grid, reading GoodsDiscountKind at call time. The
        /// service grid uses columns 0–9. The goods grid uses 0–12 and adds the × and ＝ label
        /// columns and Count.
        /// </summary>
        private Dictionary<SlipForm.ColumnType, int> GetColumnDictionary(MenuType type)
        {
            Dictionary<SlipForm.ColumnType, int> dic = new Dictionary<SlipForm.ColumnType, int>();

            dic.Add(SlipForm.ColumnType.GroupName, 0);
            dic.Add(SlipForm.ColumnType.MenuName, 1);
            dic.Add(SlipForm.ColumnType.UnitPrice, 2);

            if (type == MenuType.Service)
            {
                dic.Add(SlipForm.ColumnType.Discount, 3);
                dic.Add(SlipForm.ColumnType.Price, 4);
                dic.Add(SlipForm.ColumnType.Point, 5);
                dic.Add(SlipForm.ColumnType.TaxKind, 6);
                dic.Add(SlipForm.ColumnType.Memo, 7);
                dic.Add(SlipForm.ColumnType.DeleteButton, 8);
                dic.Add(SlipForm.ColumnType.Dummy, 9);
            }
            else
            {
                //「物販単価 掛ける 数量 = 物販割増後」で処理を行うので、割引率と数量の並びが変わります。
                if (this.calculateSetting.GoodsDiscountKind.IsNormal)
                {
                    // Normal mode puts Discount before × Count, e.g. Discount 3, × 4, Count 5. The
                    // other mode puts it after, e.g. × 3, Count 4, Discount 5.
                    dic.Add(SlipForm.ColumnType.Discount, 3);
                    dic.Add(SlipForm.ColumnType.Kakeru, 4);
                    dic.Add(SlipForm.ColumnType.Count, 5);
                }
                else
                {
                    dic.Add(SlipForm.ColumnType.Kakeru, 3);
                    dic.Add(SlipForm.ColumnType.Count, 4);
                    dic.Add(SlipForm.ColumnType.Discount, 5);
                }
                dic.Add(SlipForm.ColumnType.Equal, 6);
                dic.Add(SlipForm.ColumnType.Price, 7);
                dic.Add(SlipForm.ColumnType.Point, 8);
                dic.Add(SlipForm.ColumnType.TaxKind, 9);
                dic.Add(SlipForm.ColumnType.Memo, 10);
                dic.Add(SlipForm.ColumnType.DeleteButton, 11);
                dic.Add(SlipForm.ColumnType.Dummy, 12);
            }

            return dic;
        }

        /// <summary>
        /// Sums either Point or Price over the list; a null or empty list gives 0.
        /// </summary>
        private decimal GetSlipMenuDecimalValueTotal(IList<SlipMenu> menuList, bool isPoint)
        {
            if (menuList == null)
            {
                return 0;
            }

            decimal totalPriceAndPoint = 0;
            foreach (SlipMenu menu in menuList)
            {
                if (isPoint)
                {
                    totalPriceAndPoint += menu.Point;
                }
                else
                {
                    totalPriceAndPoint += menu.Price;
                }
            }
            return totalPriceAndPoint;
        }

        /// <summary>
        /// Plain sum of the three. Use points are stored as negative values, so adding them deducts
        /// them from the balance.
        /// </summary>
        private decimal GetRemainderPoint(decimal get, decimal lasttime, decimal use)
        {
            return get + lasttime + use;
        }

        /// <summary>
        /// Any type other than Service maps to the goods grid, matching GetSlipMenuFromSpread.
        /// </summary>
        private SheetView GetSheetView(MenuType type)
        {
            return (type == MenuType.Service) ? this.menuDetailSpread_Sheet : this.goodsDetailSpread_Sheet;
        }

        private SlipMenu GetSlipMenuFromSpread(MenuType type, int row)
        {
            // The `as` cast yields null for empty filler rows or non-SlipMenu values, which
            // callers treat as "skip this row".
            return (type == MenuType.Service) ? this.menuDetailSpread_Sheet.Cells[row, this.menuColDictionary[SlipForm.ColumnType.Dummy]].Value as SlipMenu : this.goodsDetailSpread_Sheet.Cells[row, this.goodsColDictionary[SlipForm.ColumnType.Dummy]].Value as SlipMenu;
        }
        #endregion

        #region その他
        /// <summary>レジ操作許可確認</summary>
        /// <param name="employee">スタッフ</param>
        /// <returns>許可有無</returns>
        private bool CheckPassword(Employee employee)
        {
            // A missing employee or an empty register password allows the operation without
            // showing a dialog.
            if (employee == null || employee.CashRegPassword == "")
            {
                return true;
            }

            // BeginInitialize and EndInitialize bracket the modal dialog; the finally block ends
            // it even if the dialog throws.
            this.BeginInitialize();
            try
            {
                RegisterPasswordCheckForm form = new RegisterPasswordCheckForm(employee);
                form.ShowDialog();
                // Only a Selected result counts as permission; closing the dialog in any other way
                // denies it.
                return form.Result == DetailResult.Selected;
            }
            finally
            {
                this.EndInitialize();
            }
        }

        private string GetLastTimePointText(decimal total)
        {
            // Formats the balance and point rate, e.g. total 120 with PointDiscount 1 gives
            // "/120Ｐ(×1円)".
            return "/" + total.ToString() + "Ｐ(×" + this.calculateSetting.PointDiscount.ToString() + "円)";
        }
        #endregion
        #endregion

        #region 明細メソッド
        /// <summary>明細を明細化します。</summary>
        /// <param name="slip">会計明細</param>
        private void DetailModeFinish(Slip slip)
        {
            // The result and message are chosen from isUpdate before it may be set true below, so
            // a first save reports Inserted.
            if (isUpdate)// 前画面が修正画面か確認する。
            {
                this.Result = DetailResult.Updated;
                this.messageKindLabel.SetMessageType(MessageType.Updated);
            }
            else
            {
                this.Result = DetailResult.Inserted;
                this.messageKindLabel.SetMessageType(MessageType.Inserted);
            }

            // With a slip, the form switches to edit mode. Insert is hidden, ReShow is shown but
            // disabled, and Delete is enabled. The current charge and menu counts are stored in
            // originChargeListCount and originMenuListCount.
            if (slip != null) //修正画面起動
            {
                //外から渡ってきた会計明細をセットする
                this.slip = slip;

                this.defaultMenu.SetMenuVisible(DefaultMenu.MenuType.Insert, false);
                this.defaultMenu.SetMenuVisible(DefaultMenu.MenuType.ReShow, true);
                this.defaultMenu.SetMenuVisible(DefaultMenu.MenuType.Delete, true);
                this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.ReShow, false);
                this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Delete, true); 
                mode = DetailMode.Update;
                isUpdate = true;

                this.originChargeListCount = this.slip.TotalChargeCount();
                this.originMenuListCount = this.slip.GetMenuCount();
            }
            else //新規　から更新ボタンを押してきた場合の更新　パスが違う
            {
                //フォームの状態を初期化する
                this.slip = new Cloud.SalonFactory.Client.Data.DTO.Slip();
                // A fresh CalculateSetting must exist before ClearFormValue, because
                // ClearSlipValue reads Tariff and PointDiscount from it.
                this.calculateSetting = new CalculateSetting();

                this.defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Insert, false);

                ClearFormValue();

                // Rows are emptied first so the Adjust methods refill the grids with blank filler
                // rows sized to the controls.
                this.menuDetailSpread_Sheet.RowCount = 0;
                this.goodsDetailSpread_Sheet.RowCount = 0;
                AdjustMenuSpreadRow();
                AdjustGoodsSpreadRow();            
            }
            // Whatever path ran, the form starts out unchanged after this point.
            this.valueChanged = false;
        }

        /// <summary>フォームの状態を初期化します。</summary>
        private void ClearFormValue()
        {
            // Resets the header fields to a walk-in customer with today's date, the current time
            // range and no staff. ClearSlipValue then resets the money and point fields.
            this.reserveNumberLabel.Text = "予約なし";

            this.comingShopDateLabel.Visible = false;
            this.comingShopDateEditButton.Visible = false;

            this.comingShopDate.Visible = true;
            this.comingShopDate.SetValue(System.DateTime.Today);

            this.stayTimeRange.Visible = true;
            this.stayTimeRange.Start = Time.Now;
            this.stayTimeRange.End = Time.Now;

            this.customerControl1.SetValue(null, false);
            
            this.receptionEmployeeControl.Code = "";

            this.leaderEmployeeControl.Code = "";

            ClearSlipValue();
        }

        /// <summary>フォームの状態を初期化します。</summary>
        private void ClearSlipValue()
        {
            //会計伝票番号作成
            slipLatestNumber = this.slipDao.GetNewSlipNumber();
            // With no new slip number, the method stops early and every field below keeps its
            // previous value.
            if (slipLatestNumber == null)
            {
                return;
            }

            this.slipNumberLabel.Text = slipLatestNumber.ForamtedLatestCodeNumber;

            this.remarkTextBox.Text = "";
            // "U" uses the signed-in user, "E" the configured default employee, and "" clears the
            // field. Any other value leaves the cashier unchanged.
            switch (ResourceManager.UserConfig.Slip.DefaultPosUserKind)
            {
                case "U":
                    this.cashEmployeeControl.Code = ResourceManager.CurrentUser.EmployeeCode;
                    break;
                case "E":
                    this.cashEmployeeControl.Code = ResourceManager.UserConfig.Slip.DefaultPosEmploee;
                    break;
                case "":
                    this.cashEmployeeControl.Code = "";
                    break;
            }

            //消費稅

            //税率
            this.tariffLabel.Value = this.calculateSetting.Tariff;
            // Display pattern: the label and its edit button are shown, and the numeric editor is
            // hidden but preloaded with the same value.
            this.tariffLabel.Text = this.tariffLabel.Value.ToString() + "％";
            this.tariffLabel.Visible = true;
            this.tariffEditButton.Visible = true;
            this.tariffNumeric.Value = this.tariffLabel.Value;
            this.tariffNumeric.Visible = false;

            this.paymentControl.Code = this.slip.PaymentCode;

            // All price labels are zeroed before GetMinimumUsePoint reads them.
            this.menuDiscountPriceLabel.Value = 0;
            this.menuPriceLabel.Value = 0;
            this.goodsDiscountPriceLabel.Value = 0;
            this.goodsPriceLabel.Value = 0;

            this.beforeDiscountPriceLabel.Value = 0;
            this.discountPriceLabel.Value = 0;
            this.totalPriceLabel.Value = 0;

            // The per-grid point panels appear only when the shop earns points per menu.
            this.menuPointPanel.Visible = ResourceManager.Shop.PointModeKind.IsMenu();
            this.goodsPointPanel.Visible = ResourceManager.Shop.PointModeKind.IsMenu();
            this.usePointPanel.Visible = true;
            this.totalPointPanel.Visible = true;

            this.menuPointLabel.Value = 0;
            this.menuPointLabel.Text = "0Ｐ";
            this.goodsPointLabel.Value = 0;
            this.goodsPointLabel.Text = "0Ｐ";

            this.allUseCheckBox.Enabled = false;
            // GetMinimumUsePoint also sets the Enabled flags. The numeric's flag is forced back to
            // false below. lastTimePointLabel is reset only afterwards, so its earlier value can
            // still shape this minimum.
            this.usePointNumeric.Minimum = this.GetMinimumUsePoint();
            this.usePointNumeric.Value = 0;
            this.usePointNumeric.Visible = true;
            this.usePointNumeric.Enabled = false;
            this.usePointLabel.Text = "0Ｐ";
            this.usePointLabel.Visible = false;

            this.lastTimePointLabel.Value = 0;
            this.lastTimePointLabel.Text = this.GetLastTimePointText(0);

            this.pointDiscountPriceLabel.Value = 0;

            this.getPointNumeric.Value = 0;
            this.getPointNumeric.Visible = false;
            this.getPointLabel.Text = "0Ｐ";
            this.getPointLabel.Visible = true;
            this.getPointEditButton.Visible = true;

            // With no earned or used points, the remaining balance equals the previous balance,
            // which is zero here.
            this.remainderPointLabel.Value = this.GetRemainderPoint(this.lastTimePointLabel.Value, 0, 0);
            this.remainderPointLabel.Text = this.remainderPointLabel.Value.ToString() + "Ｐ";
        }

        private void menuDetailSpread_Resize(object sender, EventArgs e)
        {
            // The service grid recomputes its filler rows on every resize.
            this.AdjustMenuSpreadRow();        
        }

        private void goodsDetailSpread_Resize(object sender, EventArgs e)
        {
            // This handler acts only when the grid did not grow past the recorded height.
            // goodsDetailSpread_SizeChanged covers growth, so between them both directions are
            // handled.
            if (this.currentGoodsSpreadHeight < goodsDetailSpread.Height)
            {
                return;
            }
            this.AdjustGoodsSpreadRow();
            this.currentGoodsSpreadHeight = goodsDetailSpread.Height;
        }

        private void goodsDetailSpread_SizeChanged(object sender, EventArgs e)
        {
            // This handler acts only when the grid did not shrink; it records the new height like
            // its counterpart.
            if (this.currentGoodsSpreadHeight > goodsDetailSpread.Height)
            {
                return;
            }
            this.AdjustGoodsSpreadRow();
            this.currentGoodsSpreadHeight = goodsDetailSpread.Height;
        }

        private void AdjustGoodsSpreadRow()
        {
            // Resetting RowCount to the goods count first drops old filler rows. If the column map
            // is not built yet, the method stops after that.
            this.goodsDetailSpread_Sheet.RowCount = this.slip.GoodsList.Count;
            // Integer division over 20-pixel rows after a 2-pixel border, minus one row. E.g. a
            // height of 202 gives 200 / 20 - 1 = 9 rows. With 4 goods, 5 filler rows are added.
            int goodsRowCount = ((goodsDetailSpread.Height - 2) / 20) - 1;

            if (goodsColDictionary == null)
            {
                return;
            }

            for (int i = 0; i < goodsRowCount - this.slip.GoodsList.Count; i++)
            {
                this.goodsDetailSpread_Sheet.RowCount++;
                int newRow = this.goodsDetailSpread_Sheet.RowCount - 1;
                // Filler rows get only the × and ＝ labels and no SlipMenu, so the calculations
                // skip them.
                this.goodsDetailSpread_Sheet.Cells[newRow, this.goodsColDictionary[SlipForm.ColumnType.Kakeru]].Value = "×";
                this.goodsDetailSpread_Sheet.Cells[newRow, this.goodsColDictionary[SlipForm.ColumnType.Equal]].Value = "＝";
            }
        }

        private void AdjustMenuSpreadRow()
        {
            this.menuDetailSpread_Sheet.RowCount = this.slip.MenuList.Count;
            // The same sizing without the border offset, e.g. height 200 gives 9 rows. Service
            // filler rows need no label text, so no column map is used.
            int menuRowCount = menuDetailSpread.Height / 20 - 1;
            if (menuRowCount > this.slip.MenuList.Count)
            {
                this.menuDetailSpread_Sheet.RowCount += menuRowCount - this.slip.MenuList.Count;
            }
        }

        private void InsertFuncUseHistory(OperationKind operaionKind, Slip slip)
        {
            // Logs a slip-function use for the given operation, with mail contents built from the
            // slip's mail detail, through InternalFuncUseHistoryDao.
            InternalFuncUseHistoryDao dao = InternalFuncUseHistoryDao.Create();
            InternalFuncUseHistory history = new InternalFuncUseHistory();
            history.FuncUseKind = new FuncUseKind(FuncKind.Slip, operaionKind);
            history.MailContents = history.FuncUseKind.GetMailContents(dao.GetSlipMailDetail(slip));
            dao.Insert(history); 
        }


        private void ShowOptionLockForm()
        {
            // Opens the option lock dialog for the "PNT" code modally. Afterwards it re-reads
            // point availability so that all four point icons match the current state.
            OptionLockForm optionLockForm = new OptionLockForm("PNT");
            optionLockForm.ShowDialog();

            bool isLoad = ResourceManager.Option.IsPointAvailable();
            this.pointOptionIconS1.IsAvailable = isLoad;
            this.pointOptionIconS2.IsAvailable = isLoad;
            this.pointOptionIconS3.IsAvailable = isLoad;
            this.pointOptionIconS4.IsAvailable = isLoad;

        }
        #endregion
    }
}
