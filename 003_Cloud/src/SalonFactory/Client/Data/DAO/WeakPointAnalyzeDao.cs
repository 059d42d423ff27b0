/*
 * Fetches weak-point analysis rows through a stored procedure and groups them by condition.
 * GetWeakPointAnalyzeList packs the conditions into one parameter string and runs the procedure.
 * It then files each returned result set under the condition key at the matching position,
 * counting from startNumber. GetWeakPointAnalyze maps one row to a WeakPointAnalyze. Instances are
 * obtained through Create.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;

using Cloud.SalonFactory.Client.Data;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Data;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DAO
{
    /// <summary>
    /// 弱点分析用DAOクラスです。
    /// </summary>
    public sealed class WeakPointAnalyzeDao : AbstractDaoBase
    {
        private static readonly log4net.ILog logger
            = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        // 隠蔽
        private WeakPointAnalyzeDao()
        {
        }

        // IDAOインターフェイスを実装
        public static WeakPointAnalyzeDao Create()
        {
            return new WeakPointAnalyzeDao();
        }

        // 弱点分析リスト取得
        public HashtableList GetWeakPointAnalyzeList(HashtableList conditionsList, int startNumber)
        {
            HashtableList result = new HashtableList();

            // IDAOインターフェイス用メンバを初期化
            base.InitializeParameter();

            StringBuilder sb = new StringBuilder();

            // 条件リスト
            foreach (System.Collections.DictionaryEntry item in conditionsList.Items)
            {
                // Each entry becomes key_value followed by a comma, so conditions A=1 and B=2 give
                // A_1,B_2 once the last comma is removed below.
                sb.Append(item.Key + "_" + item.Value + ",");
            }

            // When the condition list is empty, nothing is removed and an empty string is sent.
            if (sb.Length >= 1)
                sb = sb.Remove(sb.Length - 1, 1);

            base.AddParameter("?Conditions", sb.ToString());
            base.AddParameter("?StartNumber", startNumber.ToString());

            IList<VirtualDataReader> readers = base.GetReaders((int)AbstractDaoBase.ProcedureID.WeakPointAnalyzeGetWeakPointAnalyzeList);

            // A null reader list is passed on as null rather than as an empty result.
            if (readers == null)
                return null;

            System.Collections.IList keys = conditionsList.Keys;

            // startNumber is 1-based. With startNumber 3, the first result set goes under keys[2]
            // and the next under keys[3], so the procedure must return no more result sets than
            // there are keys from that position.
            int i = startNumber - 1;

            foreach (VirtualDataReader reader in readers)
            {
                IList<WeakPointAnalyze> weakPointAnalyzeList = new List<WeakPointAnalyze>();

                while (reader.Read())
                {
                    WeakPointAnalyze dto = GetWeakPointAnalyze(reader);

                    weakPointAnalyzeList.Add(dto);
                }

                // Each reader is closed once its rows are read, before the next result set is
                // handled.
                reader.Close();

                result.Add(keys[i], weakPointAnalyzeList);

                i++;
            }

            return result;
        }

        private WeakPointAnalyze GetWeakPointAnalyze(IDataReader reader)
        {
            WeakPointAnalyze weakPointAnalyze = new WeakPointAnalyze();
            weakPointAnalyze.ItemText = GetString(reader, "ItemText");
            weakPointAnalyze.TotalCount = Convert.ToInt32(GetString(reader, "TotalCount"));
			weakPointAnalyze.PastTotalCount = Convert.ToInt32(GetString(reader, "PastTotalCount"));
			weakPointAnalyze.TotalPrice = Convert.ToDouble(GetString(reader, "TotalPrice"));
			weakPointAnalyze.PastTotalPrice = Convert.ToDouble(GetString(reader, "PastTotalPrice"));
			
            return weakPointAnalyze;
        }
    }
}
