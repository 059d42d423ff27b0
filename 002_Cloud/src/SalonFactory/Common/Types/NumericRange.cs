namespace Cloud.SalonFactory.Common.Types {
	/// <summary>数値範囲（値１、値２と範囲区分）</summary>
	public sealed class NumericRange {

		/// <summary>値１（範囲の開始、または比較する値）</summary>
		private decimal numeric1;

		/// <summary>値２（範囲の終了）</summary>
		private decimal numeric2;

		/// <summary>範囲区分</summary>
		private NRangeKind rangeKind;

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

		public NumericRange Clone() {
			return new NumericRange(this.numeric1, this.numeric2, this.rangeKind.Clone());
		}
	}
}
