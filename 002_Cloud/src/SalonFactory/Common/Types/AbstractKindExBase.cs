/*
 * Adds a Mark property to the string-coded kind base: it returns "○" when the subclass's IsTrue
 * override returns true and NONE otherwise, and the base IsTrue always returns false.
 */
namespace Cloud.SalonFactory.Common.Types
{
	/// <summary>
	/// AbstractKindExBaseの概要の説明です。
	/// </summary>
	public abstract class AbstractKindExBase : AbstractKindBase
	{
		/// <summary>
		/// True用定数
		/// </summary>
		protected const string TRUE_MARK = "○";

		public AbstractKindExBase(string kind) : base(kind)
		{
		}

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public AbstractKindExBase() : base() {}

		protected virtual bool IsTrue()
		{
			return false;
		}

		public virtual string Mark
		{
			get
			{
				if (IsTrue())
				{
					return TRUE_MARK;
				} else
				{
					return NONE;
				}

			}
		}

	}
}
