using System;

namespace Cloud.SalonFactory.Common.Types {

	/// <summary>
	/// 100文字の'0'/'1'の権限フラグ。添字の位置が'1'ならば許可です。
	/// </summary>
	public abstract class AbstractFlagBase {
		public const string DEFAULT_FLAG = "0000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
		public const string ADMIN_FLAG = "1111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111";

		private char[] flags;

		/// <summary>
		/// nullや空文字は全て不許可（'0'が100個）になります。
		/// </summary>
		protected AbstractFlagBase(string flag) {
			if (String.IsNullOrEmpty(flag)) {
				flag = DEFAULT_FLAG;
			}
			// Any non-empty string is kept as given, with no length check. IsAble throws for an
			// index at or beyond its length.
			this.flags = flag.ToCharArray();
		}

		public bool IsAble(int index) {
			// Any character other than '1', including '0', counts as not allowed.
			return (flags[index] == '1');
		}

		public override string ToString() {
			return new string(flags);
		}
	}
}
