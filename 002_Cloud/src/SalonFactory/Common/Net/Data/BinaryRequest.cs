/*
 * Holds a request built in memory or restored from bytes through the base class's _Create. It
 * carries a one-letter request type, paging offset and count, a function number, and an array of
 * Sql entries. The constructor always leaves exactly one Sql, and AddSql puts each new Sql in
 * front. Because of that, the SqlID, Result and ParameterCollection shortcuts always address the
 * most recently added Sql at index 0.
 */
using Cloud.SalonFactory.Common.Data;
using System;
using System.Xml.Serialization;

namespace Cloud.SalonFactory.Common.Net.Data {
    /// <summary>
    /// バイナリ依頼クラス
    /// </summary>
    [Serializable()]
    public sealed class BinaryRequest : AbstractBinaryBase, IRequest {
        private string type;
        private int offset;
        private int count;
        private int no;
        private Sql[] sqls;

        /// <summary>
        /// バイナリ依頼を生成する
        /// </summary>
        /// <param name="bytes">バイナリデータ</param>
        public static BinaryRequest Create(byte[] bytes) {
            // A null result and a result of another type both end as null, because the as-cast
            // below yields null on a type mismatch.
            object obj = _Create(bytes);
            if (obj == null) {
                return null;
            }
            return obj as BinaryRequest;
        }

        /// <summary>
        /// 依頼再設定時のコンストラクタ
        /// </summary>
        public BinaryRequest(Request.RequestType requestType, int capacity) {
            // STOREDPROCEDURE and DbProcedure both map to "P". Any RequestType not listed throws
            // here, before any field is set.
            switch (requestType) {
                case Request.RequestType.SELECT:
                    type = "S";
                    break;
                case Request.RequestType.INSERT:
                    type = "I";
                    break;
                case Request.RequestType.UPDATE:
                    type = "U";
                    break;
                case Request.RequestType.DELETE:
                    type = "D";
                    break;
                case Request.RequestType.STOREDPROCEDURE:
                case Request.RequestType.DbProcedure:
                    type = "P";
                    break;
                case Request.RequestType.TRANSACTION:
                    type = "T";
                    break;
                default:
                    throw new Exception("サポートしていない依頼種別です。");
            }
            offset = 0;
            count = 0;
            no = 0;
            // Starting with one Sql guarantees that the sqls[0] shortcuts below work on a newly
            // built request.
            sqls = new Sql[] { new Sql(capacity) };
        }
        /// <summary>
        /// 依頼再設定時のコンストラクタ
        /// </summary>
        public BinaryRequest(Request.RequestType requestType) : this(requestType, 0) {
        }
        /// <summary>
        /// 新SQL依頼のコンストラクタ
        /// </summary>
        /// <param name="capacity">初期メモリ容量</param>
        public BinaryRequest(int capacity)
            : this(Request.RequestType.SELECT, capacity) {
        }
        /// <summary>
        /// 新SQL依頼のコンストラクタ
        /// </summary>
        public BinaryRequest()
            : this(Request.RequestType.SELECT, 0) {
        }
        /// <summary>
        /// 依頼区分を設定または取得する
        /// </summary>
        public string Type {
            get { return type; }
            set { type = value; }
        }
        /// <summary>
        /// レコードの開始位置を設定または取得する
        /// </summary>
        public int Offset {
            get { return offset; }
            set {
                // Zero and negative values collapse to 0. For example, -5 becomes 0 and 10 stays
                // 10.
                if (value < 1) {
                    offset = 0;
                    return;
                }
                offset = value;
            }
        }
        /// <summary>
        /// レコード数を設定または取得する
        /// </summary>
        public int Count {
            get { return count; }
            set {
                // Same clamping as Offset: any value below 1 is stored as 0.
                if (value < 1) {
                    count = 0;
                    return;
                }
                count = value;
            }
        }
        /// <summary>
        /// 機能番号を設定または取得する
        /// </summary>
        public int No {
            get { return no; }
            set { no = value; }
        }
        /// <summary>
        /// SQL配列を設定または取得する
        /// </summary>
        public Sql[] Sqls {
            get { return sqls; }
            // Any array is accepted, including null or empty. After such an assignment, the
            // sqls[0] shortcuts throw NullReferenceException or IndexOutOfRangeException.
            set { sqls = value; }
        }
        /// <summary>
        /// SQL文のIDを設定または取得する
        /// </summary>
        public string SqlID {
            // Reads only the first Sql; entries at later indexes are reachable only through Sqls.
            get { return sqls[0].SqlID; }
            set { sqls[0].SqlID = value; }
        }
        /// <summary>
        /// 処理結果を設定または取得する
        /// </summary>
        public int Result {
            get { return sqls[0].Result; }
            set { sqls[0].Result = value; }
        }
        /// <summary>
        /// SQLパラメータを設定または取得する
        /// </summary>
        public VirtualDataParameterCollection ParameterCollection {
            get { return sqls[0].ParameterCollection; }
            set { sqls[0].ParameterCollection = value; }
        }
        /// <summary>
        /// SQLを加える
        /// </summary>
        /// <param name="capacity">初期メモリ容量</param>
        public void AddSql(int capacity) {
            // Builds an array one longer and shifts the existing entries up by one, leaving index
            // 0 for the new Sql. For example, [A, B] becomes [new, A, B], so the shortcuts now
            // target the new entry.
            Sql[] temp = new Sql[sqls.Length + 1];
            sqls.CopyTo(temp, 1);
            temp[0] = new Sql(capacity);
            sqls = temp;
        }
        /// <summary>
        /// SQLを加える
        /// </summary>
        public void AddSql() {
            AddSql(0);
        }
    }
}
