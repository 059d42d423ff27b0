/*
 * Maps a one-letter setting (S, E, U) to a text encoding and a display name. GetEncoding looks the
 * encoding up by its web name and falls back to Encoding.Default with a warning for any other
 * code, so even an unknown value yields an encoding.
 */
using System.Collections.Generic;
using System.Text;
using log4net;

namespace Cloud.SalonFactory.Common.Types {
	/// <summary>エンコーディング</summary>
	public sealed class EncodingKind : AbstractKindExBase {

		/// <summary>Shift-JIS</summary>
		private const string SHIFT_JIS = "S";

		/// <summary>EUC</summary>
		private const string EUC_JP = "E";

		/// <summary>UTF-8</summary>
		private const string UTF_8 = "U";

		/// <summary>Shift-JIS</summary>
		public static EncodingKind ShiftJIS {
			get { return new EncodingKind(SHIFT_JIS); }
		}

		/// <summary>EUC</summary>
		public static EncodingKind EucJP {
			get { return new EncodingKind(EUC_JP); }
		}

		/// <summary>UTF-8</summary>
		public static EncodingKind Utf8 {
			get { return new EncodingKind(UTF_8); }
		}

		private EncodingKind() { }
		private EncodingKind(string kind) : base(kind) { }

		/// <summary>エンコーディング区分リスト</summary>
		public static IList<EncodingKind> EncodingKinds {
			get {
				// Lists all three choices in S, E, U order, each a new instance.
				IList<EncodingKind> list = new List<EncodingKind>();
				list.Add(ShiftJIS);
				list.Add(EucJP);
				list.Add(Utf8);
				return list;
			}
		}

		/// <summary>区分名称</summary>
		public string Name {
			get {
				switch (this.kind) {
					case SHIFT_JIS	: return "Shift-JIS";
					case EUC_JP	: return "EUC";
					case UTF_8	: return "UTF-8";
					// Unknown codes get the same handling as in GetEncoding: they are logged and
					// shown as '？'.
					default		: logger.Warn("不正なエンコーディング区分:" + this.kind); return "？";
				}
			}
		}

		public bool IsShiftJIS() { return this.kind == SHIFT_JIS; }

		public bool IsEucJP() { return this.kind == EUC_JP; }

		public bool IsUtf8() { return this.kind == UTF_8; }

		public EncodingKind Clone() {
			return new EncodingKind(this.kind);
		}

		/// <summary>区分に基づいたエンコーディング</summary>
		public Encoding GetEncoding() {
			switch (this.kind) {
				case SHIFT_JIS	: return Encoding.GetEncoding("shift_jis");
				case EUC_JP	: return Encoding.GetEncoding("euc-jp");
				case UTF_8	: return Encoding.GetEncoding("utf-8");
				default		: logger.Warn("不正なエンコーディング区分:" + this.kind); return Encoding.Default;
			}
		}
	}
}
