namespace Cloud.SalonFactory.Common.Types {
	/// <summary>郵便番号（上３桁と下４桁）</summary>
	public sealed class AddressNumber {

		/// <summary>上３桁</summary>
		private string high;

		/// <summary>下４桁</summary>
		private string low;

		/// <summary>
		/// Both parts start empty, so ToString gives "" until one part is set.
		/// </summary>
		public AddressNumber() : this("", "") { }

		public AddressNumber(string high, string low) {
			this.high = high;
			this.low = low;
		}

		/// <summary>上３桁</summary>
		public string High {
			get { return this.high; }
			set { this.high = value; }
		}

		/// <summary>下４桁</summary>
		public string Low {
			get { return this.low; }
			set { this.low = value; }
		}

		/// <summary>区切りなしの７桁</summary>
		public override string ToString() {
			return ToString("");
		}

		/// <summary>
		/// 上３桁と下４桁を区切り文字でつなぎます。どちらも空ならば空文字を返します。
		/// </summary>
		public string ToString(string separator) {
			// The "" result applies only when both parts are empty. If just one part is empty the
			// separator is still added, e.g. "123" and "" with "-" gives "123-".
			if (string.IsNullOrEmpty(this.high) && string.IsNullOrEmpty(this.low)) {
				return "";
			}
			return this.high + separator + this.low;
		}

		public AddressNumber Clone() {
			return new AddressNumber(this.high, this.low);
		}
	}
}
