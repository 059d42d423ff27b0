/*
 * Holds one salon's master settings: identity and login strings, contact objects, reservation
 * limits, tax and rounding choices, point settings, usage flags and receipt width. The constructor
 * fills every field with a default (empty strings, zero, new contact objects, fixed kind values),
 * so a fresh instance can be read without null checks. Clone builds on that by creating a new Shop
 * and overwriting each field from the source, cloning the object-valued ones. Key exposes the
 * salon code for dictionary lookup, and three small checks answer questions from stored values:
 * whether an account code is set and whether the receipt width is 80 or 58.
 */
using System;


using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DTO
{
    /// <summary>
    /// Shopの内容を取り扱うクラスです。
    /// </summary>
    public sealed class Shop : AbstractDtoBase
    {
        #region 変数

        /// <summary>サロンコード</summary>
        private String code;

        /// <summary>サロン名称</summary>
        private String name;

        /// <summary>サロンパスワード</summary>
        private String shopPassword;

        /// <summary>サロンロール</summary>
        private String shopRole;

        /// <summary>サロンID</summary>
        private String shopID;

        /// <summary>親サロン区分</summary>
        private String headKind;

        /// <summary>サロンかな名称</summary>
        private String kanaName;

        /// <summary>住所</summary>
        private Address address;

        /// <summary>電話番号</summary>
        private Tel tel;

        /// <summary>FAX番号</summary>
        private Tel fax;

        /// <summary>E-MAILアドレス</summary>
        private Mail eMail;

        /// <summary>住所印刷区分</summary>
        private AddressFlag addressFlag;

        /// <summary>予定入力終了月</summary>
        private String reserveEndMonth;

        /// <summary>予約受付締め時間</summary>
        private String reserveClose;

        /// <summary>予約キャンセル締め時間</summary>
        private String reserveCancelClose;

        /// <summary>サロン情報</summary>
        private String information;

        /// <summary>消費税率</summary>
        private Int32 tariff;

        /// <summary>端数処理区分</summary>
        private RoundKind roundKind;

        /// <summary>ポイント計算区分</summary>
        private PointModeKind pointModeKind;

        /// <summary>ポイント割引</summary>
        private Int32 discountPoint;

        /// <summary>ポイント割引</summary>
        private Int32 pointDiscount;

        /// <summary>サロン開始基準時間</summary>
        private Time shopStartBaseTime;

        /// <summary>ビルコード</summary>
        private String billCode;

        /// <summary>利用停止区分</summary>
        private String useStopKind;

        /// <summary>ルート</summary>
        private Root root;

        /// <summary>多店舗利用区分</summary>
        private MultiUseKind multiUseKind;

        /// <summary>利用開始年月日時</summary>
        private DateTime useStartDate;

        /// <summary>会計管理コード</summary>
        private String accountCode;

        /// <summary>年度開始月</summary>
        private Int32 yearStartMonth;

        /// <summary>割り引き区分</summary>
        private GoodsDiscountKind goodsDiscountKind;

        /// <summary>
        /// 外税計算区分
        /// </summary>
        private OutsideTaxCalcKind outsideTaxCalcKind;

        /// <summary>
        /// レシート印刷の形式幅
        /// </summary>
        private Int32 receiptWSize;

        #endregion

        #region プロパティ
        /// <summary>
        /// サロンコードを取得、及び設定する
        /// </summary>
        public String Code
        {
            get { return code; }
            set { code = value; }
        }

        /// <summary>
        /// サロン名称を取得、及び設定する
        /// </summary>
        public String Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// サロンパスワードを取得、及び設定する
        /// </summary>
        public String ShopPassword
        {
            get { return shopPassword; }
            set { shopPassword = value; }
        }

        /// <summary>
        /// サロンロールを取得、及び設定する
        /// </summary>
        public String ShopRole
        {
            get { return shopRole; }
            set { shopRole = value; }
        }

        /// <summary>
        /// サロンIDを取得、及び設定する
        /// </summary>
        public String ShopID
        {
            get { return shopID; }
            set { shopID = value; }
        }

        /// <summary>
        /// 親サロン区分を取得、及び設定する
        /// </summary>
        public String HeadKind
        {
            get { return headKind; }
            set { headKind = value; }
        }

        /// <summary>
        /// サロンかな名称を取得、及び設定する
        /// </summary>
        public String KanaName
        {
            get { return kanaName; }
            set { kanaName = value; }
        }

        /// <summary>
        /// 住所を取得、及び設定する
        /// </summary>
        public Address Address
        {
            get { return address; }
            set { address = value; }
        }

        /// <summary>
        /// 電話番号を取得、及び設定する
        /// </summary>
        public Tel Tel
        {
            get { return tel; }
            set { tel = value; }
        }

        /// <summary>
        /// FAX番号を取得、及び設定する
        /// </summary>
        public Tel Fax
        {
            get { return fax; }
            set { fax = value; }
        }

        /// <summary>
        /// E-MAILアドレスを取得、及び設定する
        /// </summary>
        public Mail EMail
        {
            get { return eMail; }
            set { eMail = value; }
        }

        /// <summary>
        /// 住所印刷区分を取得、及び設定する
        /// </summary>
        public AddressFlag AddressFlag
        {
            get { return addressFlag; }
            set { addressFlag = value; }
        }

        /// <summary>
        /// 予定入力終了月を取得、及び設定する
        /// </summary>
        public String ReserveEndMonth
        {
            get { return reserveEndMonth; }
            set { reserveEndMonth = value; }
        }

        /// <summary>
        /// 予約受付締め時間を取得、及び設定する
        /// </summary>
        public String ReserveClose
        {
            get { return reserveClose; }
            set { reserveClose = value; }
        }

        /// <summary>
        /// 予約キャンセル締め時間を取得、及び設定する
        /// </summary>
        public String ReserveCancelClose
        {
            get { return reserveCancelClose; }
            set { reserveCancelClose = value; }
        }

        /// <summary>
        /// サロン情報を取得、及び設定する
        /// </summary>
        public String Information
        {
            get { return information; }
            set { information = value; }
        }

        /// <summary>
        /// 消費税率を取得、及び設定する
        /// </summary>
        public Int32 Tariff
        {
            get { return tariff; }
            set { tariff = value; }
        }

        /// <summary>
        /// 端数処理区分を取得、及び設定する
        /// </summary>
        public RoundKind RoundKind
        {
            get { return roundKind; }
            set { roundKind = value; }
        }

        /// <summary>
        /// ポイント計算区分を取得、及び設定する
        /// </summary>
        public PointModeKind PointModeKind
        {
            get { return pointModeKind; }
            set { pointModeKind = value; }
        }

        /// <summary>
        /// ポイント割引を取得、及び設定する
        /// </summary>
        public Int32 DiscountPoint
        {
            get { return discountPoint; }
            set { discountPoint = value; }
        }

        /// <summary>
        /// ポイント割引を取得、及び設定する
        /// </summary>
        public Int32 PointDiscount
        {
            get { return pointDiscount; }
            set { pointDiscount = value; }
        }

        /// <summary>
        /// サロン開始基準時間を取得、及び設定する
        /// </summary>
        public Time ShopStartBaseTime
        {
            get { return shopStartBaseTime; }
            set { shopStartBaseTime = value; }
        }

        /// <summary>
        /// ビルコードを取得、及び設定する
        /// </summary>
        public String BillCode
        {
            get { return billCode; }
            set { billCode = value; }
        }

        /// <summary>
        /// 利用停止区分を取得、及び設定する
        /// </summary>
        public String UseStopKind
        {
            get { return useStopKind; }
            set { useStopKind = value; }
        }

        /// <summary>
        /// ルートを取得、及び設定する
        /// </summary>
        public Root Root
        {
            get { return root; }
            set { root = value; }
        }

        /// <summary>
        /// 多店舗利用区分を取得、及び設定する
        /// </summary>
        public MultiUseKind MultiUseKind
        {
            get { return multiUseKind; }
            set { multiUseKind = value; }
        }

        /// <summary>
        /// 利用開始年月日時を取得、及び設定する
        /// </summary>
        public DateTime UseStartDate
        {
            get { return useStartDate; }
            set { useStartDate = value; }
        }

        /// <summary>
        /// 会計管理コードを取得、及び設定する
        /// </summary>
        public String AccountCode
        {
            get { return accountCode; }
            set { accountCode = value; }
        }

        /// <summary>
        /// 年度開始月を取得、及び設定する
        /// </summary>
        public Int32 YearStartMonth
        {
            get { return yearStartMonth; }
            set { yearStartMonth = value; }
        }

        /// <summary>
        /// オプションを使用しているかどうか判定する
        /// </summary>
        /// <returns>オプションを使用している(true) or 使用していない(false)</returns>
        public Boolean IsUseOption()
        {
            // Only an exact empty string counts as no option, so an account code of null or of
            // spaces returns true. The constructor starts it as empty, so a fresh Shop reports
            // false.
            return accountCode != String.Empty;
        }


        /// <summary>
        /// 割引き区分を取得、及び設定する
        /// </summary>
        public GoodsDiscountKind GoodsDiscountKind
        {
            get { return goodsDiscountKind; }
            set { goodsDiscountKind = value; }
        }

        /// <summary>
        /// 外税計算区分を取得、及び設定する。
        /// </summary>
        public OutsideTaxCalcKind OutsideTaxCalcKind
        {
            get { return outsideTaxCalcKind; }
            set { outsideTaxCalcKind = value; }
        }

        /// <summary>
        /// レシート印刷の形式幅を取得、及び設定する
        /// </summary>
        public Int32 ReceiptWSize
        {
            get { return receiptWSize; }
            set { receiptWSize = value; }
        }

        #endregion

        #region Dictionaryのキー情報提供プロパティ

        /// <summary>
        /// DictionaryKeyを取得する
        /// </summary>
        public override String Key
        {
            // Returns the salon code field directly, so shops are keyed by Code; a fresh Shop has
            // an empty key until Code is set, and two shops with the same code share one key.
            get { return this.code; }
        }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// デフォルトコンストラクタ。
        /// </summary>
        public Shop()
        {
            // Every field gets a value here, so properties return empty strings, zero or fresh
            // objects rather than null until something assigns null explicitly.
            code = "";
            name = "";
            shopPassword = "";
            shopRole = "";
            shopID = "";
            headKind = "";
            kanaName = "";
            // Tel and Fax each get their own new object, so the two numbers never start as one
            // shared instance.
            address = new Address();
            tel = new Tel();
            fax = new Tel();
            eMail = new Mail();
            // AddressFlag.Default, RoundKind.Round, PointModeKind.Menu, MultiUseKind.Single and
            // GoodsDiscountKind.Unit are held as the static instances themselves, whereas Clone
            // passes most of these kind fields through Clone for the copy.
            addressFlag = AddressFlag.Default;
            reserveEndMonth = "";
            reserveClose = "";
            reserveCancelClose = "";
            information = "";
            tariff = 0;
            roundKind = RoundKind.Round;
            pointModeKind = PointModeKind.Menu;
            discountPoint = 0;
            pointDiscount = 0;
            shopStartBaseTime = new Time();
            billCode = "";
            useStopKind = "";
            root = new Root();
            multiUseKind = MultiUseKind.Single;
            // An unset start date reads as SalonFactoryCommon.MIN_DATE, so compare against that
            // constant to detect it.
            useStartDate = SalonFactoryCommon.MIN_DATE;
            accountCode = "";
            // Defaults to 4 rather than 1 when no value is loaded.
            yearStartMonth = 4;
            goodsDiscountKind = GoodsDiscountKind.Unit;
            // Unlike the other kind defaults, this one is passed through Clone instead of holding
            // VersionThree itself.
            outsideTaxCalcKind = OutsideTaxCalcKind.VersionThree.Clone();
            // A width of 0 makes both IsReceiptWSize80 and IsReceiptWSize58 return false until a
            // real width is set.
            receiptWSize = 0;
        }
        #endregion

        #region メソッド

        /// <summary>
        /// サロン情報を複製する
        /// </summary>
        public Shop Clone()
        {
            // Starting from new Shop() means each field first holds its constructor default and is
            // then overwritten below; a field added later but left out of this list would keep the
            // default instead of the source's value.
            Shop clone = new Shop();

            // String fields are assigned directly; strings are immutable, so reassigning one on
            // the copy does not change the source.
            clone.Code = this.code;
            clone.Name = this.name;
            clone.ShopPassword = this.shopPassword;
            clone.ShopRole = this.shopRole;
            clone.ShopID = this.shopID;
            clone.HeadKind = this.headKind;
            clone.KanaName = this.kanaName;
            // Object-valued fields are copied through their own Clone, and a null in the source
            // stays null in the copy instead of throwing.
            clone.Address = (this.address == null) ? null : this.address.Clone();
            clone.Tel = (this.tel == null) ? null : this.tel.Clone();
            clone.Fax = (this.fax == null) ? null : this.fax.Clone();
            clone.EMail = (this.eMail == null) ? null : this.eMail.Clone();
            clone.AddressFlag = (this.addressFlag == null) ? null : this.addressFlag.Clone();
            clone.ReserveEndMonth = this.reserveEndMonth;
            clone.ReserveClose = this.reserveClose;
            clone.ReserveCancelClose = this.reserveCancelClose;
            clone.Information = this.information;
            // Tariff is an Int32, so only whole-number rates such as 8 or 10 can be held here.
            clone.Tariff = this.tariff;
            // RoundKind is assigned as the same reference, not passed through Clone like the other
            // kind fields.
            clone.RoundKind = this.roundKind;
            clone.PointModeKind = (this.pointModeKind == null) ? null : this.pointModeKind.Clone();
            clone.DiscountPoint = this.discountPoint;
            clone.PointDiscount = this.pointDiscount;
            clone.ShopStartBaseTime = (this.shopStartBaseTime == null) ? null : this.shopStartBaseTime.Clone();
            clone.BillCode = this.billCode;
            clone.UseStopKind = this.useStopKind;
            clone.Root = (this.root == null) ? null : this.root.Clone();
            clone.MultiUseKind = (this.multiUseKind == null) ? null : this.multiUseKind.Clone();
            clone.UseStartDate = this.useStartDate;
            clone.AccountCode = this.AccountCode;
            // These two are cloned without a null check, so a Shop whose GoodsDiscountKind or
            // OutsideTaxCalcKind was set to null throws NullReferenceException here.
            clone.GoodsDiscountKind = this.goodsDiscountKind.Clone();
            clone.OutsideTaxCalcKind = this.outsideTaxCalcKind.Clone();
            clone.ReceiptWSize = this.receiptWSize;
            clone.YearStartMonth = this.yearStartMonth;
            // RowID comes from the rowId field inherited from AbstractDtoBase, so the copy refers
            // to the same stored row as the source.
            clone.RowID = this.rowId;
            
            return clone;
        }

        /// <summary>
        /// レシート幅が80ならtrue
        /// </summary>
        /// <returns>レシート幅が80(true) or それ以外(false)</returns>
        public bool IsReceiptWSize80()
        {
            // Exact match only: a width of 0 or any other value returns false, and at most one of
            // the two width checks can be true.
            return this.receiptWSize == 80;
        }
        /// <summary>
        /// レシート幅が58ならtrue
        /// </summary>
        /// <returns>レシート幅が58(true) or それ以外(false)</returns>
        public bool IsReceiptWSize58()
        {
            // Like the 80 check, compares the stored integer exactly, so 58 is the only value
            // returning true.
            return this.receiptWSize == 58;
        }
        #endregion
    }
}
