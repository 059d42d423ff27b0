namespace Cloud.SalonFactory.Common.Types {
	/// <summary>外税計算区分</summary>
	public sealed class OutsideTaxCalcKind : AbstractKindBase {

		/// <summary>通常</summary>
		private const string NORMAL = "";

		/// <summary>Ver.3</summary>
		private const string VERSION_THREE = "3";

		/// <summary>Ver.3</summary>
		public static OutsideTaxCalcKind VersionThree {
			get { return new OutsideTaxCalcKind(VERSION_THREE); }
		}

		private OutsideTaxCalcKind() { }

		private OutsideTaxCalcKind(string kind) : base(kind) { }

		public bool IsVersionThree {
			// Exact match on "3", so the empty NORMAL code and any other value count as not
			// version three.
			get { return this.kind == VERSION_THREE; }
		}

		public OutsideTaxCalcKind Clone() {
			return new OutsideTaxCalcKind(this.kind);
		}
	}
}
