using System.Collections.Generic;
using System.Text;

namespace Cloud.SalonFactory.Common.Types {
	/// <summary>
	/// 住所（郵便番号、都道府県、住所１～４）。
	/// 住所１は市区町村、住所２は町名、住所３は番地、住所４は建物名です。
	/// </summary>
	public sealed class Address {

		/// <summary>郵便番号の頭に付ける記号</summary>
		private const string POST_MARK = "〒";

		/// <summary>郵便番号</summary>
		private AddressNumber number = new AddressNumber();

		/// <summary>都道府県</summary>
		private AddressKind kind = new AddressKind();

		private string name1 = "";

		private string name2 = "";

		private string name3 = "";

		private string name4 = "";

		/// <summary>郵便番号</summary>
		public AddressNumber Number {
			get { return this.number; }
			set { this.number = value; }
		}

		/// <summary>都道府県</summary>
		public AddressKind Kind {
			get { return this.kind; }
			set { this.kind = value; }
		}

		/// <summary>住所１（市区町村）</summary>
		public string Name1 {
			get { return this.name1; }
			set { this.name1 = value; }
		}

		/// <summary>住所２（町名）</summary>
		public string Name2 {
			get { return this.name2; }
			set { this.name2 = value; }
		}

		/// <summary>住所３（番地）</summary>
		public string Name3 {
			get { return this.name3; }
			set { this.name3 = value; }
		}

		/// <summary>住所４（建物名）</summary>
		public string Name4 {
			get { return this.name4; }
			set { this.name4 = value; }
		}

		/// <summary>都道府県名（未選択ならば空）</summary>
		private string KindName {
			get { return this.kind.IsNone() ? "" : this.kind.Name; }
		}

		/// <summary>都道府県を除いた住所（住所１～３）</summary>
		public string GetShortAddressName() {
			return this.name1 + this.name2 + this.name3;
		}

		/// <summary>都道府県から番地までの住所（建物名を除く）</summary>
		public string GetMiddleAddressName() {
			return KindName + GetShortAddressName();
		}

		/// <summary>
		/// 宛名印刷用に住所を行に分けます。空の行は入れません。
		/// </summary>
		/// <param name="withNumber">先頭に郵便番号の行を入れる</param>
		/// <param name="withKind">都道府県を付ける</param>
		/// <param name="numberHeader">郵便番号の前に付ける文字</param>
		/// <param name="isSplit">住所２と住所３が１行に収まらないときtrue。別々の行にします</param>
		public IList<string> GetTextList2(bool withNumber, bool withKind, string numberHeader, bool isSplit) {
			List<string> lines = new List<string>();
			if (withNumber) {
				// The postal line is left out when the number formats as empty, so numberHeader
				// never stands alone.
				AddLine(lines, this.number.ToString("-") == "" ? "" : numberHeader + this.number.ToString("-"));
			}
			// With withKind false or no prefecture chosen, this line is name1 alone, and it is
			// dropped when that is empty.
			AddLine(lines, (withKind ? KindName : "") + this.name1);
			if (isSplit) {
				AddLine(lines, this.name2);
				AddLine(lines, this.name3);
			} else {
				// When isSplit is false, the two parts share one line, which is dropped only if
				// both are empty.
				AddLine(lines, this.name2 + this.name3);
			}
			AddLine(lines, this.name4);
			return lines;
		}

		/// <summary>
		/// レシート印刷用に住所を１行の幅（半角文字数）で折り返した文字列を返します。
		/// </summary>
		/// <param name="lineWidth">１行の幅（半角文字数、全角は２）</param>
		/// <param name="withNumber">郵便番号の行を入れる</param>
		/// <param name="withKind">都道府県を付ける</param>
		public string AdujstAddress(int lineWidth, bool withNumber, bool withKind) {
			List<string> lines = new List<string>();
			if (withNumber && this.number.ToString("-") != "") {
				lines.Add(POST_MARK + this.number.ToString("-"));
			}
			lines.AddRange(Wrap((withKind ? KindName : "") + GetShortAddressName(), lineWidth));
			// Wrap returns no lines for empty text, so an empty building name adds no blank row.
			lines.AddRange(Wrap(this.name4, lineWidth));
			return string.Join("\n", lines.ToArray());
		}

		/// <summary>幅を超えないように文字列を分けます。</summary>
		private static IList<string> Wrap(string text, int lineWidth) {
			List<string> lines = new List<string>();
			StringBuilder line = new StringBuilder();
			int width = 0;
			foreach (char c in text) {
				// ASCII and halfwidth katakana (U+FF61 to U+FF9F) take one column and everything
				// else takes two. For example, "東京1" is 5 columns.
				int w = (c <= '\u007f' || (c >= '\uff61' && c <= '\uff9f')) ? 1 : 2;
				// A line breaks before a character that would overflow, but a line is never left
				// empty. With lineWidth 0 or less, each character gets its own line.
				if (width + w > lineWidth && line.Length > 0) {
					lines.Add(line.ToString());
					line.Length = 0;
					width = 0;
				}
				line.Append(c);
				width += w;
			}
			if (line.Length > 0) {
				lines.Add(line.ToString());
			}
			return lines;
		}

		private static void AddLine(IList<string> lines, string line) {
			// Null and empty lines are skipped, so printed labels have no blank rows.
			if (!string.IsNullOrEmpty(line)) {
				lines.Add(line);
			}
		}

		public Address Clone() {
			Address clone = new Address();
			clone.Number = this.number.Clone();
			// The kind is rebuilt from its code, so the clone does not share it. The number is
			// copied through its own Clone.
			clone.Kind = new AddressKind(this.kind.Kind);
			clone.Name1 = this.name1;
			clone.Name2 = this.name2;
			clone.Name3 = this.name3;
			clone.Name4 = this.name4;
			return clone;
		}
	}
}
