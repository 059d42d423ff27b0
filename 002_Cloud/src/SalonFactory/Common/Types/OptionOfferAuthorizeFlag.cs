using System;
using System.Text;

namespace Cloud.SalonFactory.Common.Types {

	/// <summary>
	/// オプションの申込・変更の権限。
	/// 100文字の'0'/'1'で、添字の位置が'1'ならば許可です。
	/// </summary>
	public class OptionOfferAuthorizeFlag : AbstractFlagBase {
		public static OptionOfferAuthorizeFlag Default {
			get { return new OptionOfferAuthorizeFlag(DEFAULT_FLAG); }
		}

		public static OptionOfferAuthorizeFlag Admin {
			get { return new OptionOfferAuthorizeFlag(ADMIN_FLAG); }
		}

		public OptionOfferAuthorizeFlag(string flag) : base(flag) {
		}

		public static string GetName(int index) {
			switch (index) {
				// Only index 0 has a name. Every other index, negative ones included, returns the
				// empty string.
				case 0: return "オプションの申込・変更";
			}
			return "";
		}

		public OptionOfferAuthorizeFlag Clone() {
			// Copies through ToString, so the clone holds the same flag text.
			return new OptionOfferAuthorizeFlag(this.ToString());
		}

	}
}
