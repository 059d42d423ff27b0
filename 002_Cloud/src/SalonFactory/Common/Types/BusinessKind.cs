namespace Cloud.SalonFactory.Common.Types {
	/// <summary>業種区分</summary>
	public sealed class BusinessKind : AbstractKindBase {

		/// <summary>美容室</summary>
		private const string HAIR_SALON = "H";

		/// <summary>理容室</summary>
		private const string BARBER_SHOP = "B";

		/// <summary>エステサロン</summary>
		private const string ESTHETIC_SALON = "E";

		/// <summary>ネイルサロン</summary>
		private const string NAIL_SALON = "N";

		/// <summary>その他</summary>
		private const string OTHER = "O";

		/// <summary>未選択</summary>
		public static BusinessKind None {
			get { return new BusinessKind(); }
		}

		/// <summary>美容室</summary>
		public static BusinessKind HairSalon {
			get { return new BusinessKind(HAIR_SALON); }
		}

		/// <summary>理容室</summary>
		public static BusinessKind BarberShop {
			get { return new BusinessKind(BARBER_SHOP); }
		}

		/// <summary>エステサロン</summary>
		public static BusinessKind EstheticSalon {
			get { return new BusinessKind(ESTHETIC_SALON); }
		}

		/// <summary>ネイルサロン</summary>
		public static BusinessKind NailSalon {
			get { return new BusinessKind(NAIL_SALON); }
		}

		/// <summary>その他</summary>
		public static BusinessKind Other {
			get { return new BusinessKind(OTHER); }
		}

		private BusinessKind() { }

		private BusinessKind(string kind) : base(kind) { }

		public BusinessKind Clone() {
			return new BusinessKind(this.kind);
		}
	}
}
