/*
 * Runs one parameterized cross-tabulation query and turns each returned row into a CrossAnalyze
 * DTO. Callers get an instance from Create and then call GetCrossAnalyzeList. That method stores
 * the receive-field list in a field and builds the query parameters from the field list,
 * conditions, row and column kinds and display keys. It then reads rows through GetReader. The
 * private GetContains helpers check that stored list for each column, so they rely on
 * GetCrossAnalyzeList having set it first.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;

using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Data.DTO;
using log4net;
using System.Reflection;
using System;

namespace Cloud.SalonFactory.Client.Data.DAO
{
    /// <summary>
    /// クロス集計処理用のデータアクセスクラスです。
    /// </summary>
	public sealed class CrossAnalyzeDao : AbstractDaoBase
	{
        #region メンバー属性

        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Replaced by each GetCrossAnalyzeList call and read by the GetContains helpers while rows
        /// are mapped; when it is null the helpers read every column.
        /// </summary>
        private IList<string> receiveFieldList;

		#endregion

		#region コンストラクタ

		/// <summary>
		/// Private so that instances are made only through Create.
		/// </summary>
		private CrossAnalyzeDao()
		{

		}

		#endregion
		
		#region 静的メソッド

		/// <summary>
		/// インスタンスを生成します。
		/// </summary>
		/// <returns>クロス集計処理用のデータアクセスクラス</returns>
		public static CrossAnalyzeDao Create()
		{
			return new CrossAnalyzeDao();
		}

		#endregion

		#region パブリックメソッド

        /// <summary>
        /// クロス集計データリストを返します。
        /// </summary>
        /// <param name="sqlFieldList">対象フィールドリスト</param>
        /// <param name="conditionsList">条件情報リスト</param>
        /// <param name="rowItem">行項目</param>
        /// <param name="columnItem">列項目</param>
        /// <param name="pastShowList">表示経過リスト</param>
        /// <param name="receiveFieldList">受信フィールドリスト</param>
        /// <returns>クロス集計データリスト</returns>
        public IList<CrossAnalyze> GetCrossAnalyzeList(IList<string> sqlFieldList, HashtableList conditionsList,
                                                       CrossAnalyzeKind rowItem, CrossAnalyzeKind columnItem,
                                                       HashtableList pastShowList, IList<string> receiveFieldList)
        {
            // The caller's own list is stored and extended, so it must be writable, and afterwards
            // it also holds the two names added below, which makes these two columns always read.
            this.receiveFieldList = receiveFieldList;
            this.receiveFieldList.Add("GroupText");
            this.receiveFieldList.Add("PastShowLevel");

            IList<CrossAnalyze> crossAnalyzeList = new List<CrossAnalyze>();
            
            this.InitializeParameter();
            StringBuilder fieldStr = new StringBuilder();
            // Joins the SQL fields with commas and trims the last one, e.g. A and B give "A,B,"
            // and then "A,B"; an empty list gives an empty string.
            foreach (string field in sqlFieldList)
            {
                fieldStr.Append(field + ",");
            }
            if (fieldStr.Length >= 1)
            {
                fieldStr = fieldStr.Remove(fieldStr.Length - 1, 1);
            }

            this.AddParameter("?Fields", fieldStr.ToString());

            //条件
            if (conditionsList.ContainsKey("SLIP"))
            {
                // A SLIP condition is passed as its text; without one the parameter falls back to
                // "Slip".
                this.AddParameter("SLIP", conditionsList["SLIP"].ToString());
            }
            else
            {
                this.AddParameter("SLIP", "Slip");
            }

            if (conditionsList.ContainsKey("TERM"))
            {
                // The TERM entry must itself be a HashtableList, otherwise the as cast gives null
                // and the next line throws a NullReferenceException.
                HashtableList termList = conditionsList["TERM"] as HashtableList;

                this.AddParameter("TERM_DATE1", termList["TERM_DATE1"].ToString());
                this.AddParameter("TERM_DATE2", termList["TERM_DATE2"].ToString());
                this.AddParameter("TERM_RANGE", termList["TERM_RANGE"].ToString());
            }
            else
            {
                // Without a TERM condition the three term parameters are still added, as empty
                // strings, so the same parameter names are present either way.
                this.AddParameter("TERM_DATE1", "");
                this.AddParameter("TERM_DATE2", "");
                this.AddParameter("TERM_RANGE", "");
            }

            //行
            this.AddParameter("?RowItem", rowItem.Kind);

            //列
            this.AddParameter("?ColumnItem", columnItem.Kind);

            //表示経過
            StringBuilder pastShowStr = new StringBuilder();
            // Only the keys of the display list are sent, comma-joined like the field list; its
            // values are ignored and key order follows the collection's enumeration.
            foreach (string key in pastShowList.Keys)
            {
                pastShowStr.Append(key + ",");
            }

            if (pastShowStr.Length >= 1)
            {
                pastShowStr = pastShowStr.Remove(pastShowStr.Length - 1, 1);
            }

            this.AddParameter("?PastShows", pastShowStr.ToString());

            IDataReader reader;

            // When GetReader returns null the method returns null rather than an empty list, so
            // callers must handle both.
            if ((reader = this.GetReader(35)) == null)
            {
                return null;
            }

            while (reader.Read())
            {
                // One DTO per row, in reader order.
                crossAnalyzeList.Add(GetCrossAnalyze(reader));
            }
            reader.Close();

            return crossAnalyzeList;
        }
        #endregion

        #region プライベートメソッド

        /// <summary>
        /// クロス集計DTOを返します。
        /// </summary>
        /// <param name="reader">データリーダー</param>
        /// <returns>クロス集計DTO</returns>
        private CrossAnalyze GetCrossAnalyze(IDataReader reader)
        {
            CrossAnalyze crossAnalyze = new CrossAnalyze();

            crossAnalyze.GroupText = GetContainsString(reader, "GroupText");
            crossAnalyze.PastShowLevel = GetContainsInt(reader, "PastShowLevel");

            crossAnalyze.Instate = GetContainsInt(reader, "Instate");
            crossAnalyze.OnceInstate = GetContainsInt(reader, "OnceInstate");
            crossAnalyze.NewMemberInstate = GetContainsInt(reader, "NewMemberInstate");
            crossAnalyze.AgainMemberInstate = GetContainsInt(reader, "AgainMemberInstate");
            crossAnalyze.FixInstate = GetContainsInt(reader, "FixInstate");
            crossAnalyze.NewFreeInstate = GetContainsInt(reader, "NewFreeInstate");
            crossAnalyze.FreeInstate = GetContainsInt(reader, "FreeInstate");
            crossAnalyze.TotalPrice = GetContainsLong(reader, "TotalPrice");
            crossAnalyze.Reserve = GetContainsInt(reader, "Reserve");
            crossAnalyze.Cancel = GetContainsInt(reader, "Cancel");

            return crossAnalyze;
        }

        /// <summary>
        /// Returns the column text when the stored list is null or names the key, otherwise an
        /// empty string without touching the reader; e.g. with only GroupText and PastShowLevel
        /// listed, Instate and TotalPrice come back as 0.
        /// </summary>
        private string GetContainsString(IDataReader reader, string key)
        {
            if (this.receiveFieldList == null || this.receiveFieldList.Contains(key))
            {
                return GetString(reader, key);
            }

            return "";
        }

        private int GetContainsInt(IDataReader reader, string key)
        {
            if (this.receiveFieldList == null || this.receiveFieldList.Contains(key))
            {
                // Convert.ToInt32 turns a null string into 0 but throws FormatException for
                // non-integer text and OverflowException beyond the Int32 range.
                return Convert.ToInt32(GetString(reader, key));
            }

            return 0;
        }

        private long GetContainsLong(IDataReader reader, string key)
        {
            if (this.receiveFieldList == null || this.receiveFieldList.Contains(key))
            {
                // Same rule as GetContainsInt with the Int64 range; TotalPrice is the only column
                // read this way.
                return Convert.ToInt64(GetString(reader, key));
            }

            return 0;
        }

		#endregion
	}
}
