/*
 * Holds the same request shape as the binary form, but is serialized as XML. Type, Offset, Count
 * and No become attributes, and each Sql becomes a repeated "Sql" element. The first-Sql shortcuts
 * are XmlIgnore, so their data is written only once, inside the Sql elements. Create restores an
 * instance from bytes through the base helper. The constructor always leaves exactly one Sql, and
 * AddSql prepends, so the shortcuts track the newest Sql at index 0.
 */
using Cloud.SalonFactory.Common.Data;
using System;
using System.Xml.Serialization;

namespace Cloud.SalonFactory.Common.Net.Data {
    /// <summary>
    /// XML依頼クラス
    /// </summary>
    public sealed class XmlRequest : AbstractXmlDataBase, IRequest {
        private string type;
        private int offset;
        private int count;
        private int no;
        private Sql[] sqls;

        /// <summary>
        /// XML依頼を生成する
        /// </summary>
        /// <param name="bytes">XMLデータ</param>
        public static XmlRequest Create(byte[] bytes) {
            // A fresh instance is handed to the base helper. A null result or a result of another
            // type returns null from this method.
            object obj = _Create(bytes, new XmlRequest());
            if (obj == null) {
                return null;
            }
            return obj as XmlRequest;
        }

        /// <summary>
        /// 依頼再設定時のコンストラクタ
        /// </summary>
        public XmlRequest(Request.RequestType requestType, int capacity) {
            // STOREDPROCEDURE and DbProcedure share "P"; any other unlisted RequestType throws
            // before the fields are set.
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
            // One Sql is created up front so the sqls[0] shortcuts work right after construction.
            sqls = new Sql[] { new Sql(capacity) };
        }
        /// <summary>
        /// 依頼再設定時のコンストラクタ
        /// </summary>
        public XmlRequest(Request.RequestType requestType) : this(requestType, 0) {
        }
        /// <summary>
        /// 新SQL依頼のコンストラクタ
        /// </summary>
        /// <param name="capacity">初期メモリ容量</param>
        public XmlRequest(int capacity)
            : this(Request.RequestType.SELECT, capacity) {
        }
        /// <summary>
        /// 新SQL依頼のコンストラクタ
        /// </summary>
        public XmlRequest()
            : this(Request.RequestType.SELECT, 0) {
        }
        /// <summary>
        /// 依頼区分を設定または取得する
        /// </summary>
        [XmlAttribute]
        public string Type {
            get { return type; }
            set { type = value; }
        }
        /// <summary>
        /// レコードの開始位置を設定または取得する
        /// </summary>
        [XmlAttribute]
        public int Offset {
            get { return offset; }
            set {
                // XmlSerializer fills attributes through this setter, so incoming Offset values
                // below 1 are also stored as 0. For example, Offset="-3" deserializes to 0.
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
        [XmlAttribute]
        public int Count {
            get { return count; }
            set {
                // Values below 1, whether set in code or read from XML, are stored as 0.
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
        [XmlAttribute]
        public int No {
            get { return no; }
            set { no = value; }
        }
        /// <summary>
        /// SQL配列を設定または取得する
        /// </summary>
        [XmlElement("Sql")]
        public Sql[] Sqls {
            // With XmlElement and no XmlArray, the entries are written as sibling Sql elements
            // with no wrapper element, in array order. The first element therefore becomes sqls[0]
            // again on reading.
            get { return sqls; }
            set { sqls = value; }
        }
        /// <summary>
        /// SQL文のIDを設定または取得する
        /// </summary>
        [XmlIgnore]
        public string SqlID {
            // Reads and writes only the first Sql. It throws if Sqls has been set to null or to an
            // empty array.
            get { return sqls[0].SqlID; }
            set { sqls[0].SqlID = value; }
        }
        /// <summary>
        /// 処理結果を設定または取得する
        /// </summary>
        [XmlIgnore]
        public int Result {
            get { return sqls[0].Result; }
            set { sqls[0].Result = value; }
        }
        /// <summary>
        /// SQLパラメータを設定または取得する
        /// </summary>
        [XmlIgnore]
        public VirtualDataParameterCollection ParameterCollection {
            get { return sqls[0].ParameterCollection; }
            set { sqls[0].ParameterCollection = value; }
        }
        /// <summary>
        /// SQLを加える
        /// </summary>
        /// <param name="capacity">初期メモリ容量</param>
        public void AddSql(int capacity) {
            // Existing entries move up one index and the new Sql takes index 0. For example, [A]
            // becomes [new, A], and the shortcuts then address the new entry.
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
        /// <summary>
        /// XMLシリアライザの設定
        /// </summary>
        public override XmlSerializer XmlSerializer {
            get {
                // VirtualDataParameter is listed as an extra type so the serializer can handle the
                // parameters nested in each Sql. One serializer is built once and shared.
                return xmlSerializer.Value;
            }
        }
        /// <summary>
        /// XmlSerializer constructors that take extra types do not reuse generated serializer code
        /// on their own, so the instance is kept in a static field. Lazy's default mode also lets
        /// only one thread run the factory.
        /// </summary>
        private static readonly Lazy<XmlSerializer> xmlSerializer = new Lazy<XmlSerializer>(
            () => new XmlSerializer(typeof(XmlRequest), new System.Type[] { typeof(VirtualDataParameter) }));
    }
}
