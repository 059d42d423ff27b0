namespace Cloud.SalonFactory.Common.Types {
	/// <summary>店販値引区分</summary>
	public sealed class GoodsDiscountKind : AbstractKindBase {

		/// <summary>単価値引</summary>
		private const string UNIT = "";

		/// <summary>小計値引</summary>
		private const string SUBTOTAL = "S";

		/// <summary>単価値引</summary>
		public static GoodsDiscountKind Unit {
			get { return new GoodsDiscountKind(UNIT); }
		}

		private GoodsDiscountKind() { }

		private GoodsDiscountKind(string kind) : base(kind) { }

		public bool IsNormal {
			// Any code other than UNIT, SUBTOTAL included, takes the subtotal formula.
			get { return this.kind == UNIT; }
		}

		/// <summary>
		/// 値引後の金額。単価値引は（単価＋値引）×数量、小計値引は単価×数量＋値引です（値引額は負の額）。
		/// </summary>
		/// <param name="unitPrice">単価</param>
		/// <param name="discount">値引額（負の額）</param>
		/// <param name="count">数量</param>
		public decimal GetPrice(decimal unitPrice, decimal discount, decimal count) {
			// Take unit price 1000, discount -100 and count 3. A unit discount gives (1000-100)*3
			// = 2700, and a subtotal discount gives 1000*3-100 = 2900.
			if (this.IsNormal) {
				return (unitPrice + discount) * count;
			}
			return unitPrice * count + discount;
		}

		public GoodsDiscountKind Clone() {
			return new GoodsDiscountKind(this.kind);
		}
	}
}
