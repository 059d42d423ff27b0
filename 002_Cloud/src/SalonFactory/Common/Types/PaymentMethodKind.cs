using log4net;

namespace Cloud.SalonFactory.Common.Types
{
	/// <summary>
	/// The constructor is public, so any code can be stored here. Name falls back to the error mark
	/// for anything other than "DE" or "CR".
	/// </summary>
	public sealed class PaymentMethodKind: AbstractKindBase
	{
		/// <summary>
		/// DEBIT用定数
		/// </summary>
		public const string DEBIT = "DE";
		/// <summary>
		/// CREDIT用定数
		/// </summary>
		public const string CREDIT = "CR";

		/// <summary>
		/// Debitのプロパティ
		/// </summary>
		public static PaymentMethodKind Debit
		{
			get
			{
				return new PaymentMethodKind(DEBIT);
			}
		}

		/// <summary>
		/// Creditのプロパティ
		/// </summary>
		public static PaymentMethodKind Credit
		{
			get
			{
				return new PaymentMethodKind(CREDIT);
			}
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public PaymentMethodKind(string kind) : base(kind)
		{
		}

		/// <summary>
		/// 口座振替判定
		/// </summary>
		/// <returns></returns>
		public bool IsDebit()
		{
			return kind == DEBIT;
		}

		/// <summary>
		/// クレジットカード判定
		/// </summary>
		/// <returns></returns>
		public bool IsCredit()
		{
			return kind == CREDIT;
		}

		/// <summary>
		/// Nameのプロパティ
		/// </summary>
		public string Name
		{
			get
			{
				if(IsDebit())
				{
					return "口座振替";
				}
				else if(IsCredit())
				{
					return "クレジットカード";
				}
				else
				{
					// Unlike the other kinds, an unknown code is not logged here.
					return "？";
				}
			}
		}

	}
}
