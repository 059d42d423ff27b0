/*
 * Two-valued origin flag: the empty code for normal entries and 'W' for web ones, with no display
 * name or tests of its own.
 */
using log4net;

namespace Cloud.SalonFactory.Common.Types {
	/// <summary>Web区分</summary>
	public sealed class WebKind : AbstractKindBase {

		/// <summary>通常</summary>
		public const string NORMAL = "";

		/// <summary>Web</summary>
		public const string WEB = "W";

		/// <summary>通常</summary>
		public static WebKind Normal {
			get { return new WebKind(NORMAL); }
		}

		/// <summary>Web</summary>
		public static WebKind Web {
			get { return new WebKind(WEB); }
		}

		private WebKind() { }

		private WebKind(string kind) : base(kind) { }

		public WebKind Clone() {
			return new WebKind(this.kind);
		}
	}
}
