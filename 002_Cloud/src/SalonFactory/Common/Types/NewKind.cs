/*
 * Wraps a new-or-regular flag in which only the code N counts as new; each static property returns
 * a new instance.
 */
using System;
using log4net;

namespace Cloud.SalonFactory.Common.Types
{
	/// <summary>
	/// 新規区分を表現する列挙可能な型安全な列挙型クラス
	/// 不変オブジェクト
	/// </summary>
	public sealed class NewKind : AbstractKindBase
    {
		public const string NORMAL = "";
		public const string NEW = "N";

		public static NewKind Normal
        {
            get { return new NewKind(NewKind.NORMAL); }
		}

		public static NewKind New
        {
            get { return new NewKind(NewKind.NEW); }
		}

		private NewKind() { }

		private NewKind(string kind) : base(kind) { }

		public bool IsNew()
        {
			return kind == NewKind.NEW;
		}

		#region ICloneable メンバ

		public NewKind Clone()
        {
			return new NewKind(kind);
		}
		#endregion
	}
}
