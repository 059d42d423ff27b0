/*
 * Holds one slip, with all the data the program keeps for it: the visit date and times, the staff,
 * several kind values, reservation links, discounts, menu and goods line lists, charges not tied
 * to a menu, price, tax and point amounts, payment money and receipt print state. Fields start
 * from empty strings, zeros, new objects, empty lists or named default kinds. Clone and Copy write
 * the same set of values, Clone into a new Slip and Copy into a slip passed in, and both clone the
 * nested objects and the three lists. The count helpers, the list clone helpers and GetChargeName
 * read the menu, goods and charge lists.
 */
using System;
using System.Collections.Generic;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common;

namespace Cloud.SalonFactory.Client.Data.DTO
{
    /// <summary>
    /// 伝票情報を格納するクラスです。    
    /// </summary>
    public sealed class Slip : AbstractDtoBase
    {
        /// <summary>
        /// 伝票番号
        /// </summary>
        private string slipNumber = "";

        /// <summary>
        /// 来店日
        /// </summary>
        private DateTime inDate = new DateTime();

        /// <summary>
        /// 来店時刻
        /// </summary>
        private Time inTime = new Time();

        /// <summary>
        /// 退店時刻
        /// </summary>
        private Time outTime = new Time();

        /// <summary>
        /// 顧客区分
        /// </summary>
        private CustomerKind customerKind = CustomerKind.Fix;

        /// <summary>
        /// 担当コード
        /// </summary>
        private string employeeCode = "";

        /// <summary>
        /// 担当者名
        /// </summary>
        private Name employeeName = new Name();

        /// <summary>
        /// 伝票区分
        /// </summary>
        private SlipKind slipKind = SlipKind.In;

        /// <summary>
        /// 動機コード
        /// </summary>
        private string motiveCode = "";

        /// <summary>
        /// 年齢(予約初期登録用)
        /// </summary>
        private string age = "";

        /// <summary>
        /// 新規区分
        /// </summary>
        private NewKind newKind = NewKind.Normal;

        /// <summary>
        /// 備考
        /// </summary>
        private string remark = "";

        /// <summary>
        /// 予約日
        /// </summary>
        private DateTime reserveDate = new DateTime();

        /// <summary>
        /// 予約番号
        /// </summary>
        private string reserveNumber = "";

        /// <summary>
        /// 決済コード
        /// </summary>
        private string paymentCode = "";

        /// <summary>
        /// 予約集計用記号
        /// </summary>
        private string reserveSymbols = "";

        /// <summary>
        /// 料金
        /// </summary>
        private decimal tariff = 0;

        /// <summary>
        /// メニュー内値引
        /// </summary>
        private Discount menuDiscount = new Discount();

        /// <summary>
        /// Menu lines. GetListClone(true), GetMenuCount and GetMenuListClone read this list, and
        /// TotalChargeCount also counts the charges held by each line.
        /// </summary>
        private IList<SlipMenu> menuList = new List<SlipMenu>();

        /// <summary>
        /// 物販値引
        /// </summary>
        private Discount goodsDiscount = new Discount();

        /// <summary>
        /// Goods lines, of the same SlipMenu type as the menu lines but kept in their own list.
        /// TotalChargeCount does not read this list.
        /// </summary>
        private IList<SlipMenu> goodsList = new List<SlipMenu>();

        /// <summary>
        /// 値引
        /// </summary>
        private Discount discount = new Discount();

        /// <summary>
        /// 合計金額
        /// </summary>
        private decimal price = 0;

        /// <summary>
        /// ポイント
        /// </summary>
        private decimal point = 0;

        /// <summary>
        /// ポイント利用
        /// </summary>
        private decimal pointUse = 0;

        /// <summary>
        /// ポイント利用金額
        /// </summary>
        private decimal pointDiscountPrice = 0;

        /// <summary>
        /// Starts at None; Clone and Copy pass this value on as it is, without calling Clone on it.
        /// </summary>
        private PointModeKind pointModeKind = PointModeKind.None;

        /// <summary>
        /// レシート印刷日時
        /// </summary>
        private DateTime receiptPrintDateTime = new DateTime();

        /// <summary>
        /// The receipt name and register code start empty, and Clone and Copy copy them as plain
        /// strings.
        /// </summary>
        private string receiptName = "";
        
        private string registerCode = "";

        /// <summary>
        /// レシート印刷回数
        /// </summary>
        private int receiptPrintNumber = 0;

        /// <summary>
        /// お預かり金
        /// </summary>
        private decimal receiptMoney = 0;

        /// <summary>
        /// お釣り
        /// </summary>
        private decimal changeMoney = 0;

        /// <summary>
        /// 営業日付
        /// </summary>
        private DateTime inBusinessDate = SalonFactoryCommon.NULL_DATE;

        /// <summary>
        /// 切上げ/四捨五入/切捨て
        /// </summary>
        private RoundKind roundKind = RoundKind.Round;

        /// <summary>
        /// 予約行Ｉｄ
        /// </summary>
        private string reserveRowID = "";

        /// <summary>
        /// 消費税合計
        /// </summary>
        private decimal tax = 0;

        /// <summary>
        /// 顧客
        /// </summary>
        private Customer customer = new Customer();

        /// <summary>
        /// メニュー値引前金額合計
        /// </summary>
        private decimal menuBeforePrice = 0;

        /// <summary>
        /// メニュー合計
        /// </summary>
        private decimal menuPrice = 0;

        /// <summary>
        /// 物販値引前金額合計
        /// </summary>
        private decimal goodsBeforePrice = 0;

        /// <summary>
        /// 物販合計
        /// </summary>
        private decimal goodsPrice = 0;

        /// <summary>
        /// 商品値引前金額合計
        /// </summary>
        private decimal beforePrice = 0;

        /// <summary>
        /// 商品分類値引
        /// </summary>
        private GoodsDiscountKind goodsDiscountKind = GoodsDiscountKind.Unit;

        /// <summary>
        /// 外税計算方式
        /// </summary>
        private OutsideTaxCalcKind outsideTaxCalcKind = OutsideTaxCalcKind.VersionThree;

        /// <summary>
        /// 概算勘定リスト
        /// </summary>
        private IList<SlipCharge> notMenuChargeList = new List<SlipCharge>();

        /// <summary>
        /// 軽印字日時
        /// </summary>
        private DateTime printDatetime = new DateTime();

        /// <summary>
        /// お預かり金
        /// </summary>
        private decimal payCash = 0;

        /// <summary>
        /// ポイント割引単価
        /// </summary>
        private decimal discountPoint = 0;

        /// <summary>
        /// ポイント割引金額
        /// </summary>
        private decimal pointDiscount = 0;

        /// <summary>
        /// 現在顧客所有ポイント
        /// </summary>
        private decimal remainderPoint = 0;

        /// <summary>
        /// 軽印字回数
        /// </summary>
        private int printNumber = 0;

        /// <summary>
        /// 伝票番号を請求します。
        /// </summary>
        public string SlipNumber
        {
            get
            {
                return this.slipNumber;
            }
            set
            {
                this.slipNumber = value;
            }
        }


        /// <summary>
        /// 来店日を請求します。
        /// </summary>
        public DateTime InDate
        {
            get
            {
                return this.inDate;
            }
            set
            {
                // A DateTime value that starts at default(DateTime); Clone and Copy assign it
                // directly.
                this.inDate = value;
            }
        }

        /// <summary>
        /// 来店時刻を請求します。
        /// </summary>
        public Time InTime
        {
            get
            {
                return this.inTime;
            }
            set
            {
                this.inTime = value;
            }
        }

        /// <summary>
        /// 退店時刻を請求します。
        /// </summary>
        public Time OutTime
        {
            get
            {
                return this.outTime;
            }
            set
            {
                this.outTime = value;
            }
        }

        /// <summary>
        /// 顧客区分を請求します。
        /// </summary>
        public CustomerKind CustomerKind
        {
            get
            {
                return this.customerKind;
            }
            set
            {
                this.customerKind = value;
            }
        }

        /// <summary>
        /// 担当コードを請求します。
        /// </summary>
        public string EmployeeCode
        {
            get
            {
                return this.employeeCode;
            }
            set
            {
                this.employeeCode = value;
            }
        }

        /// <summary>
        /// 担当者名を請求します。
        /// </summary>
        public Name EmployeeName
        {
            get
            {
                return this.employeeName;
            }
            set
            {
                this.employeeName = value;
            }
        }

        /// <summary>
        /// 伝票区分を請求します。
        /// </summary>
        public SlipKind SlipKind
        {
            get
            {
                return this.slipKind;
            }
            set
            {
                this.slipKind = value;
            }
        }

        /// <summary>
        /// 滞在時間表示を請求します。
        /// </summary>
        public string StayTime
        {
            get
            {
                // Builds the text from the string form of the visit time followed by the
                // separator.
                string rtn = this.inTime + " ～ ";
                // The leave time is appended only when the slip kind reports IsSlip; otherwise the
                // range stays open. If Time prints as 10:00, an open slip shows "10:00 ～ " and a
                // finished one ending at 11:30 shows "10:00 ～ 11:30".
                if (this.slipKind.IsSlip())
                {
                    rtn += this.outTime;
                }
                return rtn;
            }
        }


        /// <summary>
        /// 動機コードを請求します。
        /// </summary>
        public string MotiveCode
        {
            get
            {
                return this.motiveCode;
            }
            set
            {
                this.motiveCode = value;
            }
        }

        /// <summary>
        /// 新規区分を請求します。
        /// </summary>
        public NewKind NewKind
        {
            get
            {
                return this.newKind;
            }
            set
            {
                this.newKind = value;
            }
        }

        /// <summary>
        /// 備考を請求します。
        /// </summary>
        public string Remark
        {
            get
            {
                return this.remark;
            }
            set
            {
                this.remark = value;
            }
        }

        /// <summary>
        /// 予約日を請求します。
        /// </summary>
        public DateTime ReserveDate
        {
            get
            {
                return this.reserveDate;
            }
            set
            {
                this.reserveDate = value;
            }
        }

        /// <summary>
        /// 予約番号を請求します。
        /// </summary>
        public string ReserveNumber
        {
            get
            {
                return this.reserveNumber;
            }
            set
            {
                this.reserveNumber = value;
            }
        }

        /// <summary>
        /// 決済コードを請求します。
        /// </summary>
        public string PaymentCode
        {
            get
            {
                return this.paymentCode;
            }
            set
            {
                this.paymentCode = value;
            }
        }

        /// <summary>
        /// 予約集計用記号を請求します。
        /// </summary>
        public string ReserveSymbols
        {
            get
            {
                return this.reserveSymbols;
            }
            set
            {
                this.reserveSymbols = value;
            }
        }

        /// <summary>
        /// 料金を請求します。
        /// </summary>
        public decimal Tariff
        {
            get
            {
                return this.tariff;
            }
            set
            {
                this.tariff = value;
            }
        }

        /// <summary>
        /// メニュー内値引を請求します。
        /// </summary>
        public Discount MenuDiscount
        {
            get
            {
                return this.menuDiscount;
            }
            set
            {
                this.menuDiscount = value;
            }
        }

        /// <summary>
        /// 物販値引を請求します。
        /// </summary>
        public Discount GoodsDiscount
        {
            get
            {
                return this.goodsDiscount;
            }
            set
            {
                this.goodsDiscount = value;
            }
        }

        /// <summary>
        /// 値引を請求します。
        /// </summary>
        public Discount Discount
        {
            get
            {
                return this.discount;
            }
            set
            {
                this.discount = value;
            }
        }

        /// <summary>
        /// 合計金額を請求します。
        /// </summary>
        public decimal Price
        {
            get
            {
                // Like Tax and the before and after discount totals, this value is only stored.
                // Adding or removing lines in MenuList or GoodsList leaves it unchanged until it
                // is set again.
                return this.price;
            }
            set
            {
                this.price = value;
            }
        }

        /// <summary>
        /// ポイントを請求します。
        /// </summary>
        public decimal Point
        {
            get
            {
                return this.point;
            }
            set
            {
                this.point = value;
            }
        }

        /// <summary>
        /// ポイント利用を請求します。
        /// </summary>
        public decimal PointUse
        {
            get
            {
                return this.pointUse;
            }
            set
            {
                this.pointUse = value;
            }
        }

        /// <summary>
        /// ポイント利用金額を請求します。
        /// </summary>
        public decimal PointDiscountPrice
        {
            get
            {
                return this.pointDiscountPrice;
            }
            set
            {
                this.pointDiscountPrice = value;
            }
        }

        /// <summary>
        /// お預かり金を請求します。
        /// </summary>
        public decimal ReceiptMoney
        {
            get
            {
                return this.receiptMoney;
            }
            set
            {
                this.receiptMoney = value;
            }
        }

        /// <summary>
        /// お釣りを請求します。
        /// </summary>
        public decimal ChangeMoney
        {
            get
            {
                return this.changeMoney;
            }
            set
            {
                this.changeMoney = value;
            }
        }

        /// <summary>
        /// 営業日付を請求します。
        /// </summary>
        public DateTime InBusinessDate
        {
            get
            {
                return this.inBusinessDate;
            }
            set
            {
                // Starts at SalonFactoryCommon.NULL_DATE, while the other date fields start at
                // default(DateTime).
                this.inBusinessDate = value;
            }
        }

        /// <summary>
        /// ポイント有効区分を請求します。
        /// </summary>
        public PointModeKind PointModeKind
        {
            get
            {
                return this.pointModeKind;
            }
            set
            {
                this.pointModeKind = value;
            }
        }

        /// <summary>
        /// ポイント割引単価を請求します。
        /// </summary>
        public decimal DiscountPoint
        {
            get
            {
                return this.discountPoint;
            }
            set
            {
                this.discountPoint = value;
            }
        }
                
        /// <summary>
        /// ポイント割引レートを請求します。
        /// </summary>
        public decimal PointDiscount
        {
            get
            {
                return this.pointDiscount;
            }
            set
            {
                this.pointDiscount = value;
            }
        }

        /// <summary>
        /// 切上げ/四捨五入/切捨てを請求します。
        /// </summary>
        public RoundKind RoundKind
        {
            get
            {
                return this.roundKind;
            }
            set
            {
                this.roundKind = value;
            }
        }

        /// <summary>
        /// 予約行ＩＤを請求します。
        /// </summary>
        public string ReserveRowID
        {
            get
            {
                return this.reserveRowID;
            }
            set
            {
                this.reserveRowID = value;
            }
        }

        /// <summary>
        /// 年齢を請求します。
        /// </summary>
        public string Age
        {
            get
            {
                return this.age;
            }
            set
            {
                this.age = value;
            }
        }

        /// <summary>
        /// 消費税合計を請求します。
        /// </summary>
        public decimal Tax
        {
            get
            {
                return this.tax;
            }
            set
            {
                this.tax = value;
            }
        }

        /// <summary>
        /// メニュー値引前金額合計を請求します。
        /// </summary>
        public decimal MenuBeforePrice
        {
            get
            {
                return this.menuBeforePrice;
            }
            set
            {
                this.menuBeforePrice = value;
            }
        }

        /// <summary>
        /// メニュー値引後金額合計を請求します。
        /// </summary>
        public decimal MenuPrice
        {
            get
            {
                return this.menuPrice;
            }
            set
            {
                this.menuPrice = value;
            }
        }

        /// <summary>
        /// 物販値引前金額合計を請求します。
        /// </summary>
        public decimal GoodsBeforePrice
        {
            get
            {
                return this.goodsBeforePrice;
            }
            set
            {
                this.goodsBeforePrice = value;
            }
        }

        /// <summary>
        /// 物販値引後金額合計を請求します。
        /// </summary>
        public decimal GoodsPrice
        {
            get
            {
                return this.goodsPrice;
            }
            set
            {
                this.goodsPrice = value;
            }
        }

        /// <summary>
        /// 商品値引前金額合計を請求します。
        /// </summary>
        public decimal BeforePrice
        {
            get
            {
                return this.beforePrice;
            }
            set
            {
                this.beforePrice = value;
            }
        }
        /// <summary>
        /// レシート印刷日時を請求します。
        /// </summary>
        public DateTime ReceiptPrintDateTime
        {
            get
            {
                return this.receiptPrintDateTime;
            }
            set
            {
                this.receiptPrintDateTime = value;
            }
        }

        /// <summary>
        /// レシート印刷名を請求します。
        /// </summary>
        public string ReceiptName
        {
            get
            {
                return this.receiptName;
            }
            set
            {
                this.receiptName = value;
            }
        }

        /// <summary>
        /// レジコードを請求します。
        /// </summary>
        public string RegisterCode
        {
            get
            {
                return this.registerCode;
            }
            set
            {
                this.registerCode = value;
            }
        }

        
        /// <summary>
        /// レシート印刷回数を請求します。
        /// </summary>
        public int ReceiptPrintNumber
        {
            get
            {
                return this.receiptPrintNumber;
            }
            set
            {
                this.receiptPrintNumber = value;
            }
        }

        /// <summary>
        /// 顧客を請求します。
        /// </summary>
        public Customer Customer
        {
            get
            {
                return this.customer;
            }
            set
            {
                // Clone and Copy call Clone on the customer with no null check, so the customer
                // must be non-null whenever either of them runs.
                this.customer = value;
            }
        }

        /// <summary>
        /// メニュー部リストを請求します。
        /// </summary>
        public IList<SlipMenu> MenuList
        {
            get
            {
                // Returns the list held by this slip itself, so lines that callers add through it
                // change this slip directly.
                return this.menuList;
            }
            set
            {
                // The list passed in replaces the old one as given, without a copy. GetListClone,
                // GetMenuCount and GetMenuListClone, and through them Clone and Copy, need it
                // non-null. TotalChargeCount instead returns only the slip-level charge count when
                // it is null.
                this.menuList = value;
            }
        }

        /// <summary>
        /// 物販部リストを請求します。
        /// </summary>
        public IList<SlipMenu> GoodsList
        {
            get
            {
                return this.goodsList;
            }
            set
            {
                // Replaced as given in the same way as MenuList. TotalChargeCount never reads this
                // list, but GetMenuCount and GetListClone(false) need it non-null.
                this.goodsList = value;
            }
        }

        /// <summary>
        /// 商品分類値引を請求します。
        /// </summary>
        public GoodsDiscountKind GoodsDiscountKind
        {
            get
            {
                return this.goodsDiscountKind;
            }
            set
            {
                this.goodsDiscountKind = value;
            }
        }

        /// <summary>
        /// 外税計算方式を請求します。
        /// </summary>
        public OutsideTaxCalcKind OutsideTaxCalcKind
        {
            get
            {
                return this.outsideTaxCalcKind;
            }
            set
            {
                this.outsideTaxCalcKind = value;
            }
        }


        /// <summary>
        /// お預かり金を請求します。
        /// </summary>
        public decimal PayCash
        {
            get
            {
                return this.payCash;
            }
            set
            {
                this.payCash = value;
            }
        }

        /// <summary>
        /// 概算勘定リストを請求します。
        /// </summary>
        public IList<SlipCharge> NotMenuChargeList
        {
            get
            {
                return this.notMenuChargeList;
            }
            set
            {
                // TotalChargeCount and GetChargeName accept a null list here. GetChargesClone,
                // which Clone and Copy call, iterates it and needs it non-null.
                this.notMenuChargeList = value;
            }        
        }

        /// <summary>
        /// 現在顧客所有ポイントを請求します。
        /// </summary>
        public decimal RemainderPoint
        {
            get
            {
                return this.remainderPoint;
            }
            set
            {
                this.remainderPoint = value;
            }
        }

        /// <summary>
        /// 軽印字回数を請求します。
        /// </summary>
        public int PrintNumber
        {
            get
            {
                return this.printNumber;
            }
            set
            {
                this.printNumber = value;
            }
        }

        /// <summary>
        /// 軽印字日時を請求します。
        /// </summary>
        public DateTime PrintDateTime
        {
            get
            {
                return this.printDatetime;
            }
            set
            {
                this.printDatetime = value;
            }
        }

        /// <summary>
        /// キーを参照します。
        /// </summary>
        public override string Key
        {
            get
            {
                // Only the slip number forms the key, so a new Slip has an empty key until
                // SlipNumber is set.
                return this.slipNumber;
            }
        }

        /// <summary>
        /// クローンを生成します。
        /// </summary>
        /// <returns></returns>
        public Slip Clone()
        {
            // Builds a separate Slip. Strings, numbers and dates are assigned directly, while most
            // nested objects and all three lists are cloned.
            Slip slip = new Slip();

            slip.SlipNumber = this.slipNumber;
            slip.InDate = this.inDate;
            // The times, the staff name and the slip, customer and new kinds are cloned only when
            // they are non-null, so a null value here stays null in the copy.
            slip.InTime = this.inTime == null ? null : this.inTime.Clone();
            slip.OutTime = this.outTime == null ? null : this.outTime.Clone();
            slip.EmployeeCode = this.employeeCode;
            slip.EmployeeName = (this.employeeName == null) ? null : this.employeeName.Clone();
            slip.SlipKind = (this.slipKind == null) ? null : this.slipKind.Clone();
            slip.CustomerKind = (this.customerKind == null) ? null : this.customerKind.Clone();
            slip.MotiveCode = this.motiveCode;
            slip.NewKind = (this.newKind == null) ? null : this.newKind.Clone();
            slip.Remark = this.remark;
            slip.ReserveDate = this.reserveDate;
            slip.ReserveNumber = this.reserveNumber;
            slip.PaymentCode = this.paymentCode;
            slip.Tariff = this.tariff;
            slip.Price = this.price;
            slip.Point = this.point;
            slip.PointUse = this.pointUse;
            slip.PointDiscountPrice = this.pointDiscountPrice;
            slip.ReceiptMoney = this.receiptMoney;
            slip.ChangeMoney = this.changeMoney;
            slip.InBusinessDate = this.inBusinessDate;
            slip.ReserveSymbols = this.reserveSymbols;
            // The row ID comes from the base class field, so the clone keeps the row ID of this
            // slip.
            slip.RowID = this.rowId;
            // PointModeKind and RoundKind are handed over without a Clone call, unlike the other
            // kind values.
            slip.PointModeKind = this.pointModeKind;
            slip.DiscountPoint = this.discountPoint;
            slip.PointDiscount = this.pointDiscount;
            slip.RoundKind = this.roundKind;
            slip.ReserveRowID = this.reserveRowID;
            slip.Age = this.age;
            slip.Tax = this.tax;
            slip.MenuBeforePrice = this.menuBeforePrice;
            slip.MenuPrice = this.menuPrice;
            slip.GoodsBeforePrice = this.goodsBeforePrice;
            slip.GoodsPrice = this.goodsPrice;
            slip.BeforePrice = this.beforePrice;
            slip.ReceiptPrintDateTime = this.receiptPrintDateTime;
            slip.ReceiptName = this.receiptName;
            slip.RegisterCode = this.registerCode;
            slip.ReceiptPrintNumber = this.receiptPrintNumber;
            // From here on, members are cloned with no null check, unlike the ones above. The
            // customer, the three discounts and the two calculation kinds must each be non-null
            // when Clone runs.
            slip.Customer = this.customer.Clone();
            slip.Discount = this.discount.Clone();
            slip.MenuDiscount = this.menuDiscount.Clone();
            slip.GoodsDiscount = this.goodsDiscount.Clone();
            slip.GoodsDiscountKind = this.goodsDiscountKind.Clone();
            slip.OutsideTaxCalcKind = this.outsideTaxCalcKind.Clone();
            // Menu and goods lines are cloned one by one into new lists, so adding a line to or
            // removing one from the copy's lists leaves this slip's lists as they are.
            slip.MenuList = this.GetListClone(true);
            slip.GoodsList = this.GetListClone(false);
            slip.PayCash = this.payCash;
            // Charges not tied to a menu go into a new list in the same way, through
            // GetChargesClone.
            slip.NotMenuChargeList = this.GetChargesClone();
            slip.RemainderPoint = this.remainderPoint;
            slip.PrintNumber = this.printNumber;
            slip.PrintDateTime = this.printDatetime;

            return slip;
        }

        /// <summary>
        /// クローンを生成します。
        /// </summary>
        /// <returns></returns>
        public IList<SlipCharge> GetChargesClone()
        {
            // Returns a new list holding the Clone of each charge, in the original order; an empty
            // source gives an empty list.
            IList<SlipCharge> list = new List<SlipCharge>();

            foreach (SlipCharge charge in this.notMenuChargeList)
            {
                list.Add(charge.Clone());
            }

            return list;
        }

        /// <summary>
        /// クローンを生成します。
        /// </summary>
        /// <returns></returns>
        public IList<SlipMenu> GetListClone(bool isMenu)
        {
            IList<SlipMenu> list = new List<SlipMenu>();

            // isMenu picks the source list: true takes the menu lines and false takes the goods
            // lines.
            IList<SlipMenu> sourceList = isMenu ? this.menuList : this.goodsList;

            foreach (SlipMenu menu in sourceList)
            {
                // Each line is added as its Clone, in source order, so the returned list is never
                // the list held by this slip.
                list.Add(menu.Clone());
            }

            return list;
        }

        /// <summary>
        /// メニューと物販の件数を取得します。
        /// </summary>
        /// <returns></returns>
        public int GetMenuCount()
        {
            // Counts menu and goods lines together, for example 3 menu lines and 2 goods lines
            // give 5; both lists must be non-null.
            return this.menuList.Count + this.goodsList.Count;
        }

        /// <summary>
        /// メニューと物販を合計したリストのクローンを生成します。
        /// </summary>
        /// <returns></returns>
        public IList<SlipMenu> GetMenuListClone()
        {
            IList<SlipMenu> list = new List<SlipMenu>();

            // Menu lines come first and goods lines follow, each group in its own order: menus M1
            // and M2 with goods G1 give clones of M1, M2 and G1.
            foreach (SlipMenu menu in this.menuList)
            {
                list.Add(menu.Clone());
            }
            foreach (SlipMenu menu in this.goodsList)
            {
                list.Add(menu.Clone());
            }
            return list;
        }

        /// <summary>
        /// モジュール全体での勘定入力件数を返します
        /// </summary>
        /// <returns></returns>
        public int TotalChargeCount()
        {
            // Counts the charges not tied to a menu plus the charges of every menu line; goods
            // lines are not counted.
            int count = 0;

            // A null slip-level charge list counts as zero instead of being read.
            if (this.notMenuChargeList != null)
            {
                count = this.notMenuChargeList.Count;
            }

            // With a null menu list, only the slip-level charge count gathered so far is returned.
            if (this.menuList == null)
            {
                return count;
            }

            foreach (SlipMenu menu in this.menuList)
            {
                // Example: 2 slip-level charges plus menu lines holding 1 and 3 charges give a
                // total of 6.
                count += menu.Charges.Count;
            }

            return count;

        }

        /// <summary>
        /// 勘定名を返します
        /// </summary>
        /// <returns>勘定名</returns>
        public string GetChargeName(ChargeKind kind, ReceiptTemplate.Word word)
        {
            // With no charge list there is no name to give, so an empty string is returned.
            if (this.NotMenuChargeList == null)
            {
                return "";
            }

            foreach (SlipCharge charge in this.NotMenuChargeList)
            {
                // Kinds are compared by their Kind value. Only the first matching charge is used,
                // and later matches are never looked at.
                if (charge.ChargeKind.Kind == kind.Kind)
                {
                    // The receipt word's content markers are tested in a fixed order, C, then H,
                    // then K. When several are present, the first one in that order decides which
                    // form of the staff name is returned.
                    if (word.ContainsContentsSList("C"))
                    {
                        return charge.EmployeeCode;
                    }
                    else if (word.ContainsContentsSList("H"))
                    {
                        return charge.EmployeeKanaName.Surname;
                    }
                    else if (word.ContainsContentsSList("K"))
                    {
                        return charge.EmployeeName.Surname;
                    }
                    else
                    {
                        // With none of the three markers, the string form of the whole staff name
                        // is returned.
                        return charge.EmployeeName.ToString();
                    }
                }
            }
            // When no charge has the requested kind, the name is empty.
            return "";
        }

        /// <summary>
        /// コピーを生成します。
        /// </summary>
        /// <returns></returns>
        public Slip Copy(Slip slip)
        {

            // Writes the same values as Clone into the slip passed in, overwriting it in place. A
            // null argument throws NullReferenceException at the first assignment.
            slip.SlipNumber = this.slipNumber;
            slip.InDate = this.inDate;
            slip.InTime = this.inTime == null ? null : this.inTime.Clone();
            slip.OutTime = this.outTime == null ? null : this.outTime.Clone();
            slip.EmployeeCode = this.employeeCode;
            slip.EmployeeName = (this.employeeName == null) ? null : this.employeeName.Clone();
            slip.SlipKind = (this.slipKind == null) ? null : this.slipKind.Clone();
            slip.CustomerKind = (this.customerKind == null) ? null : this.customerKind.Clone();
            slip.MotiveCode = this.motiveCode;
            slip.NewKind = (this.newKind == null) ? null : this.newKind.Clone();
            slip.Remark = this.remark;
            slip.ReserveDate = this.reserveDate;
            slip.ReserveNumber = this.reserveNumber;
            slip.PaymentCode = this.paymentCode;
            slip.Tariff = this.tariff;
            slip.Price = this.price;
            slip.Point = this.point;
            slip.PointUse = this.pointUse;
            slip.PointDiscountPrice = this.pointDiscountPrice;
            slip.ReceiptMoney = this.receiptMoney;
            slip.ChangeMoney = this.changeMoney;
            slip.InBusinessDate = this.inBusinessDate;
            slip.ReserveSymbols = this.reserveSymbols;
            slip.RowID = this.rowId;
            slip.PointModeKind = this.pointModeKind;
            slip.DiscountPoint = this.discountPoint;
            slip.PointDiscount = this.pointDiscount;
            slip.RoundKind = this.roundKind;
            slip.ReserveRowID = this.reserveRowID;
            slip.Age = this.age;
            slip.Tax = this.tax;
            slip.MenuBeforePrice = this.menuBeforePrice;
            slip.MenuPrice = this.menuPrice;
            slip.GoodsBeforePrice = this.goodsBeforePrice;
            slip.GoodsPrice = this.goodsPrice;
            slip.BeforePrice = this.beforePrice;
            slip.ReceiptPrintDateTime = this.receiptPrintDateTime;
            slip.ReceiptName = this.receiptName;
            slip.RegisterCode = this.registerCode;
            slip.ReceiptPrintNumber = this.receiptPrintNumber;
            // The same precondition as in Clone applies: the customer, the discounts and the
            // calculation kinds must be non-null.
            slip.Customer = this.customer.Clone();
            slip.Discount = this.discount.Clone();
            slip.MenuDiscount = this.menuDiscount.Clone();
            slip.GoodsDiscount = this.goodsDiscount.Clone();
            slip.GoodsDiscountKind = this.goodsDiscountKind.Clone();
            slip.OutsideTaxCalcKind = this.outsideTaxCalcKind.Clone();
            // The target's lists are replaced by new cloned lists rather than refilled, so any
            // other code still holding the target's old lists keeps the old contents.
            slip.MenuList = this.GetListClone(true);
            slip.GoodsList = this.GetListClone(false);
            slip.PayCash = this.payCash;
            slip.NotMenuChargeList = this.GetChargesClone();
            slip.RemainderPoint = this.remainderPoint;
            slip.PrintNumber = this.printNumber;
            slip.PrintDateTime = this.printDatetime;

            // Returns the argument itself, not a new Slip, so the result and the argument are the
            // same object.
            return slip;
        }
    }
}
