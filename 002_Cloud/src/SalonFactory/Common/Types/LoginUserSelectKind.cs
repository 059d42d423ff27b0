namespace Cloud.SalonFactory.Common.Types {
	/// <summary>ログイン時の利用者選択区分</summary>
	public sealed class LoginUserSelectKind : AbstractKindBase {

		/// <summary>選択する</summary>
		private const string SELECT = "S";

		/// <summary>自動</summary>
		private const string AUTO = "A";

		/// <summary>選択する</summary>
		public static LoginUserSelectKind Select {
			get { return new LoginUserSelectKind(SELECT); }
		}

		/// <summary>自動</summary>
		public static LoginUserSelectKind Auto {
			get { return new LoginUserSelectKind(AUTO); }
		}

		private LoginUserSelectKind() { }

		private LoginUserSelectKind(string kind) : base(kind) { }

		/// <summary>
		/// A code that is neither "S" nor "A" makes both tests false, so !IsSelect() cannot stand
		/// in for IsAuto().
		/// </summary>
		public bool IsSelect() { return this.kind == SELECT; }

		public bool IsAuto() { return this.kind == AUTO; }
	}
}
