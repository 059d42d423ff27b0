/*
 * Reads and writes yearly holiday records per employee, each row carrying twelve monthly flag
 * values. Both reads map rows through GetWorkOffDayDto, which also raises lastUpdateDateTime to
 * the newest UpdateDateTime seen by this instance. Writes choose insert when RowID is empty and
 * update otherwise. The private helpers reset and fill the shared parameter set and assign a fresh
 * RowID to the passed object before the statement runs. The single-record Update executes at once,
 * while the list Update queues each record with TransactionAdd and runs them together through
 * TransactionExecute.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DAO
{
	/// <summary>
	/// 公休日/回数券公休Daoクラス
	/// </summary>
	/// <create>2012/01/17</create>
    public sealed class WorkOffDay2Dao : AbstractDaoBase
    {
        /// <summary>
        /// Starting at MinValue lets any real row time replace it. It is never reset, so it only
        /// grows over the life of the instance.
        /// </summary>
        private DateTime lastUpdateDateTime = DateTime.MinValue;


        // メソッド ///////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private WorkOffDay2Dao()
        {

        }

        /// <summary>
        /// WorkOffDay2DAOを作成
        /// </summary>
        public static WorkOffDay2Dao Create()
        {
            // Each call returns a new instance, so LastUpdateDateTime covers only the reads made
            // through that instance.
            return new WorkOffDay2Dao();
        }

        public DateTime LastUpdateDateTime
        {
            get {
                return this.lastUpdateDateTime;
            }
        }

       /// <summary>
        /// 公休日を年とスタッフ別に取得
        /// </summary>
        /// <param name="year">年</param>
        /// <returns>公休日</returns>
        public WorkOffDay GetWorkOffDay(int year, string employeeCode)
        {
            // パラメータを初期化
            this.InitializeParameter();

            // プロシージャのパラメータを取得
            AddParameter("?TargetYear", year.ToString());
            AddParameter("?EmployeeCode", employeeCode);

            // プロシージャを実行
            IDataReader reader = GetReader("WODS000001");

            // A null reader yields null, while a query that returns no rows yields an empty
            // WorkOffDay.
            if (reader == null) return null;

            WorkOffDay dto = new WorkOffDay();
            using (reader)
            {
                // Only the first row is read; any further rows for the same year and employee are
                // ignored.
                if (reader.Read())
                {
                    dto = this.GetWorkOffDayDto(reader);
                }
            }

            return dto;
        }

        /// <summary>
        /// 公休日を年で取得
        /// </summary>
        /// <param name="year">年</param>
        /// <returns>公休日</returns>
        public IDictionary<string, WorkOffDay> GetWorkOffDayList(int year)
        {
            // パラメータを初期化
            this.InitializeParameter();

            // プロシージャのパラメータを取得
            AddParameter("?TargetYear", year.ToString());

            // プロシージャを実行
            IDataReader reader = GetReader("WODS053001");

            if (reader == null) return null;

            IDictionary<string, WorkOffDay> workOffDayList = new Dictionary<string, WorkOffDay>();

            using (reader)
            {
                while (reader.Read())
                {
                    WorkOffDay dto = this.GetWorkOffDayDto(reader);
                    // Rows are keyed by employee code, and Dictionary.Add throws ArgumentException
                    // if two rows share a code.
                    workOffDayList.Add(dto.EmployeeCode, dto);
                }
            }

            return workOffDayList;
        }
        private WorkOffDay GetWorkOffDayDto(IDataReader reader)
        {
            WorkOffDay dto = new WorkOffDay();
            dto.TargetYear = GetString(reader, "TargetYear");
            dto.EmployeeCode = GetString(reader, "EmployeeCode");

            // Columns MonthHolidayFlag1 through MonthHolidayFlag12 map to month indexes 1 to 12.
            for (int monthIndex = 1; monthIndex <= 12; monthIndex++)
                dto.SetMonthWorkOffDayFlag(monthIndex, new WorkOffDayFlag(GetString(reader, "MonthHolidayFlag" + monthIndex)));

            dto.RowID = GetString(reader, "RowID");

            DateTime updateDateTime = GetDateTime(reader, "UpdateDateTime");
            // This keeps the maximum across all rows read; rows at 10:00 and then 09:00 leave
            // 10:00.
            if (this.lastUpdateDateTime < updateDateTime)
            {
                this.lastUpdateDateTime = updateDateTime;
            }

            return dto;
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="workOffDay">公休日</param>
        /// <returns>登録件数</returns>
        public int Update(WorkOffDay workOffDay)
        {
            // データがなければ処理しない
            if (workOffDay == null) return 0;

            // RowIDがなければ新規登録
            if (String.IsNullOrEmpty(workOffDay.RowID))
            {
                this.InsertWorkOffDay(workOffDay);
                // The helper must run first, because it resets and fills the parameters that this
                // execute call consumes.
                return ExecuteInsert("WODI000001", 1);
            }
            else
            {
                this.UpdateWorkOffDay(workOffDay);
                return ExecuteUpdate("WODU000001", 1);
            }
        }

        /// <summary>
        /// 新規登録用のパラメータの用意
        /// </summary>
        /// <param name="workOffDay">公休日Dto</param>
        private void InsertWorkOffDay(WorkOffDay workOffDay)
        {
            // パラメータを初期化
            this.InitializeParameter();
            // RowIDを新規採番
            workOffDay.RowID = GetNewRowID();
            // プロシージャのパラメータを取得
            AddParameter("?NewRowID", workOffDay.RowID);
            // The passed object now carries the new RowID, so a later Update on it takes the
            // update path.
            AddParameter("?TargetYear", workOffDay.TargetYear);
            AddParameter("?EmployeeCode", workOffDay.EmployeeCode);
            for (int monthIndex = 1; monthIndex <= 12; monthIndex++)
                AddParameter("?MonthHolidayFlag" + monthIndex, workOffDay.GetMonthWorkOffDayFlag(monthIndex).ToString());
        }

        /// <summary>
        /// 更新用のパラメータの用意
        /// </summary>
        /// <param name="workOffDay">公休日Dto</param>
        private void UpdateWorkOffDay(WorkOffDay workOffDay)
        {
            // パラメータを初期化
            this.InitializeParameter();
            // プロシージャのパラメータを取得
            AddParameter("?TargetYear", workOffDay.TargetYear);
            AddParameter("?EmployeeCode", workOffDay.EmployeeCode);
            // The current RowID is added before it is overwritten, so ?RowID holds the old key and
            // ?NewRowID the new one. Swapping these steps would send the new key twice.
            AddParameter("?RowID", workOffDay.RowID);
            // RowIDを新規採番
            workOffDay.RowID = GetNewRowID();
            AddParameter("?NewRowID", workOffDay.RowID);
            for (int monthIndex = 1; monthIndex <= 12; monthIndex++)
                AddParameter("?MonthHolidayFlag" + monthIndex, workOffDay.GetMonthWorkOffDayFlag(monthIndex).ToString());
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="workOffDayList">公休日リスト</param>
        /// <returns>登録件数</returns>
        public int Update(IList<WorkOffDay> workOffDayList)
        {
            // Null entries are skipped and neither queued nor counted.
            foreach (WorkOffDay workOffDay in workOffDayList)
            {
                // データがなければ処理しない
                if (workOffDay == null) continue;

                if (String.IsNullOrEmpty(workOffDay.RowID))
                {
                    this.InsertWorkOffDay(workOffDay);
                    // TransactionAdd follows its helper directly, while the parameter set still
                    // holds this record's values, because the next helper call resets it.
                    TransactionAdd("WODI000001", 1);
                }
                else
                {
                    this.UpdateWorkOffDay(workOffDay);
                    TransactionAdd("WODU000001", 1);
                }
            }

            // The result is whatever TransactionExecute reports for the queued statements; a list
            // with no non-null entries queues nothing.
            return TransactionExecute();
        }
    }
}
