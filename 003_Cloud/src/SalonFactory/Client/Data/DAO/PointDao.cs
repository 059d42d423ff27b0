/*
 * Reads and writes customer point records and returns point totals, each method binding its
 * parameters afresh and running one named query. GetList turns each row into a Point through
 * GetDto. Both Insert overloads bind the same seven values: the single one executes at once, and
 * the list one queues each row and runs them together through TransactionExecute. The total and
 * sequence methods read only the first result row and use -1 or null to signal that no reader was
 * obtained.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;
using static Cloud.SalonFactory.Client.Sys.ResourceManager;

namespace Cloud.SalonFactory.Client.Data.DAO
{
    // *************************************************************
    /// <summary>
    /// ポイントデータ DAO
    /// </summary>
    // *************************************************************
    public sealed class PointDao : AbstractDaoBase
    {
        // *************************************************************
        private PointDao()
        {
        }

        // *************************************************************
        public static PointDao Create()
        {
            // Each call builds a separate instance, so parameter state is not shared between
            // callers.
            return new PointDao();
        }

        // *************************************************************
        /// <summary>
        /// お客様IDよりポイントリストを取得する。
        /// </summary>
        /// <param name="customerCode">対象お客様ID。</param>
        /// <returns>ポイントデータリスト</returns>
        // *************************************************************
        public IList<Point> GetList(string customerCode)
        {
            IList<Point> list = new List<Point>();

            InitializeParameter();
            AddParameter("?CustomerCode", customerCode);

            IDataReader reader = GetReader("PNTS035001");
            if (reader == null)
            {
                // Null means no reader was obtained; a customer with no rows gets an empty list
                // instead.
                return null;
            }
            for (; reader.Read(); )
            {
                list.Add(GetDto(reader));
            }
            reader.Close();

            return list;
        }

        // *************************************************************
        public Point GetDto(IDataReader reader)
        {
            Point data = new Point();

            // The columns must hold text that DateTime.Parse and int.Parse accept, otherwise a
            // FormatException propagates; PointKind is set on the Point's existing kind object.
            data.PointKind.Kind = GetString(reader, "PointKind");
            data.TargetDatetime = DateTime.Parse(GetString(reader, "TargetDatetime"));
            data._Point = int.Parse(GetString(reader, "Point"));

            return data;
        }

        // *************************************************************
        /// <summary>
        /// ポイントテーブルの更新。
        /// </summary>
        /// <param name="point">ポイントデータ。</param>
        /// <returns>更新件数。エラー時は-1。</returns>
        // *************************************************************
        public int Insert(Point point)
        {
            InitializeParameter();

            // A fresh row id is generated for each insert and is not stored back into the Point.
            AddParameter("?NewRowID", GetNewRowID());
            AddParameter("?CustomerCode", point.CustomerCode);
            AddParameter("?Sequence", point.Sequence.ToString());
            AddParameter("?PointKind", point.PointKind.Kind);
            // Bound as text with a 24-hour clock, so five past three in the afternoon gives
            // 15:05:00 in the time part.
            AddParameter("?TargetDatetime", point.TargetDatetime.ToString("yyyy/MM/dd HH:mm:ss"));
            AddParameter("?Point", point._Point.ToString());
            AddParameter("?Remark", point.Remark);

            // Returns ExecuteInsert's count unchanged.
            return ExecuteInsert("PNTI035001");
        }

        // *************************************************************
        /// <summary>
        /// ポイントテーブルの更新。
        /// </summary>
        /// <param name="pointList">ポイントデータリスト。</param>
        /// <returns>更新件数。エラー時は-1。</returns>
        // *************************************************************
        public int Insert(IList<Point> pointList)
        {
            foreach (Point point in pointList)
            {
                // Parameters are rebuilt for each point, so every queued statement carries only
                // its own values.
                InitializeParameter();

                AddParameter("?NewRowID", GetNewRowID());
                AddParameter("?CustomerCode", point.CustomerCode);
                AddParameter("?Sequence", point.Sequence.ToString());
                AddParameter("?PointKind", point.PointKind.Kind);
                AddParameter("?TargetDatetime", point.TargetDatetime.ToString("yyyy/MM/dd HH:mm:ss"));
                AddParameter("?Point", point._Point.ToString());
                AddParameter("?Remark", point.Remark);

                TransactionAdd("PNTI035001");
            }

            // An empty list queues nothing before TransactionExecute runs.
            return TransactionExecute();
        }

        // *************************************************************
        /// <summary>
        /// 店舗ポイント合計を取得する。
        /// </summary>
        /// <returns>ポイント合計。</returns>
        // *************************************************************
        public PointChange GetShopPointTotal()
        {
            PointChange pointChange = null;

            InitializeParameter();

            IDataReader reader = GetReader("PNTS037001");
            if (reader == null)
            {
                // Null is returned both when no reader is obtained and, below, when the query
                // returns no row.
                return null;
            }
            if (reader.Read())
            {
                pointChange = new PointChange();

                // An empty column leaves the matching PointChange property at its default; any
                // other text must parse as a decimal.
                if (!string.IsNullOrEmpty(reader["SUM_POINT"].ToString()))
                {
                    pointChange.Point = decimal.Parse(reader["SUM_POINT"].ToString());
                }
                if (!string.IsNullOrEmpty(reader["SUM_POINT_USE"].ToString()))
                {
                    pointChange.PointUse = decimal.Parse(reader["SUM_POINT_USE"].ToString());
                }
                if (!string.IsNullOrEmpty(reader["SUM_POINT_DISCOUNT_PRICE"].ToString()))
                {
                    pointChange.PointDiscountPrice = decimal.Parse(reader["SUM_POINT_DISCOUNT_PRICE"].ToString());
                }
            }
            reader.Close();

            return pointChange;
        }

        // *************************************************************
        /// <summary>
        /// おきゃくさまのポイント合計を取得する。
        /// </summary>
        /// <param name="customerCode">お客様コード。</param>
        /// <returns>ポイント合計。エラー時は-1。</returns>
        // *************************************************************
        public decimal GetCustomerPointTotal(string customerCode)
        {
            InitializeParameter();

            decimal count = 0;

            AddParameter("?CustomerCode", customerCode);

            IDataReader reader = GetReader("PNTS037003");
            if (reader == null)
            {
                // -1 marks a missing reader, while a query with no row gives 0.
                return -1;
            }
            if (reader.Read())
            {
                // Empty sums count as 0. For example, SUM_POINT_S 120, an empty SUM_POINT_USE and
                // SUM_POINT_P 15 add up to 135; the three columns are added as returned, with no
                // change of sign.
                decimal p_point = string.IsNullOrEmpty(reader["SUM_POINT_S"].ToString()) ? 0 : decimal.Parse(reader["SUM_POINT_S"].ToString());
                decimal p_use = string.IsNullOrEmpty(reader["SUM_POINT_USE"].ToString()) ? 0 : decimal.Parse(reader["SUM_POINT_USE"].ToString());
                decimal p_discount = string.IsNullOrEmpty(reader["SUM_POINT_P"].ToString()) ? 0 : decimal.Parse(reader["SUM_POINT_P"].ToString());

                count = p_point + p_use + p_discount;
            }
            reader.Close();

            return count;
        }

        // *************************************************************
        /// <summary>
        /// 調整したポイントを取得する。
        /// </summary>
        /// <returns>ポイント数。</returns>
        // *************************************************************
        public decimal GetAdjustPointTotal()
        {
            // Stays 0 when there is no row or the sum is empty; -1 is returned only when no reader
            // is obtained.
            decimal count = 0;

            InitializeParameter();

            IDataReader reader = GetReader("PNTS037002");
            if (reader == null)
            {
                return -1;
            }
            if (reader.Read())
            {
                if (!string.IsNullOrEmpty(reader["SUM_POINT"].ToString()))
                {
                    count = decimal.Parse(reader["SUM_POINT"].ToString());
                }
            }
            reader.Close();

            return count;
        }

        // *************************************************************
        /// <summary>
        /// 新しい連番を取得する。
        /// </summary>
        /// <param name="point">ポイントデータ。</param>
        /// <returns>連番。</returns>
        // *************************************************************
        public int GetNewSequence(Point point)
        {
            InitializeParameter();

            AddParameter("?CustomerCode", point.CustomerCode);

            IDataReader reader = GetReader("PNTS035011");
            if (reader == null)
            {
                return -1;
            }
            // Stays -1 until a row is read, so an empty result falls through to sequence 0.
            int sequence = -1;
            if (reader.Read())
            {
                // The column must hold integer text; int.Parse throws on anything else, including
                // an empty value.
                sequence = int.Parse(reader["Sequence"].ToString());
            }
            reader.Close();

            int answer = 0;
            // The next number is one past the highest returned: 4 gives 5, and no row gives 0.
            if (sequence >= 0)
            {
                answer = sequence + 1;
            }
            else
            {
                answer = 0;
            }

            return answer;
        }

    }
}
