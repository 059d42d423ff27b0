/*
 * Wraps a customer registration code of "N" or "T", with None as the unset state. Each static
 * property returns a new instance, so SetTemp or SetNormal on one never changes another. IsTrue
 * reports whether the code is temp, and Name logs a warning and returns "？" for any unknown code.
 */
namespace Cloud.SalonFactory.Common.Types
{
	public sealed class CustomerRegKindEx : AbstractKindExBase
	{
		public const string NORMAL = "N";
		public const string TEMP = "T";


		private CustomerRegKindEx()
			: base()
		{
		}
		private CustomerRegKindEx(string kind)
			: base(kind)
		{
		}
        public static CustomerRegKindEx None
		{
			get { return new CustomerRegKindEx(); }
		}
		public static CustomerRegKindEx Temp
		{
			get { return new CustomerRegKindEx(TEMP); }
		}
		public static CustomerRegKindEx Normal
		{
			get { return new CustomerRegKindEx(NORMAL); }
        }
		public string Name
		{
			get
			{
                switch (this.kind)
                {
                    // The empty code gets the combined label, which covers both normal and temp
                    // customers.
                    case "":
                        return "通常顧客＋初回予約キャンセル顧客";
                    case TEMP:
						return "初回予約キャンセル顧客";
					case NORMAL:
						return "通常顧客";
					default:
                        logger.Warn("不正な顧客登録区分:" + this.kind);
						return "？";
				}
			}
        }

		public bool IsTemp()
		{
			return (this.kind == TEMP);
		}
		public bool IsNormal()
		{
            return (this.kind == NORMAL);
		}

		public void SetTemp()
		{
			this.kind = TEMP;
		}
		public void SetNormal()
		{
            this.kind = NORMAL;
		}
		protected override bool IsTrue()
		{
			return IsTemp();
		}
		public CustomerRegKindEx Clone()
		{
			return new CustomerRegKindEx(this.kind);
		}
    }
}
