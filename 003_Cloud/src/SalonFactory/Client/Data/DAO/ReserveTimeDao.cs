/*
 * Builds a table of base schedule and reservation window times for one date, keyed by employee
 * code, by running one query with the date and its week kind. Each row becomes a ReserveTime whose
 * four time strings are parsed into Time values. Create returns a new DAO instance on every call,
 * so callers share no state through it.
 */
using System;
using System.Collections.Generic;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Data;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;

namespace Cloud.SalonFactory.Client.Data.DAO
{
	/// <summary>
	/// 空き時間を取得するクラス
	/// </summary>
	public sealed class ReserveTimeDao : AbstractDaoBase
	{
		#region 自身の生成。
		/// <summary>
		/// 空き時間Dao
		/// </summary>
		private ReserveTimeDao()
		{

		}

		/// <summary>
		/// 空き時間Daoのインスタンスを生成する
		/// </summary>
		/// <returns>空き時間Daoのインスタンス</returns>
		public static ReserveTimeDao Create()
		{
			return new ReserveTimeDao();
		}
		#endregion

		/// <summary>
		/// 該当日付の空き時間テーブルを取得する。
		/// </summary>
		/// <param name="targetDate">取得したい日付</param>
		/// <returns>空き時間テーブル Key：従業員コード</returns>
		public IDictionary<string, ReserveTime> GetReserveTimeTable(
			DateTime targetDate)
		{
			IDictionary<string, ReserveTime> table =
				new Dictionary<string, ReserveTime>();

			// The week kind is derived from the date's DayOfWeek, so the query receives both the
			// weekday kind and the exact date.
			this.InitializeParameter();

			// 週区分
			this.AddParameter(
				"?WeekKind", WeekKind.DayOfWeekToKind(targetDate.DayOfWeek));
			// 対象日
			this.AddParameter("?TargetDate", targetDate);

			VirtualDataReader reader = this.GetReader(6);

			if (reader == null)
			{
				return null;
			}

			while (reader.Read())
			{
				// 基本スケジュールの従業員コードをキーで取得
				string key = reader["EC"].ToString();

				// Dictionary.Add throws ArgumentException when two rows carry the same EC value,
				// so the query must yield at most one row per employee.
				table.Add(
					key,
					new ReserveTime(
					reader["EC"].ToString(),
					reader["BS"].ToString(),
					reader["BE"].ToString(),
					reader["RS"].ToString(),
					reader["RE"].ToString()));
			}
			reader.Close();

			return table;
		}

		/// <summary>
		/// 従業員空き時間クラス
		/// </summary>
		public class ReserveTime
		{
			// 従業員コード
			public string EmployeeCode;
			// 基本スケジュール開始時間
			public Time BaseStartTime;
			// 基本スケジュール終了時間
			public Time BaseEndTime;
			// 予約枠開始時間
			public Time ReserveStartTime;
			// 予約枠終了時間
			public Time ReserveEndTime;

			/// <summary>
			/// コンストラクタ
			/// </summary>
			/// <param name="ec">従業員コード</param>
			/// <param name="bs">基本スケジュールの開始時間</param>
			/// <param name="be">基本スケジュールの終了時間</param>
			/// <param name="rs">予約枠の開始時間</param>
			/// <param name="re">予約枠の終了時間</param>
			public ReserveTime(
				string ec, string bs, string be, string rs, string re)
			{
				// All four time strings are parsed here once per row, so the table holds ready
				// Time values and callers never parse them again.
				this.EmployeeCode = ec;
				this.BaseStartTime = Time.Parse(bs);
				this.BaseEndTime = Time.Parse(be);
				this.ReserveStartTime = Time.Parse(rs);
				this.ReserveEndTime = Time.Parse(re);
			}

		}
	}
}
