/*
 * Copies every row of a result into memory as strings, so the data can be read again after the
 * source is gone. It can also rebuild that data from a list of string arrays or from the XML that
 * ToXml writes. Each constructor fills the column names and two row lists, one indexed by ordinal
 * and one keyed by column name. Rows are appended to both lists in step, so the same index names
 * the same row in each. Read moves a shared row pointer forward from -1, and GetValue, GetString
 * and both indexers read the row at that pointer, so a Read must succeed before any value is read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Reflection;
using System.Security;
using log4net;
using System.Xml;
using Cloud.SalonFactory.Common.Util;

namespace Cloud.SalonFactory.Common.Data
{
    /// <summary>
    /// IDataReader からデータを取得しキャッシュし再利用可能にする疑似DataReader
    /// </summary>
    public sealed class VirtualDataReader : DbDataReader
    {
        /// <summary>
        /// ロガー
        /// </summary>
        private static readonly log4net.ILog logger =
                log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Set only by Close and reported by IsClosed; Read and the getters do not check it, so the
        /// cached rows stay readable after Close.
        /// </summary>
        private bool isClosed = false;
        /// <summary>
        /// Stays 0 when no header is loaded (null source, no rows or unparsable XML), so FieldCount
        /// reports 0 for such a reader.
        /// </summary>
        private int fieldCount = 0;
        /// <summary>
        /// Starts as an empty array, so ToXml writes an empty column list for a reader that never
        /// loaded a header.
        /// </summary>
        private string[] fields = new String[0];
        /// <summary>
        /// Each row is an array of string values indexed by column ordinal, and this list runs
        /// parallel to datatableList.
        /// </summary>
        private IList<string[]> datasList = new List<string[]>();
        /// <summary>
        /// Holds the same rows keyed by column name and is filled at the same time as datasList, so
        /// index i in both lists is the same row; the name indexer reads from here.
        /// </summary>
        private IList<IDictionary<string,string>> datatableList 
            = new List<IDictionary<string,string>>();
        /// <summary>
        /// Index of the current row: -1 before the first Read, then 0 up to Count - 1; it never
        /// moves back, so the reader cannot be rewound.
        /// </summary>
        private int pointer = -1;

        /// <summary>
        /// Throws ArgumentOutOfRangeException while pointer is -1, that is before the first
        /// successful Read or on a reader with no rows.
        /// </summary>
        private string[] CurrentDataList
        {
            get { return datasList[pointer]; }
        }

        /// <summary>
        /// Follows the same pointer rule as CurrentDataList but returns the name-keyed view of the
        /// current row.
        /// </summary>
        private IDictionary<string,string> CurrentDataTable
        {
            get { return datatableList[pointer]; }
        }

        /// <summary>
        /// Reads the source until its Read returns false but does not close it, so closing it stays
        /// with the caller.
        /// </summary>
        public VirtualDataReader(
            IDataReader reader,
            System.Text.Encoding inEncoding,      // SQLServerからの取り出し時のバイナリ文字エンコード
            System.Text.Encoding outEncoding)    // .NETの文字エンコード
        {
            // A null reader or one with no rows leaves this reader empty, with no columns, no rows
            // and pointer -1.
            if (reader == null)
                return;
                        
            // 未読レコードが存在しなければ終了
            if (!reader.Read())
                return;

            fieldCount = reader.FieldCount;
            fields = new String[fieldCount];

            for (int i = 0; i < fieldCount; i++)
                fields[i] = reader.GetName(i);

            String[] strings = null;
            IDictionary<string,string> dictionary = null;
            object obj = null;
            // This is a do-while because the emptiness check above has already advanced to the
            // first row; a plain while loop would skip that row.
            do
            {
                // Each row gets a fresh array and dictionary, since both are kept by reference in
                // the row lists.
                strings = new string[fieldCount];
                dictionary = new Dictionary<string,string>(fieldCount);

                for (int i = 0; i < fieldCount; i++)
                {
                    try
                    {
                        obj = reader.GetValue(i);
                        // Database nulls become empty strings, so a null and an empty text value
                        // read back the same.
                        if (DBNull.Value == obj)
                        {
                            strings[i] = "";
                        }
                        else if (obj is byte[])
                        {
                            // 文字検索対応
                            byte[] b1 = obj as byte[];
                            // Binary values are taken as text bytes in inEncoding, re-encoded into
                            // outEncoding and decoded with outEncoding, so the cached value is a
                            // string rather than a byte array.
                            byte[] b2 = System.Text.Encoding.Convert(inEncoding, outEncoding, b1);
                            strings[i] = outEncoding.GetString(b2);

                            logger.Info("変換前：" + StringUtil.DumpByteArray(b1));
                            logger.Info("変換後：" + StringUtil.DumpByteArray(b2) + " = " + strings[i]);
                        }
                        else
                        {
                            // Every other type is stored through its ToString, so numbers and
                            // dates are kept in the current culture's text form.
                            strings[i] = obj.ToString();
                        }
                    }
                    catch (Exception e)
                    {
                        // A column that fails to read or convert is logged at Debug level and
                        // cached as an empty string, so one bad value does not stop the copy.
                        logger.Debug(e);
                        strings[i] = "";
                    }
                    // This line sits outside the try, so a duplicate column name, such as two
                    // columns both called ID, makes Add throw ArgumentException and the
                    // constructor fails.
                    dictionary.Add(fields[i], strings[i]);
                }
                datasList.Add(strings);
                datatableList.Add(dictionary);

            } while (reader.Read());
        }

        /// <summary>
        /// Treats stringsList[0] as the header row of column names and every later array as one
        /// data row; a list holding only the header gives columns but no rows.
        /// </summary>
        public VirtualDataReader(IList<String[]> stringsList)
        {
            if (stringsList == null)
                return;

            if (stringsList.Count == 0)
                return;
            
            fieldCount = stringsList[0].Length;
            // The header array itself becomes fields, and each row array is stored as given, so
            // later changes to those arrays show through this reader.
            fields = stringsList[0];

            IDictionary<string,string> dictionary;
            String[] strings;

            for (int i = 1; i < stringsList.Count; i++)
            {
                dictionary = new Dictionary<string,string>(fieldCount);
                strings = stringsList[i];

                // Every row needs at least as many entries as the header, or the index throws
                // IndexOutOfRangeException; extra entries stay in the array for GetValue but get
                // no name. Example: [["ID","NAME"],["1","A"]] gives FieldCount 2 and Count 1, and
                // after Read this["NAME"] is "A".
                for (int j = 0; j < fieldCount; j++)
                    dictionary.Add(fields[j], strings[j]);

                datasList.Add(strings);
                datatableList.Add(dictionary);
            }
        }

        /// <summary>
        /// Rebuilds a reader from the form ToXml writes: a Cli element whose Cl children carry
        /// column names in Na, then Rec elements whose Cl children carry values in Va and column
        /// numbers in No.
        /// </summary>
        public VirtualDataReader(string xml)
        {
            XmlDocument doc = new XmlDocument();
            // A null resolver keeps LoadXml from fetching any external resource that the document
            // refers to.
            doc.XmlResolver = null;
            try
            {
                doc.LoadXml(xml);
            } 
            catch (Exception ex)
            {
                // Malformed XML is logged and leaves an empty reader instead of throwing.
                logger.Error("VirtualDataReader", ex);
                return;
            }

            XmlNodeList nodes = doc.GetElementsByTagName("Cli");
            // Only the Cl elements under the first Cli count as columns; without a Cli element,
            // nodes[0] is null and this line throws NullReferenceException.
            XmlNodeList nodes2 = (nodes[0] as XmlElement).GetElementsByTagName("Cl");

            fieldCount = nodes2.Count;
            fields = new string[fieldCount];

            for (int i = 0; i < fieldCount; i++)
            {
                fields[i] = (nodes2[i] as XmlElement).GetAttribute("Na");
            }

            XmlNodeList nodes3 = doc.GetElementsByTagName("Rec");
            int max = nodes3.Count;
            // The row lists are replaced with new lists presized to the number of Rec elements.
            datasList = new List<string[]>(max);
            datatableList 
                = new List<IDictionary<string,string>>(max);

            string[] array = null;
            IDictionary<string,string> dict = null;
            XmlElement elem1 = null;
            XmlElement elem2 = null;
            
            for (int i = 0; i < max; i++)
            {
                elem1 = nodes3[i] as XmlElement;
                dict = new Dictionary<string,string>(fieldCount);
                array = new string[fieldCount];

                // Reuses nodes2 for this record's Cl elements in document order; when a record has
                // fewer Cl elements than there are columns, nodes2[j] is null and the GetAttribute
                // call throws.
                nodes2 = elem1.GetElementsByTagName("Cl");
                for (int j = 0; j < fieldCount; j++)
                {
                    elem2 = nodes2[j] as XmlElement;
                    array[j] = elem2.GetAttribute("Va");

                    // The array position follows document order while the dictionary key follows
                    // the No attribute, so the two views agree only when No matches position, as
                    // it does in ToXml output. Example: Cl No='0' Va='1' then Cl No='1' Va='A'
                    // with columns ID and NAME give ["1","A"] and ID→1, NAME→A. A non-numeric No
                    // throws FormatException and a repeated No throws ArgumentException.
                    dict.Add(
                        fields[int.Parse(elem2.GetAttribute("No"))],
                        array[j]);
                }
                datasList.Add(array);
                datatableList.Add(dict);
            }
        }

        /// <summary>
        /// Writes the header and every cached row, ignoring pointer, as XML that the string
        /// constructor reads back. Example: one column ID and one row 1 give
        /// &lt;Data&gt;&lt;Cli&gt;&lt;Cl No='0' Na='ID' /&gt;&lt;/Cli&gt;&lt;Rec No='0'&gt;&lt;Cl
        /// No='0' Va='1' /&gt;&lt;/Rec&gt;&lt;/Data&gt;.
        /// </summary>
        public string ToXml()
        {
            try
            {
                StringBuilder result = new StringBuilder();

                result.Append("<Data>");
                result.Append("<Cli>");
                int n = 0;
                for (int i = 0; i < fields.Length; i++)
                {
                    result.Append("<Cl No='");
                    result.Append(n++);
                    result.Append("' Na='");
                    // Escape replaces characters such as <, & and ' with entities, so a name or
                    // value cannot end the single-quoted attribute early.
                    result.Append(SecurityElement.Escape(fields[i]));
                    result.Append("' />");
                }
                result.Append("</Cli>");

                int n1 = 0;
                foreach (string[] strings in datasList)
                {
                    result.Append("<Rec No='");
                    result.Append(n1++);
                    result.Append("'>");
                    // Column numbering restarts at 0 for each record, matching the No values that
                    // the string constructor uses as keys.
                    n = 0;
                    for (int i = 0; i < strings.Length; i++)
                    {
                        result.Append("<Cl No='");
                        result.Append(n++);
                        result.Append("' Va='");
                        result.Append(SecurityElement.Escape(strings[i]));
                        result.Append("' />");
                    }
                    result.Append("</Rec>");
                }
                result.Append("</Data>");

                return result.ToString();
            }
            catch (Exception e)
            {
                // Any failure while building the string is logged and yields an empty string
                // rather than partial XML.
                logger.Error("ToXml", e);
                return "";
            }
        }

        /// <summary>
        /// Number of cached data rows, not counting a header.
        /// </summary>
        public int Count
        {
            get { return datasList.Count; }
        }

        /// <summary>
        /// Current row index, which stays -1 until the first successful Read.
        /// </summary>
        public int Pointer
        {
            get { return pointer; }
        }

        #region DataReader

        /// <summary>
        /// すべてのデータをクローズする。
        /// </summary>
        public override void Close()
        {
            isClosed = true;
        }

        /// <summary>
        /// 現在のレコードのカラム数を取得する。
        /// </summary>
        public override int FieldCount
        {
            get { return fieldCount; }
        }


        /// <summary>
        /// 次のレコードに読み込む。
        /// </summary>
        /// <returns>処理結果（true:成功、false:失敗）</returns>
        public override bool Read()
        {
            // Moves forward only while a next row exists, and once it returns false the pointer
            // stays on the last row. Example: with 2 rows, calls return true (pointer 0), true
            // (pointer 1), then false with the pointer still at 1.
            if (datasList.Count > pointer + 1)
            {
                pointer++;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 指定したカラム番号の値を取得する。
        /// </summary>
        /// <param name="i">カラム番号（基準：０）</param>
        /// <returns>指定したカラムの値</returns>
        public override object GetValue(int i)
        {
            // Returns the cached string, never a typed value; an ordinal past the row's length
            // throws IndexOutOfRangeException.
            return CurrentDataList[i];
        }

        /// <summary>
        /// 指定したカラム番号の値を文字列で取得する。
        /// </summary>
        /// <param name="i">カラム番号（基準：０）</param>
        /// <returns>指定したカラムの値</returns>
        public override string GetString(int i)
        {
            return GetValue(i).ToString();
        }

        /// <summary>
        /// 指定したカラム名の値を文字列で取得する。
        /// </summary>
        /// <param name="name">カラム名</param>
        /// <returns>指定したカラムの値</returns>
        public string GetString(string name)
        {
            // Goes through the name indexer, so it follows the same lookup rules.
            return this[name].ToString();
        }

        /// <summary>
        /// クローズ済みかを確認する。
        /// </summary>
        /// <returns>クローズ済みならtrue</returns>
        public override bool IsClosed
        {
            get { return isClosed; }
        }


        /// <summary>
        /// 指定した列の値がnullかどうか確認する。
        /// </summary>
        /// <param name="i">列番号</param>
        /// <returns>値がnullならtrue</returns>
        public override bool IsDBNull(int i)
        {
            // Every cached value is a string and nulls were stored as empty strings at load time,
            // so this compares a string with DBNull.Value.
            return (DBNull.Value == GetValue(i));
        }

        /// <summary>
        /// カラム名で項目を取得する。
        /// </summary>
        /// <param name="name">カラム名</param>
        /// <returns>カラムの値</returns>
        public override object this[string name]
        {
            // Looks up the exact, case-sensitive name in the current row's dictionary; an unknown
            // name throws KeyNotFoundException.
            get { return CurrentDataTable[name]; }
        }

        /// <summary>
        /// カラム番号で項目を取得する。
        /// </summary>
        /// <param name="i">カラム番号</param>
        /// <returns>カラムの値</returns>
        public override object this[int i]
        {
            get { return GetValue(i); }
        }


        /// <summary>
        /// テーブルごとのネスティングの深さを取得する。
        /// </summary>
        public override int Depth
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        /// <summary>
        /// 指定した列をブール値として取得する。
        /// </summary>
        /// <param name="ordinal">列番号</param>
        /// <returns>指定した列</returns>
        public override bool GetBoolean(int ordinal)
        {
            throw new Exception("The method or operation is not implemented."); 
        }

        /// <summary>
        /// 指定した列を８ビットの符号なし整数値として取得する。
        /// </summary>
        /// <param name="ordinal">列番号</param>
        /// <returns>指定した列</returns>
        public override byte GetByte(int ordinal)
        {
            throw new Exception("The method or operation is not implemented."); 
        }

        /// <summary>
        /// 指定した列から指定した大きさのバイト ストリームを取得する。
        /// </summary>
        /// <param name="ordinal">取得する列</param>
        /// <param name="dataOffset">列データの読み取りを開始する位置</param>
        /// <param name="buffer">データを格納するバッファ</param>
        /// <param name="bufferOffset">バッファ内のデータ格納を開始する位置</param>
        /// <param name="length">読み取るバイトの数</param>
        /// <returns>読み取ったバイトの数</returns>
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, 
            int bufferOffset, int length)
        {
            throw new Exception("The method or operation is not implemented."); 
        }

        /// <summary>
        /// 指定した列の１文字を取得する。
        /// </summary>
        /// <param name="ordinal">列番号</param>
        /// <returns>指定した列の１文字</returns>
        public override char GetChar(int ordinal)
        {
            throw new Exception("The method or operation is not implemented."); 
        }

        /// <summary>
        /// 指定した列から指定した大きさの文字ストリームを取得する。
        /// </summary>
        /// <param name="ordinal">取得する列</param>
        /// <param name="dataOffset">列データの読み取りを開始する位置</param>
        /// <param name="buffer">データを格納するバッファ</param>
        /// <param name="bufferOffset">バッファ内のデータ格納を開始する位置</param>
        /// <param name="length">読み込む文字数</param>
        /// <returns>読み取った文字数</returns>
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, 
            int bufferOffset, int length)
        {
            throw new Exception("The method or operation is not implemented."); 
        }

        /// <summary>
        /// 指定した列のデータ型を取得する。
        /// </summary>
        /// <param name="ordinal">列番号</param>
        /// <returns>指定した列のデータ型</returns>
        public override string GetDataTypeName(int ordinal)
        {
            throw new Exception("The method or operation is not implemented."); 
        }

        /// <summary>
        /// 指定した列をDateTimeオブジェクトとして取得する。
        /// </summary>
        /// <param name="ordinal">列番号</param>
        /// <returns>指定した列</returns>
        public override DateTime GetDateTime(int ordinal)
        {
            throw new Exception("The method or operation is not implemented."); 
        }

        /// <summary>
        /// 指定した列を小数値として取得する。
        /// </summary>
        /// <param name="ordinal">列番号</param>
        /// <returns>指定した列</returns>
        public override decimal GetDecimal(int ordinal)
        {
            throw new Exception("The method or operation is not implemented."); 
        }

        /// <summary>
        /// 指定した列を倍精度浮動小数点数値として取得する。
        /// </summary>
        /// <param name="ordinal">列番号</param>
        /// <returns>指定した列</returns>
        public override double GetDouble(int ordinal)
        {
            throw new Exception("The method or operation is not implemented."); 
        }

        /// <summary>
        /// このSqlDataReaderオブジェクトを反復処理するIEnumeratorオブジェクトを取得する。
        /// </summary>
        /// <returns>反復処理用の１レコード</returns>
        public override IEnumerator GetEnumerator()
        {
            throw new Exception("The method or operation is not implemented."); 
        }

        /// <summary>
        /// 指定した列のデータ型を表すインスタンスを取得する。
        /// </summary>
        /// <param name="ordinal">列番号</param>
        /// <returns>指定した列のデータ型</returns>
        public override Type GetFieldType(int ordinal)
        {
            throw new Exception("The method or operation is not implemented."); 
        }

        /// <summary>
        /// 指定した列を単精度浮動小数点数値として取得する。
        /// </summary>
        /// <param name="ordinal">列番号</param>
        /// <returns>指定した列</returns>
        public override float GetFloat(int ordinal)
        {
            throw new Exception("The method or operation is not implemented."); 
        }

        /// <summary>
        /// 指定した列をGUID値として取得する。
        /// </summary>
        /// <param name="ordinal">列番号</param>
        /// <returns>指定した列</returns>
        public override Guid GetGuid(int ordinal)
        {
            throw new Exception("The method or operation is not implemented."); 
        }

        /// <summary>
        /// 指定した列を16 ビット符号付き整数値として取得する。
        /// </summary>
        /// <param name="ordinal">列番号</param>
        /// <returns>指定した列</returns>
        public override Int16 GetInt16(int ordinal)
        {
            throw new Exception("The method or operation is not implemented."); 
        }

        /// <summary>
        /// 指定した列を32 ビット符号付き整数値として取得する。
        /// </summary>
        /// <param name="ordinal">列番号</param>
        /// <returns>指定した列</returns>
        public override Int32 GetInt32(int ordinal)
        {
            throw new Exception("The method or operation is not implemented."); 
        }

        /// <summary>
        /// 指定した列を64 ビット符号付き整数値として取得する。
        /// </summary>
        /// <param name="ordinal">列番号</param>
        /// <returns>指定した列</returns>
        public override Int64 GetInt64(int ordinal)
        {
            throw new Exception("The method or operation is not implemented."); 
        }

        /// <summary>
        /// 指定した列の名前を取得する。
        /// </summary>
        /// <param name="ordinal">列番号</param>
        /// <returns>指定した列の名前</returns>
        public override String GetName(int ordinal)
        {
            throw new Exception("The method or operation is not implemented."); 
        }

        /// <summary>
        /// 指定した列名に対応する列番号を（整数値として）取得する。
        /// </summary>
        /// <param name="name">列名</param>
        /// <returns>指定した列番号</returns>
        public override int GetOrdinal(string name)
        {
            throw new Exception("The method or operation is not implemented."); 
        }

        /// <summary>
        /// 現在のレコードの列についての情報を表すテーブルを返す。
        /// </summary>
        /// <returns>列情報テーブル</returns>
        public override DataTable GetSchemaTable()
        {
            throw new Exception("The method or operation is not implemented."); 
        }

        /// <summary>
        /// 現在の行のカラムセットをオブジェクトの配列として返す
        /// </summary>
        /// <param name="values">カラムセットを受け取る配列</param>
        /// <returns>カラムの数</returns>
        public override int GetValues(object[] values)
        {
            throw new Exception("The method or operation is not implemented."); 
        }

        /// <summary>
        /// レコードが存在するか確認する
        /// </summary>
        /// <returns>レコードが存在すればtrue</returns>
        public override bool HasRows
        {
            get { throw new Exception("The method or operation is not implemented.");  }
        }

        /// <summary>
        /// クエリでバッチ処理を使用した場合の次の結果に進む。
        /// 複数の結果をもつクエリのみを使用するので無視して良い
        /// </summary>
        /// <returns></returns>
        public override bool NextResult()
        {
            throw new Exception("The method or operation is not implemented."); 
        }

        /// <summary>
        /// 変更、または挿入された行の数を取得する。
        /// </summary>
        public override int RecordsAffected
        {
            get { throw new Exception("The method or operation is not implemented.");  }
        }
        #endregion
    }
}
