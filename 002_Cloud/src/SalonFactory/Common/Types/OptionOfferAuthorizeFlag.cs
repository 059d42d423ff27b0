using System;
using System.Text;

namespace Cloud.SalonFactory.Common.Types {

	/// <summary>
	/// オプションの申込・変更の権限。
	/// 100文字の'0'/'1'で、添字の位置が'1'ならば許可です。
	/// </summary>
	public class OptionOfferAuthorizeFlag {
		public const string DEFAULT_FLAG = "0000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
		public const string ADMIN_FLAG = "1111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111";

		public static OptionOfferAuthorizeFlag Default {
			get { return new OptionOfferAuthorizeFlag(DEFAULT_FLAG); }
		}

		public static OptionOfferAuthorizeFlag Admin {
			get { return new OptionOfferAuthorizeFlag(ADMIN_FLAG); }
		}

		/// <summary>
		/// nullや空文字は全て不許可（'0'が100個）になります。
		/// </summary>
		public OptionOfferAuthorizeFlag(string flag) {
			if (String.IsNullOrEmpty(flag)) {
				flag = DEFAULT_FLAG;
			}
			this.flags = flag.ToCharArray();
		}

		public bool IsAble(int index) {
			return (flags[index] == '1');
		}

		public override string ToString() {
			return new string(flags);
		}

		public static string GetName(int index) {
			switch (index) {
				case 0: return "オプションの申込・変更";
			}
			return "";
		}

		public OptionOfferAuthorizeFlag Clone() {
			return new OptionOfferAuthorizeFlag(this.ToString());
		}

		private char[] flags;
	}
}
