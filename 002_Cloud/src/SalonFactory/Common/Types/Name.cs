namespace Cloud.SalonFactory.Common.Types {
	/// <summary>氏名（姓と名）</summary>
	public sealed class Name {

		/// <summary>姓と名の区切り（全角スペース）</summary>
		private const string SEPARATOR = "　";

		/// <summary>姓</summary>
		private string surname;

		/// <summary>名</summary>
		private string firstname;

		public Name() : this("", "") { }

		/// <param name="surname">姓</param>
		/// <param name="firstname">名</param>
		public Name(string surname, string firstname) {
			this.surname = surname;
			this.firstname = firstname;
		}

		/// <summary>姓</summary>
		public string Surname {
			get { return this.surname; }
			set { this.surname = value; }
		}

		/// <summary>名</summary>
		public string Firstname {
			get { return this.firstname; }
			set { this.firstname = value; }
		}

		/// <summary>
		/// 姓と名を全角スペースでつないだ氏名。片方が空のときは余分なスペースを付けません。
		/// </summary>
		public override string ToString() {
			// Trim removes only full-width spaces at either end, so ("A", "") gives "A". It also
			// strips full-width spaces that the parts themselves start or end with, and a null
			// part joins as empty.
			return (this.surname + SEPARATOR + this.firstname).Trim(SEPARATOR[0]);
		}

		public Name Clone() {
			return new Name(this.surname, this.firstname);
		}
	}
}
