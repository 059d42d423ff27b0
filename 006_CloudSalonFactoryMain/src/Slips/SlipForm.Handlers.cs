/*
 * Sets up the goods detail grid, fills the form's controls from a slip or a reservation, and
 * handles the form's UI events: menu commands, date and time edits, point use and earning, tax
 * rate edits, row deletion in the menu and goods grids, customer changes and the discount dialog.
 * The handlers share form state: calculateSetting, the current slip, isUpdate, valueChanged,
 * isCustomerChangeEvent and the column index dictionaries. Point handlers first check
 * ResourceManager.Option.IsPointAvailable and show the option lock form when it is off. The
 * customer change handler sets isCustomerChangeEvent around SetPoint so the use-point handler
 * accepts the values set from code.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Cloud.SalonFactory.Client.Data;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Common.Types;
using System;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Main.Reserves;
using Cloud.SalonFactory.Main.Slips.Controls;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Reserve = Cloud.SalonFactory.Client.Data.DTO.Reserve;
using Slip = Cloud.SalonFactory.Client.Data.DTO.Slip;
using SlipCharge = Cloud.SalonFactory.Client.Data.DTO.SlipCharge;
using SpreadCellLayout = Cloud.SalonFactory.Main.Common.SpreadCellLayout;
using Common = Cloud.SalonFactory.Common;


namespace Cloud.SalonFactory.Main.Slips
{
	public partial class SlipForm
	{
        /// <summary>
        /// 物販デザイン
        /// </summary>
        private void DesignGoodsDetailSpread()
        {
            // Wires the control's events; CellClick is the path for deleting goods rows further
            // down this file.
            goodsDetailSpread.AccessibleDescription = "goodsDetailSpread, Sheet1";
            goodsDetailSpread.BackColor = Color.White;
            goodsDetailSpread.BorderStyle = BorderStyle.FixedSingle;
            goodsDetailSpread.Name = "goodsDetailSpread";
            goodsDetailSpread.RightToLeft = RightToLeft.No;
            goodsDetailSpread.Sheets.AddRange(new SheetView[] { this.goodsDetailSpread_Sheet });
            goodsDetailSpread.TabIndex = 31;
            goodsDetailSpread.CellClick += new CellClickEventHandler(this.goodsDetailSpread_CellClick);
            goodsDetailSpread.SizeChanged += new EventHandler(this.goodsDetailSpread_SizeChanged);
            goodsDetailSpread.Resize += new EventHandler(this.goodsDetailSpread_Resize);

            // One read-only currency cell type with thousands separators, shared by the UnitPrice
            // and Price columns.
            var currency = new CurrencyCellType() { ReadOnly = true, Separator = ",", ShowSeparator = true };
            var border1 = new LineBorderFactory().CreateLineBorder(Color.White, 1);
            // border1 is a one-pixel white line; border2 is a one-pixel light gray line built with
            // only the first of its four flags set.
            var border2 = new LineBorderFactory().CreateLineBorder(Color.LightGray, 1, true, false, false, false);

            // Every index read from goodsColDictionary must fall inside these 13 columns.
            this.goodsDetailSpread_Sheet.ColumnCount = 13;
            this.goodsDetailSpread_Sheet.Columns.Get(1, 12).VerticalAlignment = CellVerticalAlignment.Center;

            // スプレッドレイアウト設置
            this.goodsDetailSpread_Sheet.ColumnHeader.Columns.Get(this.menuColDictionary[ColumnType.GroupName]).Label = "分類";
            this.goodsDetailSpread_Sheet.ColumnHeader.Columns.Get(this.goodsColDictionary[ColumnType.MenuName]).Label = "商品";
            // A header span of 2 lets this header cover the next column too, so one caption sits
            // over both columns.
            this.goodsDetailSpread_Sheet.ColumnHeader.Cells.Get(0, this.goodsColDictionary[ColumnType.Equal]).ColumnSpan = 2;
            this.goodsDetailSpread_Sheet.ColumnHeader.Columns.Get(this.goodsColDictionary[ColumnType.Price]).Label = "金額";
            this.goodsDetailSpread_Sheet.ColumnHeader.Columns.Get(this.goodsColDictionary[ColumnType.Point]).Label = "Ｐ";
            this.goodsDetailSpread_Sheet.ColumnHeader.Columns.Get(this.goodsColDictionary[ColumnType.TaxKind]).Label = "税区分";
            this.goodsDetailSpread_Sheet.ColumnHeader.Columns.Get(this.goodsColDictionary[ColumnType.Memo]).Label = "メモ";
            // Only the captions depend on IsVersionThree: either the unit price is labelled
            // tax-included and the amount plain, or the unit price is plain and the amount
            // tax-included.
            if (this.calculateSetting.OutsideTaxCalcKind.IsVersionThree)
            {
                this.goodsDetailSpread_Sheet.ColumnHeader.Columns
                    .Get(this.goodsColDictionary[ColumnType.UnitPrice]).Label = "単価（税込）";
                this.goodsDetailSpread_Sheet.ColumnHeader.Columns
                    .Get(this.goodsColDictionary[ColumnType.Equal]).Label = "金額";
            }
            else
            {
                this.goodsDetailSpread_Sheet.ColumnHeader.Columns
                    .Get(this.goodsColDictionary[ColumnType.UnitPrice]).Label = "単価";
                this.goodsDetailSpread_Sheet.ColumnHeader.Columns
                    .Get(this.goodsColDictionary[ColumnType.Equal]).Label = "金額（税込）";
            }
            // The delete column header is set through the header cell's Value rather than a column
            // Label.
            this.goodsDetailSpread_Sheet.ColumnHeader.Cells.Get(0, this.goodsColDictionary[ColumnType.DeleteButton])
                .Value = "削";
            this.goodsDetailSpread_Sheet.ColumnHeader.Columns.Get(this.goodsColDictionary[ColumnType.Discount]).Label =
                "値引";
            // The quantity caption likewise spans two columns, covering the column that follows
            // Kakeru.
            this.goodsDetailSpread_Sheet.ColumnHeader.Cells.Get(0, this.goodsColDictionary[ColumnType.Kakeru]).ColumnSpan =
                2;
            this.goodsDetailSpread_Sheet.ColumnHeader.Columns.Get(this.goodsColDictionary[ColumnType.Kakeru]).Label = "個数";
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.Kakeru]).Border = border1;
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.Count]).Border = border2;
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.Equal]).Border = border1;
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.Price]).Border = border2;


            // layouts collects one width entry per laid-out column, keyed by position 0, 1, 2 and
            // so on, and is handed to CellLayoutBase at the end. The order of Add calls sets the
            // layout order, not the column indexes.
            var index = 0;
            var layouts = new HashtableList();
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.GroupName]).HorizontalAlignment =
                CellHorizontalAlignment.Left;
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.GroupName]).Width = 40;
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.GroupName]).Locked = true;
            layouts.Add(index++,
                new CellLayoutBase.Layout(this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.GroupName]).Width, true));
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.MenuName]).HorizontalAlignment =
                CellHorizontalAlignment.Left;
            // The product name column is 62 wide when point mode is menu, to leave room for the
            // point column, and 85 otherwise.
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.MenuName]).Width = this.calculateSetting.PointModeKind.IsMenu() ? 62 : 85;

            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.MenuName]).Locked = true;
            // The layout entry for the product name is a fixed 60, not the column width just set.
            layouts.Add(index++,
                new CellLayoutBase.Layout(60, true));
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.UnitPrice]).CellType = currency;
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.UnitPrice]).HorizontalAlignment =
                CellHorizontalAlignment.Right;
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.UnitPrice]).Width = 60;
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.UnitPrice]).Locked = true;
            layouts.Add(index++,
                new CellLayoutBase.Layout(this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.UnitPrice]).Width, false));
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.Discount]).CellType =
                new TextCellType();
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.Discount]).HorizontalAlignment =
                CellHorizontalAlignment.Right;
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.Discount]).Width = 68;
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.Discount]).Locked = true;
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.Kakeru]).Width = 18;
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.Kakeru]).Locked = true;
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.Kakeru]).HorizontalAlignment =
                CellHorizontalAlignment.Center;
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.Kakeru]).Resizable = false;
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.Count]).Width = 30;
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.Count]).Locked = true;
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.Count]).HorizontalAlignment =
                CellHorizontalAlignment.Right;
            // The discount entry (30) sits before Kakeru and Count when GoodsDiscountKind is
            // normal and after them otherwise; this is the only place where the layout order
            // depends on a setting. The discount column's own width stays 68 either way.
            if (this.calculateSetting.GoodsDiscountKind.IsNormal)
            {
                layouts.Add(index++,
                    new CellLayoutBase.Layout(30, true));
                layouts.Add(index++,
                    new CellLayoutBase.Layout(this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.Kakeru]).Width, false));
                layouts.Add(index++,
                    new CellLayoutBase.Layout(this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.Count]).Width, false));
            }
            else
            {
                layouts.Add(index++,
                    new CellLayoutBase.Layout(this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.Kakeru]).Width, false));
                layouts.Add(index++,
                    new CellLayoutBase.Layout(this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.Count]).Width, false));
                layouts.Add(index++,
                    new CellLayoutBase.Layout(30, true));
            }
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.Equal]).Width = 18;
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.Equal]).Locked = true;
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.Equal]).HorizontalAlignment =
                CellHorizontalAlignment.Center;
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.Equal]).Resizable = false;
            layouts.Add(index++,
                new CellLayoutBase.Layout(this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.Equal]).Width, false));
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.Price]).CellType = currency;
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.Price]).HorizontalAlignment =
                CellHorizontalAlignment.Right;
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.Price]).Locked = true;
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.Price]).Width = 55;
            // The layout entry for Price is 68 while the column itself is 55 wide.
            layouts.Add(index++,
                new CellLayoutBase.Layout(68, false));
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.Point]).CellType = new TextCellType();
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.Point]).HorizontalAlignment =
                CellHorizontalAlignment.Right;
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.Point]).Locked = true;
            // Outside menu point mode the point column is both hidden and 0 wide, so its layout
            // entry below also gets width 0.
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.Point]).Width = this.calculateSetting.PointModeKind.IsMenu() ? 46 : 0;
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.Point]).Visible =
                this.calculateSetting.PointModeKind.IsMenu();
            layouts.Add(index++,
                new CellLayoutBase.Layout(this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.Point]).Width, false));
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.TaxKind]).CellType = new TextCellType();
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.TaxKind]).HorizontalAlignment =
                CellHorizontalAlignment.Center;
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.TaxKind]).Locked = true;
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.TaxKind]).Width = 50;
            layouts.Add(index++,
                new CellLayoutBase.Layout(this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.TaxKind]).Width, false));
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.Memo]).CellType = new TextCellType();
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.Memo]).HorizontalAlignment =
                CellHorizontalAlignment.Left;
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.Memo]).Locked = true;
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.Memo]).Width = 30;
            // The memo layout entry is a fixed 10, not the column's width of 30.
            layouts.Add(index++,
                new CellLayoutBase.Layout(10, true));
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.DeleteButton]).Locked = true;
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.DeleteButton]).Width = 24;
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.DeleteButton]).CellType = new ImageCellType();
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.DeleteButton]).Resizable = false;
            // With this entry the layout holds 12 positions for 13 columns; the Dummy column below
            // gets none.
            layouts.Add(index++,
                new CellLayoutBase.Layout(this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.DeleteButton]).Width,
                    false));
            // Dummy stays hidden. goodsDetailSpread_CellClick treats a row whose Dummy cell is
            // null as having no data and ignores clicks on it.
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.Dummy]).Label = "ダミー";
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.Dummy]).Locked = true;
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.Dummy]).Width = 38;
            this.goodsDetailSpread_Sheet.Columns.Get(this.goodsColDictionary[ColumnType.Dummy]).Visible = false;

            // The cell button helper gets the Delete button type for this grid.
            this.goodsSpreadCellButton = new SpreadCellButton(goodsDetailSpread);
            this.goodsSpreadCellButton.AddItem(SpreadCellButton.ButtonType.Delete);

            // goodsLayout is built last, after every layout entry has been added.
            this.goodsLayout = new SpreadCellLayout(this.goodsDetailSpread, new CellLayoutBase(layouts, false));
        }

        /// <summary>
        /// 受注伝票のデータからコントロールに値をセットする。受注伝票の計算設定値を受注伝票IDから取得する。
        /// </summary>
        /// <param name="slip">受注伝票データ</param>
        private void SetControlValue(Slip slip)
        {
            // A reservation number of "0" is shown as the text for "no reservation".
            this.reserveNumberLabel.Text = slip.ReserveNumber == "0" ? "予約なし" : slip.ReserveNumber;
            this.slipNumberLabel.Text = slip.SlipNumber;

            // 来店日
            this.comingShopDate.SetValue(slip.InDate);
            // The date picker stays hidden until comingShopDateEditButton_Click swaps it in for
            // the label.
            this.comingShopDate.Visible = false;
            // Formats year, month and day without leading zeros plus the abbreviated weekday,
            // using the current culture's day names.
            this.comingShopDateLabel.Text = slip.InDate.ToString("yyyy年M月d日(ddd)");

            // 滞在時間
            this.stayTimeRange.Start = slip.InTime;
            // The end time comes from the slip only when its kind equals SlipKind.Slip; for any
            // other kind the current time is used.
            this.stayTimeRange.End =
                (slip.SlipKind.Kind == SlipKind.Slip.Kind)
                    ? slip.OutTime
                    : Time.Now;

            #region 役職者データ

            // Only charge kinds L (leader), R (reception) and C (cashier) are mapped; other kinds
            // are ignored, and a later entry of the same kind overwrites an earlier one.
            foreach (SlipCharge slipCharge in slip.NotMenuChargeList)
            {
                switch (slipCharge.ChargeKind.Kind)
                {
                    // リーダー
                    case ("L"):
                        this.leaderEmployeeControl.Code = slipCharge.EmployeeCode;
                        break;
                    // 受付
                    case ("R"):
                        this.receptionEmployeeControl.Code = slipCharge.EmployeeCode;
                        break;
                    // 会計
                    case ("C"):
                        this.cashEmployeeControl.Code = slipCharge.EmployeeCode;
                        break;
                }
            }

            #endregion

            // 顧客
            this.customerControl1.SetValue(slip.Customer, false);
            // NewKind is cloned so edits in the customer control do not reach the slip's own
            // object.
            this.customerControl1.NewKind = slip.NewKind.Clone();
            this.customerControl1.MotiveCode = slip.MotiveCode;
            this.customerControl1.AgeCode = slip.Customer.AgeCode;

            // 備考
            this.remarkTextBox.Text = slip.Remark;

            // A new slip (isUpdate false) takes the current setting's tariff; an updated slip
            // keeps its stored tariff. For example, 10 becomes the text "10％".
            this.tariffLabel.Value = !this.isUpdate ? this.calculateSetting.Tariff : slip.Tariff;
            this.tariffLabel.Text = this.tariffLabel.Value + "％";
            this.tariffLabel.Visible = true;
            // tariffNumeric is hidden, so tariffNumeric_ValueChanged, which checks Visible, does
            // not recalculate prices when its value is set in the next line.
            this.tariffNumeric.Visible = false;
            this.tariffNumeric.Value = this.tariffLabel.Value;
            this.paymentControl.Code = slip.PaymentCode;

            // メニューデータ
            this.menuDiscountPriceLabel.Value = slip.MenuDiscount.Price;
            this.menuDiscountPriceLabel.Text = slip.MenuDiscount.GetPriceText(false);
            this.menuPriceLabel.Value = slip.MenuPrice;

            // 物販データ
            this.goodsDiscountPriceLabel.Value = slip.GoodsDiscount.Price;
            this.goodsDiscountPriceLabel.Text = slip.GoodsDiscount.GetPriceText(false);
            this.goodsPriceLabel.Value = slip.GoodsPrice;

            // 合計
            this.beforeDiscountPriceLabel.Value = slip.BeforePrice;
            this.discountPriceLabel.Value = slip.Discount.Price;
            this.discountPriceLabel.Text = slip.Discount.GetPriceText(false);
            this.totalPriceLabel.Value = slip.Price;

            // The tax-excluded figure is total minus tax: a total of 11000 with tax 1000 shows
            // 10000 and 1000.
            this.totalPriceTextLabel.Text = "(税抜金額" +
                                            this.calculateSetting.CurrencyFormatedPriceText(this.totalPriceLabel.Value - slip.Tax)
                                            + "- 消費税額" + this.calculateSetting.CurrencyFormatedPriceText(slip.Tax) + "-)";

            #region ポイント

            // Menu and goods point panels appear only in menu point mode; the use and total point
            // panels are always shown.
            this.menuPointPanel.Visible = this.calculateSetting.PointModeKind.IsMenu();
            this.goodsPointPanel.Visible = this.calculateSetting.PointModeKind.IsMenu();
            this.usePointPanel.Visible = true;
            this.totalPointPanel.Visible = true;

            this.menuPointLabel.Value = this.GetSlipMenuDecimalValueTotal(slip.MenuList, true);
            // Point labels end in a single suffix character; usePointNumeric_ValueChanged parses
            // them by dropping exactly the last character.
            this.menuPointLabel.Text = this.menuPointLabel.Value + "Ｐ";

            this.goodsPointLabel.Value = this.GetSlipMenuDecimalValueTotal(slip.GoodsList, true);
            this.goodsPointLabel.Text = this.goodsPointLabel.Value + "Ｐ";

            // ポイント上限値の計算設定を行う。
            this.usePointNumeric.Minimum = this.GetMinimumUsePoint();
            if (slip.PointUse > this.usePointNumeric.Maximum)
            {
                slip.PointUse = this.usePointNumeric.Maximum;
            }
            else if (slip.PointUse < this.usePointNumeric.Minimum)
            {
                this.usePointNumeric.Minimum = slip.PointUse;
            }
            // The value is assigned only after the bounds are adjusted, so it lies between Minimum
            // and Maximum.
            this.usePointNumeric.Value = slip.PointUse;
            this.usePointNumeric.Visible = true;

            this.usePointLabel.Text = slip.PointUse + "Ｐ";
            // The label is shown instead of the numeric only while allUseCheckBox is checked.
            this.usePointLabel.Visible = false;

            // ポイント
            if (slip.Point > this.getPointNumeric.Maximum)
            {
                slip.Point = this.getPointNumeric.Maximum;
            }
            else if (slip.Point < this.getPointNumeric.Minimum)
            {
                slip.Point = this.getPointNumeric.Minimum;
            }
            
            this.pointDiscountPriceLabel.Value = slip.PointDiscountPrice;
            this.getPointNumeric.Value = slip.Point;
            this.getPointLabel.Text = slip.Point + "Ｐ";
                       
            // The remainder is built from the previous-visit points in lastTimePointLabel, the
            // earned points and the used points.
            this.remainderPointLabel.Value = GetRemainderPoint(this.lastTimePointLabel.Value, slip.Point,
                slip.PointUse);
            this.remainderPointLabel.Text = this.remainderPointLabel.Value + "Ｐ";

            #endregion
        }

        /// <summary>
        /// 予約のデータからコントロールに値をセットする。予約の計算設定値を予約IDから取得する。
        /// </summary>
        /// <param name="reserve">予約データ</param>
        private void SetControlValue(Reserve reserve)
        {
            // Shows the reservation number without the "0" check applied to slips.
            this.reserveNumberLabel.Text = this.reserve.ReserveNumber;

            // 来店日
            this.comingShopDate.SetValue(reserve.ReserveDate);
            this.comingShopDate.Visible = false;
            // The long date format depends on the current culture.
            this.comingShopDateLabel.Text = reserve.ReserveDate.ToLongDateString();

            // 滞在時間
            this.stayTimeRange.Start = reserve.StartTime;
            // A reservation supplies both start and end time directly, unlike a slip, whose end
            // may be the current time.
            this.stayTimeRange.End = reserve.EndTime;

            // 顧客
            this.customerControl1.SetValue(reserve.Customer, true);

            // 主担当者
            this.leaderEmployeeControl.Code = reserve.EmployeeCode;

            // A reservation carries no amounts or points; ClearSlipValue is called after the
            // reservation's own fields are set.
            ClearSlipValue();
        }

        private void defaultMenu1_MenuClick(object sender, MenuClickEventArgs e)
        {
            // Menu ids map to close, insert, update and delete; any other id does nothing.
            switch (e.Id)
            {
                case ("CL"):
                    this.Close();
                    break;
                case ("IN"):
                    InsertData();
                    break;
                case ("UP"):
                    UpdateData();
                    break;
                case ("DL"):
                    DeleteData();
                    break;
            }
        }

        private void comingShopDateEditButton_Click(object sender, EventArgs e)
        {
            // This one-way switch from label to editable picker has no reverse path in this file.
            this.comingShopDate.Visible = true;
            this.comingShopDateEditButton.Visible = false;
            this.comingShopDateLabel.Visible = false;
        }

        /// <summary>
        /// The business date depends on both the visit date and the start time, so this handler and
        /// stayTimeRange_ValueChanged run the same lookup. The end time plays no part.
        /// </summary>
        private void comingShopDate_ValueChanged(object sender, EventArgs e)
        {
            // 業務日の取得
            this.inBusinessDateControl.SetValue(
                SlipDao.GetInBusinessDate(comingShopDate.GetValue(), this.stayTimeRange.Start));
        }

        private void stayTimeRange_ValueChanged(object sender, EventArgs e)
        {
            // 業務日の取得
            this.inBusinessDateControl.SetValue(
                SlipDao.GetInBusinessDate(comingShopDate.GetValue(), this.stayTimeRange.Start));
        }

        private void allUse_CheckedChanged(object sender, EventArgs e)
        {
            // When the point option is off, only the lock form is shown; the checkbox's new state
            // is left as is.
            if (ResourceManager.Option.IsPointAvailable())
            {
                if (this.allUseCheckBox.Checked)
                {
                    this.usePointLabel.Visible = true;
                    this.usePointNumeric.Visible = false;
                    // Using all points sets the value to Minimum and shows it in the label. The
                    // label uses an ASCII "P" here, still one character, so the parsing in
                    // usePointNumeric_ValueChanged keeps working.
                    this.usePointNumeric.Value = this.usePointNumeric.Minimum;
                    this.usePointLabel.Text = this.usePointNumeric.Minimum + "P";
                }
                else
                {
                    this.usePointLabel.Visible = false;
                    this.usePointNumeric.Visible = true;
                }
                return;
            }
            ShowOptionLockForm();
        }

        private void usePointNumeric_ValueChanged(object sender, EventArgs e)
        {
            // When the point option is off and the change did not come from a customer change, a
            // value that differs from the number in the label is rejected. For example, "120P"
            // parses to 120, and any other value is put back to 120.
            if (!ResourceManager.Option.IsPointAvailable()
                && (!this.isCustomerChangeEvent && this.usePointNumeric.Value
                    != decimal.Parse(this.usePointLabel.Text.Substring(0, this.usePointLabel.Text.Length - 1))))
            {
                ShowOptionLockForm();
                // Restoring the value raises this handler again; the value then equals the label,
                // so that pass goes on to the normal update.
                this.usePointNumeric.Value = decimal.Parse(this.usePointLabel.Text.Substring(0, this.usePointLabel.Text.Length - 1));
                return;
            }

            // The discount is the used points times the PointDiscount rate: 120 points at a rate
            // of 1 gives 120.
            this.pointDiscountPriceLabel.Value = this.usePointNumeric.Value * this.calculateSetting.PointDiscount;

            // The remainder is refreshed here only while earned points are shown as a label, that
            // is, before getPointEditButton_Click swaps in the numeric.
            if (this.getPointLabel.Visible)
            {
                this.remainderPointLabel.Value = GetRemainderPoint(this.getPointNumeric.Value, this.lastTimePointLabel.Value,
                    this.usePointNumeric.Value);
                this.remainderPointLabel.Text = this.remainderPointLabel.Value + "P";
            }
            // The label is written last, so it always holds the last accepted value that the check
            // above compares against.
            this.usePointLabel.Text = this.usePointNumeric.Value + "P";
        }

        private void tariffNumeric_ValueChanged(object sender, EventArgs e)
        {
            // Visible is true only after tariffEditButton_Click, so values set from code while the
            // control is hidden trigger no recalculation.
            if (this.tariffNumeric.Visible)
            {
                // The edited tariff is written into the shared calculateSetting, so every later
                // calculation on this form uses it.
                this.calculateSetting.Tariff = this.tariffNumeric.Value;

                // メニュー消費税計算
                this.CalculateSpreadPrice(MenuType.Service, true);

                // 物販消費税計算
                this.CalculateSpreadPrice(MenuType.Goods, true);
            }
        }

        private void getPointEditButton_Click(object sender, EventArgs e)
        {
            // Editing earned points needs the point option; otherwise only the lock form is shown.
            if (ResourceManager.Option.IsPointAvailable())
            {
                this.getPointEditButton.Visible = false;
                this.getPointLabel.Visible = false;
                this.getPointNumeric.Visible = true;
                return;
            }
            ShowOptionLockForm();
        }

        private void getPointTotal_ValueChanged(object sender, EventArgs e)
        {
            // Recomputes the remainder from earned, previous-visit and used points whenever the
            // earned total changes.
            this.remainderPointLabel.Value = GetRemainderPoint(this.getPointNumeric.Value, this.lastTimePointLabel.Value,
                this.usePointNumeric.Value);
            this.remainderPointLabel.Text = this.remainderPointLabel.Value + "Ｐ";
        }

        private void tariffEditButton_Click(object sender, EventArgs e)
        {
            // One-way switch to the editable tariff; once visible, changes recalculate both grids.
            this.tariffEditButton.Visible = false;
            this.tariffLabel.Visible = false;
            this.tariffNumeric.Visible = true;
        }

        private void getPoint_ValueChanged(object sender, EventArgs e)
        {
            // Earned points are recalculated only with the point option on; otherwise nothing
            // happens and no lock form is shown.
            if (ResourceManager.Option.IsPointAvailable())
            {
                CalculateGetPoint();
            }
        }

        private void menuEditButton_Click(object sender, EventArgs e)
        {
            ShowSlipMenuForm(MenuType.Service);
        }

        private void goodsEditButton_Click(object sender, EventArgs e)
        {
            ShowSlipMenuForm(MenuType.Goods);
        }

        private void menuDetailSpread_CellClick(object sender, CellClickEventArgs e)
        {
            // Header clicks, clicks outside the delete column and clicks on rows with an empty
            // Dummy cell (rows holding no data) are ignored.
            if (e.ColumnHeader) { return; }
            if (e.Column != this.menuColDictionary[ColumnType.DeleteButton]) { return; }
            if (this.menuDetailSpread_Sheet.Cells[e.Row, this.menuColDictionary[ColumnType.Dummy]].Value == null) { return; }
            this.menuDetailSpread_Sheet.Rows[e.Row].Remove();

            // Totals are recalculated after the removal so they no longer include the row.
            this.CalculateSpreadPrice(MenuType.Service);
            // value_Changed is raised only while valueChanged is still false, so only the first
            // edit reports a change.
            if (!this.valueChanged)
            {
                this.value_Changed(this, EventArgs.Empty);
            }
            // The row count is adjusted last, after the totals are recalculated.
            AdjustMenuSpreadRow();
        }

        private void goodsDetailSpread_CellClick(object sender, CellClickEventArgs e)
        {
            // Same guards as the menu grid: only the delete column of a row holding data removes
            // anything.
            if (e.ColumnHeader) { return; }
            if (e.Column != this.goodsColDictionary[ColumnType.DeleteButton]) { return; }
            if (this.goodsDetailSpread_Sheet.Cells[e.Row, this.goodsColDictionary[ColumnType.Dummy]].Value == null) { return; }
            this.goodsDetailSpread_Sheet.Rows[e.Row].Remove();

            // The goods totals are recalculated, the first change is reported, and then the goods
            // row count is adjusted.
            this.CalculateSpreadPrice(MenuType.Goods);
            if (!this.valueChanged)
            {
                this.value_Changed(this, EventArgs.Empty);
            }
            AdjustGoodsSpreadRow();
        }

        private void customerControl1_CustomerChanged(object sender, EventArgs e)
        {
            // The remark box moves to 3 pixels below the customer control while its bottom edge
            // stays put. The height is computed from the old bottom before Top changes: with a
            // bottom of 400 and a customer bottom of 197, the top becomes 200 and the height 200.
            var remarkTop = this.customerControl1.Bottom + 3;
            this.remarkTextBox.Height = this.remarkTextBox.Bottom - remarkTop;
            this.remarkLabel.Top = remarkTop;
            this.remarkTextBox.Top = remarkTop;
            // The slip keeps a clone of the customer, so later edits in the control do not reach
            // it.
            this.slip.Customer = this.customerControl1.GetCustomer().Clone();
            // The customer's charge code fills in the leader only for a new slip, outside preview
            // mode, when no leader is set yet and the code is not empty.
            if (!this.isUpdate && this.slipMode != SlipMode.Preview && this.leaderEmployeeControl.Code == "" &&
                this.slip.Customer.ChargeCode != "")
            {
                this.leaderEmployeeControl.Code = this.slip.Customer.ChargeCode;
            }
            // The flag is raised only for the SetPoint call, letting usePointNumeric_ValueChanged
            // accept the point values it sets even when the point option is off.
            this.isCustomerChangeEvent = true;
            SetPoint(this.customerControl1.CustomerCode);
            this.isCustomerChangeEvent = false;
        }

        private void discountButton_Click(object sender, EventArgs e)
        {
            // The dialog works on a clone, so a cancel leaves this.slip unchanged; the clone
            // replaces it only after confirmation.
            var slip = this.slip.Clone();
            this.BeginInitialize();
            try
            {
                var dlg = new SlipDiscountForm(slip.Discount);
                dlg.ShowDialog();
                // Returning inside try still runs the finally block, so EndInitialize is called on
                // cancel too.
                if (dlg.Result == DetailResult.Cancel) { return; }
                // The change is reported before the clone replaces the current slip.
                this.value_Changed(this, EventArgs.Empty);
                this.slip = slip;
                // The discount is read back from the clone's Discount, the same object handed to
                // the dialog.
                this.discountPriceLabel.Value = this.slip.Discount.Price;
                this.discountPriceLabel.Text = this.slip.Discount.GetPriceText(false);
            }
            finally
            {
                this.EndInitialize();
            }
        }
	}
}
