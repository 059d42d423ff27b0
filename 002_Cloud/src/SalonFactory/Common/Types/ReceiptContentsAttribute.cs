/*
 * Describes how one piece of receipt text is styled: extend, bold, italic, underline and
 * alignment. Each style is held as a small nested kind class that stores a one-letter code or
 * NONE. The nested kinds are built only through their static properties, so every read of a
 * property such as BoldKind.Bold returns a new object. The outer class starts plain and
 * left-aligned, exposes each kind through a settable property, and turns the flags into a
 * System.Drawing Font or ContentAlignment. Clone copies each kind so the copy can be changed on
 * its own.
 */
using System;
using System.Drawing;
using log4net;
namespace Cloud.SalonFactory.Common.Types {
	/// <summary>
	/// ReceiptContentsAttributeの概要の説明です。
	/// </summary>
	[Serializable]
	public sealed class ReceiptContentsAttribute {
		/// <summary>
		/// Offers only Double and None, and IsDouble is its only test; GetFont does not read this
		/// kind.
		/// </summary>
		[Serializable]
		public class ExtendKind: AbstractKindBase {
			/// <summary>
			/// DOUBLE用定数
			/// </summary>
			public const string DOUBLE = "W";
			/// <summary>
			/// Doubleのプロパティ
			/// </summary>
			public static ExtendKind Double {
				get {
					return new ExtendKind(DOUBLE);
				}
			}
			/// <summary>
			/// Noneのプロパティ
			/// </summary>
			public static ExtendKind None {
				get {
					return new ExtendKind(NONE);
				}
			}
			/// <summary>
			/// デフォルトコンストラクタ
			/// </summary>
			private ExtendKind() {
			}
			/// <summary>
			/// コンストラクタ
			/// </summary>
			private ExtendKind(string kind): base (kind) {}
			/// <summary>
			/// IsDoubleのgetプロパティメソッド
			/// </summary>
			public bool IsDouble {
				get {
					return kind == DOUBLE;
				}
			}
			/// <summary>
			/// Returns a new object with the same code; ReceiptContentsAttribute.Clone uses these
			/// copies so two attributes never share a kind instance.
			/// </summary>
			public ExtendKind Clone() {
				return new ExtendKind(kind);
			}
		}
		/// <summary>
		/// Only the BOLD code makes IsBold true; NONE and any other code count as not bold in
		/// GetFont.
		/// </summary>
		[Serializable]
		public sealed class BoldKind: AbstractKindBase {
			/// <summary>
			/// BOLD用定数
			/// </summary>
			public const string BOLD = "B";
			/// <summary>
			/// Boldのプロパティ
			/// </summary>
			public static BoldKind Bold {
				get {
					return new BoldKind(BOLD);
				}
			}
			/// <summary>
			/// Noneのプロパティ
			/// </summary>
			public static BoldKind None {
				get {
					return new BoldKind(NONE);
				}
			}
			/// <summary>
			/// デフォルトコンストラクタ
			/// </summary>
			private BoldKind() {
			}
			/// <summary>
			/// コンストラクタ
			/// </summary>
			private BoldKind(string kind): base (kind) {}
			/// <summary>
			/// IsBoldのgetプロパティメソッド
			/// </summary>
			public bool IsBold {
				get {
					return kind == BOLD;
				}
			}
			public BoldKind Clone() {
				return new BoldKind(kind);
			}
		}
		/// <summary>
		/// Only the ITALIC code makes IsItalic true; everything else counts as upright in GetFont.
		/// </summary>
		[Serializable]
		public sealed class ItalicKind: AbstractKindBase {
			/// <summary>
			/// ITALIC用定数
			/// </summary>
			public const string ITALIC = "I";
			/// <summary>
			/// Italicのプロパティ
			/// </summary>
			public static ItalicKind Italic {
				get {
					return new ItalicKind(ITALIC);
				}
			}
			/// <summary>
			/// Noneのプロパティ
			/// </summary>
			public static ItalicKind None {
				get {
					return new ItalicKind(NONE);
				}
			}
			/// <summary>
			/// デフォルトコンストラクタ
			/// </summary>
			private ItalicKind() {
			}
			/// <summary>
			/// コンストラクタ
			/// </summary>
			private ItalicKind(string kind): base (kind) {}
			/// <summary>
			/// IsItalicのgetプロパティメソッド
			/// </summary>
			public bool IsItalic {
				get {
					return kind == ITALIC;
				}
			}
			public ItalicKind Clone() {
				return new ItalicKind(kind);
			}
		}
		/// <summary>
		/// Only the UNDER_LINE code makes IsUnderLine true; everything else counts as not
		/// underlined in GetFont.
		/// </summary>
		[Serializable]
		public sealed class UnderLineKind:AbstractKindBase {
			/// <summary>
			/// UNDER_LINE用定数
			/// </summary>
			public const string UNDER_LINE = "U";
			/// <summary>
			/// UnderLineのプロパティ
			/// </summary>
			public static UnderLineKind UnderLine {
				get {
					return new UnderLineKind(UNDER_LINE);
				}
			}
			/// <summary>
			/// Noneのプロパティ
			/// </summary>
			public static UnderLineKind None {
				get {
					return new UnderLineKind(NONE);
				}
			}
			/// <summary>
			/// デフォルトコンストラクタ
			/// </summary>
			private UnderLineKind() {
			}
			/// <summary>
			/// コンストラクタ
			/// </summary>
			private UnderLineKind(string kind): base (kind) {}
			/// <summary>
			/// IsUnderLineのgetプロパティメソッド
			/// </summary>
			public bool IsUnderLine {
				get {
					return kind == UNDER_LINE;
				}
			}
			public UnderLineKind Clone() {
				return new UnderLineKind(kind);
			}
		}
		/// <summary>
		/// Unlike the other kinds it has no None property, but a NONE code is still treated as left
		/// by both IsLeft and GetContentAlignment.
		/// </summary>
		[Serializable]
		public sealed class AlignmentKind: AbstractKindBase {
			/// <summary>
			/// LEFT用定数
			/// </summary>
			public const string LEFT = "L";
			/// <summary>
			/// CENTER用定数
			/// </summary>
			public const string CENTER = "C";
			/// <summary>
			/// RIGHT用定数
			/// </summary>
			public const string RIGHT = "R";
			/// <summary>
			/// Leftのプロパティ
			/// </summary>
			public static AlignmentKind Left {
				get {
					return new AlignmentKind(LEFT);
				}
			}
			/// <summary>
			/// Centerのプロパティ
			/// </summary>
			public static AlignmentKind Center {
				get {
					return new AlignmentKind(CENTER);
				}
			}
			/// <summary>
			/// Rightのプロパティ
			/// </summary>
			public static AlignmentKind Right {
				get {
					return new AlignmentKind(RIGHT);
				}
			}
			/// <summary>
			/// デフォルトコンストラクタ
			/// </summary>
			private AlignmentKind() {
			}
			/// <summary>
			/// コンストラクタ
			/// </summary>
			private AlignmentKind(string kind): base (kind) {}
			public AlignmentKind Clone() {
				return new AlignmentKind(kind);
			}
			/// <summary>
			/// IsCenterのgetプロパティメソッド
			/// </summary>
			public bool IsCenter {
				get {
					return kind == CENTER;
				}
			}
			/// <summary>
			/// IsRightのgetプロパティメソッド
			/// </summary>
			public bool IsRight {
				get {
					return kind == RIGHT;
				}
			}
			/// <summary>
			/// IsLeftのgetプロパティメソッド
			/// </summary>
			public bool IsLeft {
				get {
					// NONE counts as left so that an unset alignment agrees with the TopLeft
					// fallback in GetContentAlignment.
					return kind == NONE || kind == LEFT;
				}
			}
			/// <summary>
			/// 文字の配置の提供
			/// </summary>
			/// <returns></returns>
			public ContentAlignment GetContentAlignment() {
				// Every result uses the top row; LEFT, NONE and any unknown code fall to TopLeft.
				switch (kind) {
					case CENTER:
						return ContentAlignment.TopCenter;
					case RIGHT:
						return ContentAlignment.TopRight;
					default:
						return ContentAlignment.TopLeft;
				}
			}
		}
		private ExtendKind extendKind;
		private BoldKind boldKind;
		private ItalicKind italicKind;
		private UnderLineKind underLineKind;
		private AlignmentKind alignmentKind;
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ReceiptContentsAttribute() {
			// Every style starts off and alignment starts Left, so the getters return non-null
			// kinds unless a caller sets null.
			extendKind = ExtendKind.None;
			boldKind = BoldKind.None;
			italicKind = ItalicKind.None;
			underLineKind = UnderLineKind.None;
			alignmentKind = AlignmentKind.Left;
		}
		/// <summary>
		/// Extendのgetプロパティメソッド
		/// </summary>
		public ExtendKind Extend {
			get {
				return extendKind;
			}
			set {
				extendKind = value;
			}
		}
		/// <summary>
		/// Boldのgetプロパティメソッド
		/// </summary>
		public BoldKind Bold {
			get {
				return boldKind;
			}
			set {
				boldKind = value;
			}
		}
		/// <summary>
		/// Italicのgetプロパティメソッド
		/// </summary>
		public ItalicKind Italic {
			get {
				return italicKind;
			}
			set {
				italicKind = value;
			}
		}
		/// <summary>
		/// UnderLineのgetプロパティメソッド
		/// </summary>
		public UnderLineKind UnderLine {
			get {
				return underLineKind;
			}
			set {
				underLineKind = value;
			}
		}
		/// <summary>
		/// Alignmentのgetプロパティメソッド
		/// </summary>
		public AlignmentKind Alignment {
			get {
				return alignmentKind;
			}
			set {
				alignmentKind = value;
			}
		}
		public ReceiptContentsAttribute Clone() {
			// Starts from a default instance and then replaces all five kinds with clones, so a
			// null kind in this object throws here.
			ReceiptContentsAttribute attribute = new ReceiptContentsAttribute();
			attribute.Alignment = this.alignmentKind.Clone();
			attribute.Bold = this.boldKind.Clone();
			attribute.Extend = this.extendKind.Clone();
			attribute.Italic = this.italicKind.Clone();
			attribute.UnderLine = this.underLineKind.Clone();
			return attribute;
		}
		/// <summary>
		/// フォントの提供
		/// </summary>
		/// <param name="baseFont"></param>
		/// <returns></returns>
		public Font GetFont(Font baseFont) {
			// The three-style combination is checked first, then each pair, then single styles.
			// For example, bold and underline without italic reach the third branch and give Bold
			// | Underline. Extend and alignment play no part here.
			if (Bold.IsBold && Italic.IsItalic && UnderLine.IsUnderLine) {
				return new Font(baseFont, FontStyle.Bold | FontStyle.Italic | FontStyle.Underline);
			} else if (Bold.IsBold && Italic.IsItalic) {
				return new Font(baseFont, FontStyle.Bold | FontStyle.Italic);
			} else if (Bold.IsBold && UnderLine.IsUnderLine) {
				return new Font(baseFont, FontStyle.Bold | FontStyle.Underline);
			} else if (Italic.IsItalic && UnderLine.IsUnderLine) {
				return new Font(baseFont, FontStyle.Italic | FontStyle.Underline);
			} else if (Bold.IsBold) {
				return new Font(baseFont, FontStyle.Bold);
			} else if (Italic.IsItalic) {
				return new Font(baseFont, FontStyle.Italic);
			} else if (UnderLine.IsUnderLine) {
				return new Font(baseFont, FontStyle.Underline);
			}
			// With no style set, the caller's own Font object is returned; otherwise a new Font is
			// built from baseFont, so callers cannot assume the result is always a separate
			// object.
			return baseFont;
		}
	}
}
