/*
 * Holds one treatment line of a sales slip: slip date and numbers, menu and group codes and names,
 * unit price, tax kind, count, discount, points, totals and the staff charges on that line. Its
 * Key joins the slip date, slip number and detail number. Clone produces a copy with the discount
 * and each charge cloned, and GetAfterTaxUnitPrice returns a per-unit price that includes tax for
 * tax-excluded lines and the stored unit price otherwise.
 */
using System;
using System.Collections.Generic;

using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DTO
{
    /// <summary>
    /// 伝票施術情報を保持する
    /// </summary>
    public sealed class SlipMenu : AbstractDtoBase
    {
        #region 変数
        /// <summary>伝票日付</summary>
        private DateTime inDate = SalonFactoryCommon.NULL_DATE;
        /// <summary>伝票番号</summary> 
        private String slipNumber = "";
        /// <summary>伝票詳細番号</summary>
        private String detailNumber = "";
        /// <summary>施術区分</summary>
        private MenuKind menuKind = MenuKind.Color;
        /// <summary>施術グループコード</summary>
        private String groupCode = "";
        /// <summary>施術コード</summary>
        private String menuCode = "";
        /// <summary>単価</summary>
        private Decimal unitPrice;
        /// <summary>税区分</summary>
        private TaxKind taxKind = TaxKind.In;
        /// <summary>施術回数</summary>
        private Decimal menuCount;
        /// <summary>割引情報</summary>
        private Discount discount = new Discount();
        /// <summary>単位ポイント数</summary>
        private Decimal unitPoint;
        /// <summary>ポイント数</summary>
        private Decimal point;
        /// <summary>施術備考</summary>
        private String remark = "";
        /// <summary>施術名称</summary>
        private String menuName = "";
        /// <summary>伝票担当情報</summary>
        private IList<SlipCharge> charges = new List<SlipCharge>();
        /// <summary>施術グループ名称</summary>
        private String groupName = "";
        /// <summary>金額</summary>
        private Decimal price;
        /// <summary>合計</summary>
        private Decimal menuPrice;
        /// <summary>オプション対象金額</summary>
        private decimal outsideTax;
        #endregion

        #region プロパティ
        /// <summary>
        /// 伝票日付を取得、および設定する
        /// </summary>
        public DateTime InDate
        {
            get { return inDate; }
            set { inDate = value; }
        }
        /// <summary>
        /// 伝票番号を取得、および設定する
        /// </summary>
        public String SlipNumber
        {
            get { return slipNumber; }
            set { slipNumber = value; }
        }
        /// <summary>
        /// 伝票詳細番号を取得、および設定する
        /// </summary>
        public String DetailNumber
        {
            get { return detailNumber; }
            set { detailNumber = value; }
        }
        /// <summary>
        /// 施術区分を取得、および設定する
        /// </summary>
        public MenuKind MenuKind
        {
            get { return menuKind; }
            set { menuKind = value; }
        }
        /// <summary>
        /// 施術コードを取得、および設定する
        /// </summary>
        public String MenuCode
        {
            get { return menuCode; }
            set { menuCode = value; }
        }
        /// <summary>
        /// 単価を取得、および設定する
        /// </summary>
        public Decimal UnitPrice
        {
            get { return unitPrice; }
            set { unitPrice = value; }
        }
        /// <summary>
        /// 税区分を取得、および設定する
        /// </summary>
        public TaxKind TaxKind
        {
            get { return taxKind; }
            set { taxKind = value; }
        }
        /// <summary>
        /// 施術回数を取得、および設定する
        /// </summary>
        public Decimal MenuCount
        {
            get { return menuCount; }
            // Values below 1 are raised to 1, e.g. 0 or 0.5 become 1 while 2.5 is kept; the field
            // itself starts at 0, so a new SlipMenu reads 0 until this setter runs.
            set { menuCount = value < 1 ? 1 : value; }
        }
        /// <summary>
        /// 割引情報を取得、および設定する
        /// </summary>
        public Discount Discount
        {
            get { return discount; }
            set { discount = value; }
        }
        /// <summary>
        /// 単位ポイント数を取得、および設定する
        /// </summary>
        public Decimal UnitPoint
        {
            get { return unitPoint; }
            set { unitPoint = value; }
        }
        /// <summary>
        /// ポイント数を取得、および設定する
        /// </summary>
        public Decimal Point
        {
            get { return point; }
            set { point = value; }
        }
        /// <summary>
        /// 施術備考を取得、および設定する
        /// </summary>
        public String Remark
         {
            get { return remark; }
            set { remark = value; }
        }
        /// <summary>
        /// 施術名称を取得、および設定する
        /// </summary>
        public String MenuName
        {
            get { return menuName; }
            set { menuName = value; }
        }
        /// <summary>
        /// 施術グループコードを取得、および設定する
        /// </summary>
        public String GroupCode
        {
            get { return groupCode; }
            set { groupCode = value; }
        }
        /// <summary>
        /// 施術グループ名称を取得、および設定する
        /// </summary>
        public String GroupName
        {
            get { return groupName; }
            set { groupName = value; }
        }
        /// <summary>
        /// 金額を取得、および設定する
        /// </summary>
        public Decimal Price
        {
            get { return price; }
            set { price = value; }
        }
        /// <summary>
        /// 伝票担当情報を取得、および設定する
        /// </summary>
        public IList<SlipCharge> Charges
        {
            // The setter stores the given list reference, so this DTO then shares the caller's
            // list.
            get { return charges; }
            set { charges = value; }
        }
        /// <summary>
        /// 合計を取得、および設定する
        /// </summary>
        public Decimal MenuPrice
        {
            get { return menuPrice; }
            set { menuPrice = value; }
        }
        /// <summary>
        /// オプション対象金額を取得、および設定する。
        /// </summary>
        public decimal OutsideTax
        {
            get { return this.outsideTax; }
            set { this.outsideTax = value; }
        }
        /// <summary>
        /// DictionaryKeyを取得する
        /// </summary>
        public override String Key
        {
            // Recomputed from the current fields on each read, so changing InDate, SlipNumber or
            // DetailNumber after storing changes the key.
            get { return CreateKey(inDate, slipNumber, detailNumber); }
        }
        /// <summary>
        /// DictionaryKeyを作成する
        /// </summary>
        public static String CreateKey(DateTime inDate, String slipNumber, String detailNumber)
        {
            // The parts are concatenated with no separator, and inDate.ToString() follows the
            // current culture and includes the time, so keys match only when built under the same
            // culture from identical values.
            return inDate.ToString() + slipNumber + detailNumber; 
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 伝票施術情報を複製する
        /// </summary>
        /// <returns>複製された伝票施術情報</returns>
        public SlipMenu Clone()
        {
            // The copy starts from new SlipMenu() defaults, and each value is then assigned
            // through the public setters.
            SlipMenu clone = new SlipMenu();
            clone.InDate = this.inDate;
            clone.SlipNumber = this.slipNumber;
            clone.DetailNumber = this.detailNumber;
            // MenuKind and TaxKind are assigned as the same references, not cloned.
            clone.MenuKind = this.menuKind;
            clone.MenuCode = this.menuCode;
            clone.UnitPrice = this.unitPrice;
            clone.TaxKind = this.taxKind;
            // Going through the MenuCount setter means a source count below 1, such as the initial
            // 0, becomes 1 in the copy.
            clone.MenuCount = this.menuCount;
            clone.UnitPoint = this.unitPoint;
            clone.Point = this.point;
            clone.MenuName = this.menuName;
            clone.GroupCode = this.groupCode;
            clone.Price = this.price;
            clone.RowID = this.rowId;

            clone.GroupName = this.groupName;
            // Discount is cloned without a null check, so a SlipMenu whose Discount was set to
            // null throws here.
            clone.Discount = this.discount.Clone();

            clone.Remark = this.remark;
            // Charges are rebuilt as a new list of cloned entries, so adding or removing charges
            // on the copy leaves the source's list unchanged.
            clone.Charges = this.ChargesClone();
            clone.MenuPrice = this.menuPrice;

            clone.OutsideTax = this.outsideTax;

            return clone;
        }

        /// <summary>
        /// 施術担当情報を複製する
        /// </summary>
        /// <returns>複製された施術担当情報</returns>
        private IList<SlipCharge> ChargesClone()
        {
            // A new List is built even when the source list is empty, so the copy never shares the
            // source's list; a null charges list throws on the foreach.
            IList<SlipCharge> clone = new List<SlipCharge>();
            foreach (SlipCharge charge in charges)
            {
                SlipCharge one = charge.Clone();
                clone.Add(one);
            }
            return clone;
        }

        /// <summary>
        /// 税込み後の１単価を取得する。
        /// </summary>
        /// <param name="tariff">消費税率</param>
        /// <param name="roundKind">端数処理区分</param>
        /// <returns>１単価</returns>
        public decimal GetAfterTaxUnitPrice(decimal tariff, RoundKind roundKind)
        {
            // For tax-excluded lines, MenuPrice (the menu's unit price before tax, not UnitPrice)
            // is grossed up by the tax rate and then rounded. For example, 1000 at 8 gives 1000 * 108 / 100 = 1080
            // before rounding.
            if (taxKind.Kind == TaxKind.Out.Kind)
            {
                // 100 + tariff is parsed as a double, so a fractional rate such as 8.5 gives 108.5.
                return roundKind.ToRound(double.Parse(menuPrice.ToString()) * double.Parse((100 + tariff).ToString()) / 100
                    );
            }
            // Any tax kind other than Out, including the default In, returns the stored UnitPrice
            // unchanged, ignoring tariff and roundKind.
            return unitPrice;
        }
        #endregion
    }
}
