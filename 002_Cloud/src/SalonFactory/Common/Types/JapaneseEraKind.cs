using System.Collections.Generic;

namespace Cloud.SalonFactory.Common.Types {
	/// <summary>和暦区分</summary>
	public sealed class JapaneseEraKind : AbstractKindBase {

		/// <summary>明治</summary>
		private const string MEIJI = "M";

		/// <summary>大正</summary>
		private const string TAISHO = "T";

		/// <summary>昭和</summary>
		private const string SHOWA = "S";

		/// <summary>平成</summary>
		private const string HEISEI = "H";

		/// <summary>未選択</summary>
		public static JapaneseEraKind None {
			get { return new JapaneseEraKind(); }
		}

		/// <summary>明治</summary>
		public static JapaneseEraKind Meiji {
			get { return new JapaneseEraKind(MEIJI); }
		}

		/// <summary>大正</summary>
		public static JapaneseEraKind Taisho {
			get { return new JapaneseEraKind(TAISHO); }
		}

		/// <summary>昭和</summary>
		public static JapaneseEraKind Showa {
			get { return new JapaneseEraKind(SHOWA); }
		}

		/// <summary>平成</summary>
		public static JapaneseEraKind Heisei {
			get { return new JapaneseEraKind(HEISEI); }
		}

		/// <summary>選択肢の一覧</summary>
		public static IList<JapaneseEraKind> JapaneseEraKinds {
			get {
				// None is left out, so a list built from this holds only the four eras, oldest
				// first.
				IList<JapaneseEraKind> kinds = new List<JapaneseEraKind>();
				kinds.Add(Meiji);
				kinds.Add(Taisho);
				kinds.Add(Showa);
				kinds.Add(Heisei);
				return kinds;
			}
		}

		private JapaneseEraKind() { }

		private JapaneseEraKind(string kind) : base(kind) { }

		/// <summary>区分名称</summary>
		public string Name {
			get {
				switch (this.kind) {
					// NONE is shown blank without a warning; only codes outside these five are
					// logged.
					case NONE: return "";
					case MEIJI: return "明治";
					case TAISHO: return "大正";
					case SHOWA: return "昭和";
					case HEISEI: return "平成";
					default: logger.Warn("不正な和暦区分:" + this.kind); return ERROR;
				}
			}
		}
	}
}
