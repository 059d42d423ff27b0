using System.Collections.Generic;

namespace Cloud.SalonFactory.Common.Types {
	/// <summary>
	/// 区切り文字区分クラス
	/// </summary>
	public sealed class PunctuationKind : AbstractKindExBase {
		/// <summary>
		/// コンマ
		/// </summary>
		private const string COMMA = "C";
		/// <summary>
		/// タブ
		/// </summary>
		private const string TAB = "T";
		/// <summary>
		/// コンマ
		/// </summary>
		public static PunctuationKind Comma { get { return new PunctuationKind(COMMA); } }
		/// <summary>
		/// タブ
		/// </summary>
		public static PunctuationKind Tab { get { return new PunctuationKind(TAB); } }

		/// <summary>
		/// Unlike the other kinds this derives from AbstractKindExBase and is mutable through
		/// SetComma and SetTab.
		/// </summary>
		private PunctuationKind() { }
		private PunctuationKind(string kind) : base(kind) { }

		/// <summary>
		/// 全区切り文字区分一覧リスト
		/// </summary>
		public static IList<PunctuationKind> PunctuationKinds {
			get {
				IList<PunctuationKind> kinds = new List<PunctuationKind>();
				kinds.Add(Comma);
				kinds.Add(Tab);
				return kinds;
			}
		}
		/// <summary>
		/// 名称
		/// </summary>
		public string Name {
			get {
				switch (kind) {
					case COMMA:
						return ",（コンマ）";
					case TAB:
						return "タブ";
				}
				logger.Warn("不正な区切り文字区分:" + kind);
				return "？";
			}
		}
		/// <summary>
		/// 区切り文字を取得する
		/// </summary>
		/// <returns>区切り文字</returns>
		public char GetChar() {
			// An unknown code logs a warning and yields '?', which a caller would then write as
			// the separator.
			switch (kind) {
				case COMMA:
					return ',';
				case TAB:
					return '\t';
			}
			logger.Warn("不正な区切り文字区分:" + kind);
			return '?';
		}
		/// <summary>
		/// コンマか
		/// </summary>
		/// <returns>コンマならtrue</returns>
		public bool IsComma() {
			return kind == COMMA;
		}
		/// <summary>
		/// タブか
		/// </summary>
		/// <returns>タブならtrue</returns>
		public bool IsTab() {
			return kind == TAB;
		}
		/// <summary>
		/// コンマに設定する
		/// </summary>
		public void SetComma() {
			// Mutates this instance in place; static properties return fresh objects, so this
			// never changes Comma or Tab for other callers.
			kind = COMMA;
		}
		/// <summary>
		/// タブに設定する
		/// </summary>
		public void SetTab() {
			kind = TAB;
		}
		/// <summary>
		/// コピー
		/// </summary>
		/// <returns>区切り文字区分</returns>
		public PunctuationKind Clone() {
			return new PunctuationKind(kind);
		}
	}
}
