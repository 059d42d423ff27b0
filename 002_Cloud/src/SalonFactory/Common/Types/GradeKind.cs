namespace Cloud.SalonFactory.Common.Types {
	/// <summary>
	/// 学年区分
	/// </summary>
	public sealed class GradeKind : AbstractKindBase {
		/// <summary>
		/// 小学校
		/// </summary>
		public const string ELEMENTARY = "E";
		/// <summary>
		/// 中学校
		/// </summary>
		public const string JUNIOR_HIGH = "J";
		/// <summary>
		/// 高校
		/// </summary>
		public const string HIGH = "H";
		/// <summary>
		/// 短大・専門
		/// </summary>
		public const string COLLEGE = "C";
		/// <summary>
		/// 大学
		/// </summary>
		public const string UNIVERSITY = "U";
		/// <summary>
		/// 小学校
		/// </summary>
		public static GradeKind Elementary { get { return new GradeKind(ELEMENTARY); } }
		/// <summary>
		/// 中学校
		/// </summary>
		public static GradeKind JuniorHigh { get { return new GradeKind(JUNIOR_HIGH); } }
		/// <summary>
		/// 高校
		/// </summary>
		public static GradeKind High { get { return new GradeKind(HIGH); } }
		/// <summary>
		/// 短大・専門
		/// </summary>
		public static GradeKind College { get { return new GradeKind(COLLEGE); } }
		/// <summary>
		/// 大学
		/// </summary>
		public static GradeKind University { get { return new GradeKind(UNIVERSITY); } }
		/// <summary>
		/// GradeKind has no None factory, so every instance a caller can build holds one of the
		/// five codes.
		/// </summary>
		private GradeKind() { }
		private GradeKind(string kind) : base(kind) { }
		/// <summary>
		/// 名称
		/// </summary>
		public string Name {
			get {
				// Any code outside the five grades is logged and shown as "？".
				switch (kind) {
					case ELEMENTARY:
						return "小学校";
					case JUNIOR_HIGH:
						return "中学校";
					case HIGH:
						return "高校";
					case COLLEGE:
						return "短大・専門";
					case UNIVERSITY:
						return "大学";
				}
                logger.Warn("不正な学年区分:" + kind);
				return "？";
			}
		}
		/// <summary>
		/// コピー
		/// </summary>
		/// <returns>学年区分</returns>
		public GradeKind Clone() {
			return new GradeKind(kind);
		}
	}
}
