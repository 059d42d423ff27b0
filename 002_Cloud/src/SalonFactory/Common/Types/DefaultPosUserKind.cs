namespace Cloud.SalonFactory.Common.Types {
	/// <summary>レジ担当の初期値区分（"U":ログイン者、"E":指定スタッフ、空白）</summary>
	public sealed class DefaultPosUserKind : AbstractKindBase {

		/// <summary>未選択</summary>
		public static DefaultPosUserKind None {
			// Only None has a factory here. No constants are declared for the other codes.
			get { return new DefaultPosUserKind(); }
		}

		private DefaultPosUserKind() { }

		private DefaultPosUserKind(string kind) : base(kind) { }
	}
}
