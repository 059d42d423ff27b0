/*
 * Groups the figures of a slip report into one object: slip sales totals, customer counts split by
 * member or trial and by new or returning, customer purchase amounts split into service and goods,
 * reservation counts with cancellations, and the number of business days. Each group is a nested
 * class of decimal properties. The shared building blocks are Result, holding a count and a
 * composition ratio, and PriceResult, which adds a price; MenuResult extends PriceResult with a
 * menu kind. Nothing here computes a value: every field starts at zero or at a new empty object,
 * and each setter accepts whatever the filling code assigns, including null.
 */
using System.Collections.Generic;
using System.Collections;

namespace Cloud.SalonFactory.Client.Data.DTO
{
    /// <summary>
    /// 伝票レポート集計クラス
    /// </summary>
    public class SlipReportAnalyze
    {
        #region コンストラクタ

        /// <summary>
        /// The field initializers create each nested result, so the constructor has nothing to set.
        /// </summary>
        public SlipReportAnalyze()
        {
        }

        #endregion

        #region 伝票集計プロパティ

        /// <summary>
        /// Created together with the report, so Slip can be filled straight away without a null
        /// check unless a caller assigns null.
        /// </summary>
        private SlipResult slipResult = new SlipResult();

        /// <summary>
        /// 伝票集計を取得または設定します
        /// </summary>
        public SlipResult Slip
        {
            get { return this.slipResult; }
            set { this.slipResult = value; }
        }

        #endregion

        #region 顧客数プロパティ

        /// <summary>
        /// The field name differs from the property name; CustomerCount reads and writes this
        /// field.
        /// </summary>
        private CustomerCountResult cusotmerConuntResult = new CustomerCountResult();

        /// <summary>
        /// 顧客数を取得または設定します
        /// </summary>
        public CustomerCountResult CustomerCount
        {
            get { return this.cusotmerConuntResult; }
            set { this.cusotmerConuntResult = value; }
        }

        #endregion

        #region 顧客購入金額プロパティ

        /// <summary>
        /// A fresh object per report, so two reports never share purchase figures by default.
        /// </summary>
        private CustomerPurchaseResult customerPurchaseResult = new CustomerPurchaseResult();

        /// <summary>
        /// 顧客購入金額を取得または設定します
        /// </summary>
        public CustomerPurchaseResult CustomerPurchase
        {
            get { return this.customerPurchaseResult; }
            set { this.customerPurchaseResult = value; }
        }

        #endregion

        #region 予約件数プロパティ

        private ReserveCountResult reserveCountResult = new ReserveCountResult();

        /// <summary>
        /// 予約件数を取得または設定します
        /// </summary>
        public ReserveCountResult ReserveCount
        {
            get { return this.reserveCountResult; }
            set { this.reserveCountResult = value; }
        }

        #endregion

        #region 営業日数プロパティ

        /// <summary>
        /// Starts at zero, so a report that has not been filled shows zero business days; nothing
        /// in this class divides by it.
        /// </summary>
        private decimal bussinesDays = 0m;

        /// <summary>
        /// 営業日数を取得または設定します
        /// </summary>
        public decimal BussinesDays
        {
            get { return this.bussinesDays; }
            set { this.bussinesDays = value; }
        }

        #endregion

        #region 予約結果クラス

        /// <summary>
        /// 予約結果クラス
        /// </summary>
        public class ReserveCountResult
        {
            #region 予約プロパティ

            /// <summary>
            /// Reserve is a bare decimal, while Cancel is a Result that carries both a count and a
            /// ratio.
            /// </summary>
            private decimal reserve = 0m;

            /// <summary>
            /// 予約を取得または設定します
            /// </summary>
            public decimal Reserve
            {
                get { return this.reserve; }
                set { this.reserve = value; }
            }

            #endregion

            #region キャンセルプロパティ

            /// <summary>
            /// Created per instance, so each ReserveCountResult has its own Cancel object.
            /// </summary>
            private Result cancel = new Result();

            /// <summary>
            /// キャンセルを取得または設定します
            /// </summary>
            public Result Cancel
            {
                get { return this.cancel; }
                set { this.cancel = value; }
            }

            #endregion

            #region 合計プロパティ

            /// <summary>
            /// Set separately; it is not summed from Reserve and Cancel here.
            /// </summary>
            private decimal total = 0m;

            /// <summary>
            /// 合計を取得または設定します
            /// </summary>
            public decimal Total
            {
                get { return this.total; }
                set { this.total = value; }
            }

            #endregion
        }

        #endregion

        #region 顧客購入金額結果クラス

        /// <summary>
        /// 顧客購入金額結果クラス
        /// </summary>
        public class CustomerPurchaseResult
        {
            #region サービス金額プロパティ

            /// <summary>
            /// Service and Goods are independent amounts; neither is derived from the slip figures
            /// in this class.
            /// </summary>
            private decimal service = 0m;

            /// <summary>
            /// サービス金額を取得または設定します
            /// </summary>
            public decimal Service
            {
                get { return this.service; }
                set { this.service = value; }
            }

            #endregion

            #region 商品金額プロパティ

            private decimal goods = 0m;

            /// <summary>
            /// 商品金額を取得または設定します
            /// </summary>
            public decimal Goods
            {
                get { return this.goods; }
                set { this.goods = value; }
            }

            #endregion

            #region 合計プロパティ

            /// <summary>
            /// Stored as given and not derived from Service plus Goods, so the filling code keeps
            /// the three in step.
            /// </summary>
            private decimal total = 0m;

            /// <summary>
            /// 合計を取得または設定します
            /// </summary>
            public decimal Total
            {
                get { return this.total; }
                set { this.total = value; }
            }

            #endregion
        }

        #endregion

        #region 顧客数結果クラス

        /// <summary>
        /// 顧客数結果クラス
        /// </summary>
        public class CustomerCountResult
        {
            #region 会員（新規）プロパティ

            /// <summary>
            /// In this class the backing field names do not match the property names:
            /// MemberNewCount uses newKind, MemberAgainCount uses newKindAgain, MemberCount uses
            /// notNewKindAgain, FreeNewCount uses newKindFree and FreeAgainCount uses freeAgain.
            /// </summary>
            private Result newKind = new Result();

            /// <summary>
            /// 会員（新規）を取得または設定します
            /// </summary>
            public Result MemberNewCount
            {
                get { return this.newKind; }
                set { this.newKind = value; }
            }


            #endregion

            #region 会員（新規・再来）プロパティ

            private Result newKindAgain = new Result();

            /// <summary>
            /// 会員（新規・再来）を取得または設定します
            /// </summary>
            public Result MemberAgainCount
            {
                get { return this.newKindAgain; }
                set { this.newKindAgain = value; }
            }


            #endregion

            #region 会員（既存・再来）プロパティ

            private Result notNewKindAgain = new Result();

            /// <summary>
            /// 会員（既存・再来）を取得または設定します
            /// </summary>
            public Result MemberCount
            {
                get { return this.notNewKindAgain; }
                set { this.notNewKindAgain = value; }
            }

            #endregion

            #region 体験（新規）プロパティ

            /// <summary>
            /// Each category is its own Result, so count and ratio are kept per category.
            /// </summary>
            private Result newKindFree = new Result();

            /// <summary>
            /// 体験（新規）を取得または設定します
            /// </summary>
            public Result FreeNewCount
            {
                get { return this.newKindFree; }
                set { this.newKindFree = value; }
            }

            #endregion

            #region 体験（再来）プロパティ

            private Result freeAgain = new Result();

            /// <summary>
            /// 体験（再来）を取得または設定します
            /// </summary>
            public Result FreeAgainCount
            {
                get { return this.freeAgain; }
                set { this.freeAgain = value; }
            }

            #endregion

            #region 合計プロパティ

            /// <summary>
            /// A plain decimal, not a Result, so the total carries no ratio of its own and is not
            /// summed from the categories here.
            /// </summary>
            private decimal total = 0m;

            /// <summary>
            /// 合計を取得または設定します
            /// </summary>
            public decimal Total
            {
                get { return this.total; }
                set { this.total = value; }
            }

            #endregion
        }

        #endregion

        #region 伝票結果クラス

        /// <summary>
        /// 伝票結果クラス
        /// </summary>
        public class SlipResult
        {
            /// <summary>
            /// メニュー結果クラス
            /// </summary>
            public class MenuResult : PriceResult
            {
                #region SERVICE属性プロパティ

                /// <summary>
                /// The fully qualified type name keeps the type distinct from the MenuKind property
                /// declared in this class; the value starts at MenuKind.None.
                /// </summary>
                private Cloud.SalonFactory.Common.Types.MenuKind menuKind = Cloud.SalonFactory.Common.Types.MenuKind.None;

                /// <summary>
                /// SERVICE属性を取得または設定します
                /// </summary>
                public Cloud.SalonFactory.Common.Types.MenuKind MenuKind
                {
                    get { return this.menuKind; }
                    set { this.menuKind = value; }
                }


                #endregion

                #region コンストラクタ

                /// <summary>
                /// Count, Percent and Price are inherited from PriceResult and start at zero.
                /// </summary>
                public MenuResult()
                {
                }

                #endregion
            }

            #region サービス結果プロパティ

            /// <summary>
            /// Overall service figure, kept alongside the per-key breakdown in ServiceResultList;
            /// the two are not linked here.
            /// </summary>
            private PriceResult serviceResult = new PriceResult();

            /// <summary>
            /// サービス結果を取得または設定します
            /// </summary>
            public PriceResult ServiceResult
            {
                get { return this.serviceResult; }
                set { this.serviceResult = value; }
            }

            #endregion

            #region サービス結果一覧プロパティ

            /// <summary>
            /// Starts empty, and the meaning of its string keys is set by the filling code. Adding
            /// an existing key with Add throws ArgumentException, while assigning through the
            /// indexer replaces the entry.
            /// </summary>
            private IDictionary<string, PriceResult> serviceResults = new Dictionary<string, PriceResult>();

            /// <summary>
            /// サービス結果一覧を取得または設定します
            /// </summary>
            public IDictionary<string, PriceResult> ServiceResultList
            {
                get { return this.serviceResults; }
                set { this.serviceResults = value; }
            }

            #endregion

            #region サービスメニュー割引合計プロパティ

            /// <summary>
            /// Kept apart from ServiceDiscountTotal; nothing here adds one into the other.
            /// </summary>
            private decimal serviceMenuDiscountTotal = 0m;

            /// <summary>
            /// サービスメニュー割引合計を取得または設定します
            /// </summary>
            public decimal ServiceMenuDiscountTotal
            {
                get { return this.serviceMenuDiscountTotal; }
                set { this.serviceMenuDiscountTotal = value; }
            }

            #endregion

            #region サービス割引合計プロパティ

            private decimal serviceDiscountTotal = 0m;

            /// <summary>
            /// サービス割引合計を取得または設定します
            /// </summary>
            public decimal ServiceDiscountTotal
            {
                get { return this.serviceDiscountTotal; }
                set { this.serviceDiscountTotal = value; }
            }

            #endregion

            #region 商品結果プロパティ

            /// <summary>
            /// Mirrors ServiceResult for goods, with its own PriceResult instance.
            /// </summary>
            private PriceResult goodsResult = new PriceResult();

            /// <summary>
            /// 商品結果を取得または設定します
            /// </summary>
            public PriceResult GoodsResult
            {
                get { return this.goodsResult; }
                set { this.goodsResult = value; }
            }

            #endregion

            #region 商品結果一覧プロパティ

            /// <summary>
            /// A separate dictionary from ServiceResultList, so the same key can appear in both
            /// lists without a clash.
            /// </summary>
            private IDictionary<string, PriceResult> goodsResults = new Dictionary<string, PriceResult>();

            /// <summary>
            /// 商品結果一覧を取得または設定します
            /// </summary>
            public IDictionary<string, PriceResult> GoodsResultList
            {
                get { return this.goodsResults; }
                set { this.goodsResults = value; }
            }

            #endregion

            #region 商品メニュー割引合計プロパティ

            /// <summary>
            /// Goods counterpart of ServiceMenuDiscountTotal, set independently.
            /// </summary>
            private decimal goodsMenuDiscountTotal = 0m;

            /// <summary>
            /// 商品メニュー割引合計を取得または設定します
            /// </summary>
            public decimal GoodsMenuDiscountTotal
            {
                get { return this.goodsMenuDiscountTotal; }
                set { this.goodsMenuDiscountTotal = value; }
            }

            #endregion

            #region 商品割引合計プロパティ

            private decimal goodsDiscountTotal = 0m;

            /// <summary>
            /// 商品割引合計を取得または設定します
            /// </summary>
            public decimal GoodsDiscountTotal
            {
                get { return this.goodsDiscountTotal; }
                set { this.goodsDiscountTotal = value; }
            }

            #endregion

            #region 割引合計プロパティ

            /// <summary>
            /// Not summed from the service and goods discount totals; the filling code sets it
            /// directly.
            /// </summary>
            private decimal discountTotal = 0m;

            /// <summary>
            /// 割引合計を取得または設定します
            /// </summary>
            public decimal DiscountTotal
            {
                get { return this.discountTotal; }
                set { this.discountTotal = value; }
            }

            #endregion

            #region ポイント割引合計プロパティ

            /// <summary>
            /// Held apart from DiscountTotal, so the two values stay separate unless the filling
            /// code combines them.
            /// </summary>
            private decimal pointDiscountTotal = 0m;

            /// <summary>
            /// ポイント割引合計を取得または設定します
            /// </summary>
            public decimal PointDiscountTotal
            {
                get { return this.pointDiscountTotal; }
                set { this.pointDiscountTotal = value; }
            }

            #endregion

            #region 合計プロパティ

            /// <summary>
            /// Like every other total here, it is stored and never recalculated from the figures
            /// above.
            /// </summary>
            private decimal total = 0m;

            /// <summary>
            /// 合計を取得または設定します
            /// </summary>
            public decimal Total
            {
                get { return this.total; }
                set { this.total = value; }
            }

            #endregion

            #region 現金合計プロパティ

            /// <summary>
            /// Set independently of Total; nothing here checks that the cash total fits within it.
            /// </summary>
            private decimal cashTotal = 0m;

            /// <summary>
            /// 現金合計を取得または設定します
            /// </summary>
            public decimal CashTotal
            {
                get { return this.cashTotal; }
                set { this.cashTotal = value; }
            }

            #endregion

            #region 税合計プロパティ

            /// <summary>
            /// Starts at zero and is set directly, with no tax calculation in this class.
            /// </summary>
            private decimal taxTotal = 0m;

            /// <summary>
            /// 税合計を取得または設定します
            /// </summary>
            public decimal TaxTotal
            {
                get { return this.taxTotal; }
                set { this.taxTotal = value; }
            }

            #endregion
        }

        #endregion

        #region 価格結果クラス

        /// <summary>
        /// 価格結果クラス
        /// </summary>
        public class PriceResult : Result
        {
            #region 価格プロパティ

            /// <summary>
            /// Price is added to the Count and Percent inherited from Result.
            /// </summary>
            private decimal price = 0m;

            /// <summary>
            /// 価格を取得または設定します
            /// </summary>
            public decimal Price
            {
                get { return this.price; }
                set { this.price = value; }
            }

            #endregion
        }

        #endregion

        #region 結果クラス

        /// <summary>
        /// 結果クラス
        /// </summary>
        public class Result
        {
            #region 件数プロパティ

            /// <summary>
            /// A decimal rather than an integer, so counts share one numeric type with prices and
            /// ratios.
            /// </summary>
            private decimal count = 0m;

            /// <summary>
            /// 件数を取得または設定します
            /// </summary>
            public decimal Count
            {
                get { return this.count; }
                set { this.count = value; }
            }

            #endregion

            #region 構成比プロパティ

            /// <summary>
            /// Stored as given; nothing here fixes its scale, so whether 25 or 0.25 stands for a
            /// quarter depends on the code that sets it.
            /// </summary>
            private decimal percent = 0m;

            /// <summary>
            /// 構成比を取得または設定します
            /// </summary>
            public decimal Percent
            {
                get { return this.percent; }
                set { this.percent = value; }
            }

            #endregion
        }

        #endregion
    }
}
