/*
 * Wraps a data source code in which only D has a meaning, tested by FromDatabase; None and any
 * other code answer false, and each static property returns a new instance.
 */
using System;
using log4net;

namespace Cloud.SalonFactory.Common.Types
{
    /// <summary>
    /// データソース区分を表す列挙可能な型安全な列挙型クラス
    /// 不変オブジェクト
    /// </summary>
    public sealed class DataSourceKind : AbstractKindBase
    {
        public const string DATABASE = "D";

        public static DataSourceKind Database
        {
            get { return new DataSourceKind(DATABASE); }
        }

        public static DataSourceKind None
        {
            get { return new DataSourceKind(""); }
        }

        private DataSourceKind(string kind) : base(kind) { }
        private DataSourceKind() { }

        #region ICloneable メンバ

        public DataSourceKind Clone()
        {
            return new DataSourceKind(kind);
        }

        #endregion

        public bool FromDatabase
        {
            get { return kind == DATABASE; }
        }
    }
}
