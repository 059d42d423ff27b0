namespace Cloud.SalonFactory.Common.Types {
	/// <summary>電話番号（市外局番・市内局番・加入者番号）</summary>
	public sealed class Tel {

		/// <summary>区切り文字</summary>
		private const string SEPARATOR = "-";

		private string tel1;

		private string tel2;

		private string tel3;

		public Tel() : this("", "", "") { }

		public Tel(string tel1, string tel2, string tel3) {
			// Parts are stored as given; nothing checks their digits or length.
			this.tel1 = tel1;
			this.tel2 = tel2;
			this.tel3 = tel3;
		}

		/// <summary>市外局番</summary>
		public string Tel1 {
			get { return this.tel1; }
			set { this.tel1 = value; }
		}

		/// <summary>市内局番</summary>
		public string Tel2 {
			get { return this.tel2; }
			set { this.tel2 = value; }
		}

		/// <summary>加入者番号</summary>
		public string Tel3 {
			get { return this.tel3; }
			set { this.tel3 = value; }
		}

		/// <summary>
		/// 3つの番号を"-"でつないだ電话番号。どれも空ならば空文字を返します。
		/// </summary>
		public override string ToString() {
			// Only all three blank gives an empty string. Otherwise blanks still get both
			// separators, so 03, blank, blank gives 03--.
			if (string.IsNullOrEmpty(this.tel1) && string.IsNullOrEmpty(this.tel2) && string.IsNullOrEmpty(this.tel3)) {
				return "";
			}
			return this.tel1 + SEPARATOR + this.tel2 + SEPARATOR + this.tel3;
		}

		public Tel Clone() {
			return new Tel(this.tel1, this.tel2, this.tel3);
		}
	}
}
