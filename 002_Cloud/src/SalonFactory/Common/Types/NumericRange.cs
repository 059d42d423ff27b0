using System.Globalization;

namespace Cloud.SalonFactory.Common.Types {
	/// <summary>数値範囲（値１、値２と範囲区分）</summary>
	public sealed class NumericRange {

		/// <summary>値１（範囲の開始、または比較する値）</summary>
		private decimal numeric1;

		/// <summary>値２（範囲の終了）</summary>
		private decimal numeric2;

		/// <summary>範囲区分</summary>
		private NRangeKind rangeKind;

		/// <summary>
		/// The default kind is None, so the SQL condition stays empty until a kind is set.
		/// </summary>
		public NumericRange() : this(0, 0, NRangeKind.None) { }

		public NumericRange(decimal numeric1, decimal numeric2, NRangeKind rangeKind) {
			this.numeric1 = numeric1;
			this.numeric2 = numeric2;
			this.rangeKind = rangeKind;
		}

		/// <summary>値１</summary>
		public decimal Numeric1 {
			get { return this.numeric1; }
			set { this.numeric1 = value; }
		}

		/// <summary>値２</summary>
		public decimal Numeric2 {
			get { return this.numeric2; }
			set { this.numeric2 = value; }
		}

		/// <summary>範囲区分</summary>
		public NRangeKind RangeKind {
			get { return this.rangeKind; }
			set { this.rangeKind = value; }
		}

		/// <summary>
		/// 範囲区分に応じたWHERE句部分（列名の後ろ）を返します。以上は " >= 値１"、以下は " <= 値１"、
		/// からは " BETWEEN 値１ AND 値２"、のみは " = 値１"、未選択は空文字です。
		/// </summary>
		public string GetRangeKindConditionSql() {
			return GetRangeKindConditionSql(false);
		}

		/// <summary>
		/// 範囲区分に応じたWHERE句部分（列名の後ろ）を返します。
		/// </summary>
		/// <param name="invariant">trueならば小数点をカルチャによらず"."で書きます（小数の値を比べるとき）</param>
		public string GetRangeKindConditionSql(bool invariant) {
			// Under a culture whose decimal separator is a comma, 1.5 is written "1,5". The
			// invariant culture always writes "1.5".
			CultureInfo culture = invariant ? CultureInfo.InvariantCulture : CultureInfo.CurrentCulture;
			string value1 = this.numeric1.ToString(culture);
			// A null RangeKind throws here. The Kind code alone picks the operator.
			switch (this.rangeKind.Kind) {
				case NRangeKind.OVER:
					return " >= " + value1;
				case NRangeKind.UNDER:
					return " <= " + value1;
				case NRangeKind.BETWEEN:
					// SQL BETWEEN is inclusive at both ends, and if numeric1 exceeds numeric2 no
					// rows match.
					return " BETWEEN " + value1 + " AND " + this.numeric2.ToString(culture);
				case NRangeKind.ONLY:
					return " = " + value1;
				default:
					return "";
			}
		}

		public NumericRange Clone() {
			// The kind is cloned too, so the copy never shares a kind instance with this one.
			return new NumericRange(this.numeric1, this.numeric2, this.rangeKind.Clone());
		}
	}
}
