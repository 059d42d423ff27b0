namespace Cloud.SalonFactory.Common.Types {
	/// <summary>レジ担当の初期値区分</summary>
	public sealed class DefaultPosUserKind : AbstractKindBase {

		/// <summary>ログイン者</summary>
		private const string LOGIN_USER = "U";

		/// <summary>指定スタッフ</summary>
		private const string EMPLOYEE = "E";

		/// <summary>未選択</summary>
		public static DefaultPosUserKind None {
			get { return new DefaultPosUserKind(); }
		}

		/// <summary>ログイン者</summary>
		public static DefaultPosUserKind LoginUser {
			get { return new DefaultPosUserKind(LOGIN_USER); }
		}

		/// <summary>指定スタッフ</summary>
		public static DefaultPosUserKind Employee {
			get { return new DefaultPosUserKind(EMPLOYEE); }
		}

		private DefaultPosUserKind() { }

		private DefaultPosUserKind(string kind) : base(kind) { }
	}
}
