using System;
using System.Collections.Generic;
using System.Data;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DAO
{
    /// <summary>
    /// クロス集計のお気に入り（抽出条件）のDAO
    /// </summary>
    public sealed class CrossFavoriteDao : AbstractDaoBase
    {
        private CrossFavoriteDao() { }

        /// <summary>
        /// インスタンスを生成します。
        /// </summary>
        public static CrossFavoriteDao Create()
        {
            return new CrossFavoriteDao();
        }

        /// <summary>
        /// お気に入りの一覧を取得します（取得に失敗した時はnull）。
        /// </summary>
        public IList<CrossFavorite> GetCrossFavoriteList()
        {
            InitializeParameter();
            IDataReader reader = GetReader("CRFS000001");
            if (reader == null)
            {
                // null means the query failed. A query that finds no favorites returns an empty
                // list instead.
                return null;
            }
            IList<CrossFavorite> list = new List<CrossFavorite>();
            while (reader.Read())
            {
                CrossFavorite dto = new CrossFavorite();
                dto.FavoriteNumber = GetInteger(reader, "FavoriteNumber");
                dto.FavoriteName = GetString(reader, "FavoriteName");
                dto.FavoriteRemark = GetString(reader, "FavoriteRemark");
                dto.TermMultiDateRange.RangeKind.Kind = GetString(reader, "TermRangeKind");
                ReadMultiDate(reader, dto.TermMultiDateRange.MultiDate1, "1");
                ReadMultiDate(reader, dto.TermMultiDateRange.MultiDate2, "2");
                dto.TermYearWeekRange.RangeKind.Kind = GetString(reader, "WeekRangeKind");
                ReadYearWeek(reader, dto.TermYearWeekRange.YearWeek1, "1");
                ReadYearWeek(reader, dto.TermYearWeekRange.YearWeek2, "2");
                dto.RowItemList = GetString(reader, "RowItemList");
                dto.ColumnItemList = GetString(reader, "ColumnItemList");
                dto.YMWDKind.Kind = GetString(reader, "YMWDKind");
                dto.PastShowKind1.Kind = GetString(reader, "PastShowKind1");
                dto.PastShowKind2.Kind = GetString(reader, "PastShowKind2");
                dto.TotalPercentShowKind.Kind = GetString(reader, "TotalPercentShowKind");
                dto.PastPercentShowKind.Kind = GetString(reader, "PastPercentShowKind");
                dto.AddressNumberList = GetString(reader, "AddressNumberList");
                dto.MenuList = GetString(reader, "MenuList");
                dto.FieldList = GetString(reader, "FieldList");
                dto.RegisterDateTime = GetDateTime(reader, "RegisterDateTime");
                dto.RowID = GetString(reader, "RowID");
                list.Add(dto);
            }
            reader.Close();
            return list;
        }

        /// <summary>
        /// 新しいお気に入り番号を取得します。
        /// </summary>
        public int GetNewFavoriteNumber()
        {
            InitializeParameter();
            IDataReader reader = GetReader("CRFS000002");
            if (reader == null)
            {
                return 0;
            }
            int max = 0;
            if (reader.Read())
            {
                max = GetInteger(reader, "MaxFavoriteNumber");
            }
            reader.Close();
            // Returns 0 when the query fails. Otherwise it returns the highest number plus one: a
            // highest number of 7 gives 8, and no row read gives 1.
            return max + 1;
        }

        /// <summary>
        /// お気に入りを登録します。行IDを持つお気に入り（上書き）は、その番号の登録を置き換えます。
        /// </summary>
        public bool Insert(CrossFavorite crossFavorite)
        {
            int executeCount = 0;
            // A favorite that already has a row ID is overwritten. The delete and the insert are
            // queued in one transaction, and executeCount counts the queued statements. The call
            // returns true only when TransactionExecute reports that same count.
            if (!string.IsNullOrEmpty(crossFavorite.RowID))
            {
                InitializeParameter();
                AddParameter("?FavoriteNumber", crossFavorite.FavoriteNumber.ToString());
                AddParameter("?RowID", crossFavorite.RowID);
                TransactionAdd("CRFD000001", 1);
                executeCount++;
            }
            // Parameters are reset so the insert is built only from its own set, not the delete's
            // ?FavoriteNumber and ?RowID.
            InitializeParameter();
            // The new row ID is written back into the caller's DTO before the transaction runs. It
            // stays there even when the method returns false.
            crossFavorite.RowID = GetNewRowID();
            AddParameter("?NewRowID", crossFavorite.RowID);
            AddFavoriteParameter(crossFavorite);
            TransactionAdd("CRFI000001", 1);
            executeCount++;
            return TransactionExecute() == executeCount;
        }

        /// <summary>
        /// お気に入りの名称と備考を修正します。
        /// </summary>
        public bool Update(CrossFavorite crossFavorite)
        {
            InitializeParameter();
            AddParameter("?FavoriteNumber", crossFavorite.FavoriteNumber.ToString());
            AddParameter("?RowID", crossFavorite.RowID);
            // The old row ID must be bound as ?RowID before the DTO receives its new ID. Swapping
            // these lines would match the update against the new ID instead of the stored one.
            crossFavorite.RowID = GetNewRowID();
            AddParameter("?NewRowID", crossFavorite.RowID);
            AddParameter("?FavoriteName", crossFavorite.FavoriteName);
            AddParameter("?FavoriteRemark", crossFavorite.FavoriteRemark);
            return ExecuteUpdate("CRFU000001", 1) == 1;
        }

        /// <summary>
        /// お気に入りを削除します。
        /// </summary>
        public bool Delete(CrossFavorite crossFavorite)
        {
            InitializeParameter();
            AddParameter("?FavoriteNumber", crossFavorite.FavoriteNumber.ToString());
            AddParameter("?RowID", crossFavorite.RowID);
            // Both the number and the row ID must match. Update and Insert always replace the row
            // ID, so a favorite read before such a change matches no row and the method returns
            // false.
            return ExecuteDelete("CRFD000001", 1) == 1;
        }

        private void AddFavoriteParameter(CrossFavorite dto)
        {
            AddParameter("?FavoriteNumber", dto.FavoriteNumber.ToString());
            AddParameter("?FavoriteName", dto.FavoriteName);
            AddParameter("?FavoriteRemark", dto.FavoriteRemark);
            AddParameter("?TermRangeKind", dto.TermMultiDateRange.RangeKind.Kind);
            AddMultiDateParameter(dto.TermMultiDateRange.MultiDate1, "1");
            AddMultiDateParameter(dto.TermMultiDateRange.MultiDate2, "2");
            AddParameter("?WeekRangeKind", dto.TermYearWeekRange.RangeKind.Kind);
            AddYearWeekParameter(dto.TermYearWeekRange.YearWeek1, "1");
            AddYearWeekParameter(dto.TermYearWeekRange.YearWeek2, "2");
            AddParameter("?RowItemList", dto.RowItemList);
            AddParameter("?ColumnItemList", dto.ColumnItemList);
            AddParameter("?YMWDKind", dto.YMWDKind.Kind);
            AddParameter("?PastShowKind1", dto.PastShowKind1.Kind);
            AddParameter("?PastShowKind2", dto.PastShowKind2.Kind);
            AddParameter("?TotalPercentShowKind", dto.TotalPercentShowKind.Kind);
            AddParameter("?PastPercentShowKind", dto.PastPercentShowKind.Kind);
            AddParameter("?AddressNumberList", dto.AddressNumberList);
            AddParameter("?MenuList", dto.MenuList);
            AddParameter("?FieldList", dto.FieldList);
        }

        /// <summary>
        /// The suffix "1" or "2" forms names such as ?TermYear1. ReadMultiDate reads the same names
        /// as columns, so the two must stay in step.
        /// </summary>
        private void AddMultiDateParameter(MultiDate date, string no)
        {
            AddParameter("?TermKind" + no, date.Kind.Kind);
            AddParameter("?TermYear" + no, date.Year.ToString());
            AddParameter("?TermMonth" + no, date.Month.ToString());
            AddParameter("?TermDay" + no, date.Day.ToString());
        }

        private void AddYearWeekParameter(YearWeek week, string no)
        {
            AddParameter("?WeekYear" + no, week.Year.ToString());
            AddParameter("?WeekNumber" + no, week.WeekNumber.ToString());
            // The start date is bound as text in yyyy/MM/dd form, for example 2024/03/05.
            AddParameter("?WeekStartDate" + no, week.StartDate, "yyyy/MM/dd");
        }

        private static void ReadMultiDate(IDataReader reader, MultiDate date, string no)
        {
            date.Kind.Kind = GetString(reader, "TermKind" + no);
            date.Year = GetInteger(reader, "TermYear" + no);
            date.Month = GetInteger(reader, "TermMonth" + no);
            date.Day = GetInteger(reader, "TermDay" + no);
        }

        private static void ReadYearWeek(IDataReader reader, YearWeek week, string no)
        {
            week.Year = GetInteger(reader, "WeekYear" + no);
            week.WeekNumber = GetInteger(reader, "WeekNumber" + no);
            week.StartDate = GetDateTime(reader, "WeekStartDate" + no);
        }
    }
}
