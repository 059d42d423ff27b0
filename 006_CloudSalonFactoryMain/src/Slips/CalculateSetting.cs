/*
 * Holds the shop's tax and point-discount settings for a slip check calculation, copied from
 * ResourceManager.Shop when an instance is built, and turns amounts into tax-inclusive prices, tax
 * amounts and currency text. Each setting can be overwritten through its property, so a caller can
 * build an instance, adjust it and then calculate with those values; every amount is rounded
 * through the held RoundKind.
 */
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.Slips {
	/// <summary>
	/// （授受）検算に必要な情報を格納するクラスです。
	/// </summary>
	public class CalculateSetting {
		/// <summary>税率</summary>
		private decimal tariff;
		/// <summary>丸め処理種別</summary>
		private RoundKind roundKind;
		/// <summary>ポイント方式種別</summary>
		private PointModeKind pointModeKind;
		/// <summary>ポイント割引割合</summary>
		private decimal discountPoint;
		/// <summary>ポイント単価</summary>
		private decimal pointDiscount;
		/// <summary>商品割引種別</summary>
		private GoodsDiscountKind goodsDiscountKind;
		/// <summary>外税計算種別</summary>
		private OutsideTaxCalcKind outsideTaxCalcKind;

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CalculateSetting() {
			this.tariff = (decimal)ResourceManager.Shop.Tariff;
			this.roundKind = ResourceManager.Shop.RoundKind.Clone();
			this.pointModeKind = ResourceManager.Shop.PointModeKind.Clone();
			this.discountPoint = (decimal)ResourceManager.Shop.DiscountPoint;
			this.pointDiscount = (decimal)ResourceManager.Shop.PointDiscount;
			this.outsideTaxCalcKind = ResourceManager.Shop.OutsideTaxCalcKind.Clone();
			this.goodsDiscountKind = ResourceManager.Shop.GoodsDiscountKind.Clone();
		}
		#endregion

		#region プロパティ群
		/// <summary>
		/// 税率
		/// </summary>
		public decimal Tariff {
			get { return this.tariff; }
			set { this.tariff = value; }
		}

		/// <summary>
		/// 丸め処理種別
		/// </summary>
		public RoundKind RoundKind {
			get { return this.roundKind; }
			set { this.roundKind = value; }
		}

		/// <summary>
		/// ポイント方式種別
		/// </summary>
		public PointModeKind PointModeKind {
			get { return this.pointModeKind; }
			set { this.pointModeKind = value; }
		}

		/// <summary>
		/// ポイント割引割合
		/// </summary>
		public decimal DiscountPoint {
			get { return this.discountPoint; }
			set { this.discountPoint = value; }
		}

		/// <summary>
		/// ポイント単価
		/// </summary>
		public decimal PointDiscount {
			get { return this.pointDiscount; }
			set { this.pointDiscount = value; }
		}

		/// <summary>
		/// 商品割引種別
		/// </summary>
		public GoodsDiscountKind GoodsDiscountKind {
			get { return this.goodsDiscountKind; }
			set { this.goodsDiscountKind = value; }
		}

		/// <summary>
		/// 外税計算種別
		/// </summary>
		public OutsideTaxCalcKind OutsideTaxCalcKind {
			get { return this.outsideTaxCalcKind; }
			set { this.outsideTaxCalcKind = value; }
		}
		#endregion

		#region Cloneメソッド
		/// <summary>
		/// クローンを作成する。
		/// </summary>
		/// <returns></returns>
		public CalculateSetting Clone() {
			// The constructor first reads ResourceManager.Shop again, then the initializer
			// overwrites all seven fields; RoundKind and PointModeKind are handed over as the same
			// instances, while the goods discount and outside tax kinds go through Clone.
			return new CalculateSetting() {
				DiscountPoint = this.discountPoint,
				PointDiscount = this.pointDiscount,
				PointModeKind = this.pointModeKind,
				RoundKind = this.roundKind,
				Tariff = this.tariff,
				GoodsDiscountKind = this.goodsDiscountKind.Clone(),
				OutsideTaxCalcKind = this.outsideTaxCalcKind.Clone()
			};
		}
		#endregion

		#region GetInTaxPriceメソッド
		/// <summary>
		/// 内税価格を取得する。
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public decimal GetInTaxPrice(decimal value) {
			// The tax-inclusive price is value × (100 + tariff) / 100, computed in double after
			// parsing the decimals' text, then rounded; for 1000 at tariff 8 that is 1000 × 108 /
			// 100 = 1080.
			return this.roundKind.ToRound(double.Parse(value.ToString()) * double.Parse((new decimal(100) + this.tariff).ToString()) / 100d);
		}
		#endregion

		#region GetTaxPriceメソッド
		/// <summary>
		/// 消費税額を取得する。
		/// </summary>
		/// <param name="value"></param>
		/// <param name="inTax"></param>
		/// <returns></returns>
		public decimal GetTaxPrice(decimal value, bool inTax) {
			// For a tax-exclusive amount the tax is value × tariff / 100, so 1000 at 8 gives 80;
			// for a tax-inclusive amount it is value × tariff / (100 + tariff), so 1080 gives 1080
			// × 8 / 108 = 80.
			if (inTax == false) return this.roundKind.ToRound((double)(value * this.tariff / 100));
			return this.roundKind.ToRound((double)(value * this.tariff / (100 + this.tariff)));
		}
		#endregion

		#region CurrencyFormatedPriceTextメソッド
		/// <summary>
		/// 通貨フォーマットした文字列を取得する。
		/// </summary>
		/// <param name="price"></param>
		/// <returns></returns>
		public string CurrencyFormatedPriceText(decimal price) {
			System.Globalization.NumberFormatInfo format = new System.Globalization.NumberFormatInfo();
			// Zero decimal digits, a backslash symbol and negative pattern 1 (minus, symbol,
			// number) give, with the default group separator, 1234 as \1,234 and -1234 as -\1,234.
			format.CurrencyDecimalDigits = 0;
			format.CurrencySymbol = "\\";
			format.CurrencyNegativePattern = 1;

			return price.ToString("C", format);
		}
		#endregion

		public decimal GetOutsideTaxPrice(decimal inTaxPrice) {
			// Unless the outside tax kind reports IsVersionThree, the amount is taxed as
			// tax-exclusive, value × tariff / 100; otherwise the result is 0.
			if (!this.OutsideTaxCalcKind.IsVersionThree) {
				return this.GetTaxPrice(inTaxPrice, false);
			}
			else {
				return 0;
			}
		}
	}
}
