namespace Cloud.SalonFactory.Common.Types {
	/// <summary>並び順区分</summary>
	public sealed class SortKind : AbstractKindExBase {

		/// <summary>昇順</summary>
		private const string ASC = "A";

		/// <summary>降順</summary>
		private const string DESC = "D";

		/// <summary>昇順</summary>
		public static SortKind Asc {
			get { return new SortKind(ASC); }
		}

		/// <summary>降順</summary>
		public static SortKind Desc {
			get { return new SortKind(DESC); }
		}

		/// <summary>
		/// The public constructors accept any code. Name logs unknown codes, Sql sorts them
		/// ascending, and Mark gives the base NONE.
		/// </summary>
		public SortKind() { }

		public SortKind(string kind) : base(kind) { }

		/// <summary>区分名称</summary>
		public string Name {
			get {
				switch (this.kind) {
					case ASC: return "昇順";
					case DESC: return "降順";
					default: logger.Warn("不正な並び順区分:" + this.kind); return ERROR;
				}
			}
		}

		/// <summary>ORDER BY句に付ける並び順</summary>
		public string Sql {
			// The leading space lets this be appended directly after a column name.
			get { return this.kind == DESC ? " DESC" : " ASC"; }
		}

		/// <summary>見出しに付ける印（昇順▲、降順▼）</summary>
		public override string Mark {
			get {
				switch (this.kind) {
					case ASC: return "▲";
					case DESC: return "▼";
					default: return NONE;
				}
			}
		}

		/// <summary>
		/// 見出しをクリックしたときの次の並び順。並替なし(null)→昇順→降順→並替なし(null)の順に回ります。
		/// </summary>
		public static SortKind GetNextKind(SortKind kind) {
			if (kind == null) {
				return Asc;
			}
			if (kind.Kind == ASC) {
				return Desc;
			}
			// Desc and any unknown code both return null, so sorting is switched off.
			return null;
		}
	}
}
