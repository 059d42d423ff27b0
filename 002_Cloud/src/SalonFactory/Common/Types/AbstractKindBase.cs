using log4net;
using System.Reflection;

namespace Cloud.SalonFactory.Common.Types
{

	/// <summary>
	/// Base for coded categories. The whole state is one string code, compared by ordinal string
	/// equality. The empty code means nothing is selected.
	/// </summary>
	public abstract class AbstractKindBase
	{
		/// <summary>
		/// NONE用定数
		/// </summary>
		public const string NONE = "";

		/// <summary>
		/// ERROR用定数
		/// </summary>
		public const string ERROR = "？";

		/// <summary>
		/// 区分
		/// </summary>
		protected string kind;
		/// <summary>
		/// Declared here, so every subclass logs under this base type's logger.
		/// </summary>
		protected static readonly ILog logger = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
		/**
		 * コンストラクタ
		 */
		public AbstractKindBase(string kind)
		{
			this.kind = kind;
		}

		/**
		 * デフォルトコンストラクタ
		 */
		public AbstractKindBase() : this(NONE) {}

		/// <summary>
		/// Kindのgetプロパティメソッド
		/// </summary>
		public string Kind
		{
			get
			{ 
				return this.kind;
			}
			set
			{ 
				this.kind = value;
			}
		}

		/// <summary>
		/// 未選択判定
		/// </summary>
		/// <returns></returns>
		public bool IsNone()
		{
			return this.kind == NONE;
		}

		/// <summary>
		/// 未選択状態をセットする
		/// </summary>
		public void SetNone()
		{
			this.kind = NONE;
		}

		/// <summary>
		/// 等価判定
		/// </summary>
		/// <param name="kind"></param>
		/// <returns></returns>
		public bool IsSameKind(AbstractKindBase kind)
		{
			// Throws if kind is null, because its code is read before the comparison.
			return IsSameKind(kind.Kind);
		}

		/// <summary>
		/// 等価判定
		/// </summary>
		/// <param name="kind"></param>
		/// <returns></returns>
		public bool IsSameKind(string kind)
		{
			// The comparison is exact and case-sensitive, and a null code only matches null.
			return kind == Kind;
		}
	}
}
