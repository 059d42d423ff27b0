/*
 * Reads, creates, edits and deletes reservation menu records through the cached access base class,
 * and keeps one shared instance that every caller gets from Create. Each write fills a parameter
 * set in the same order: InitializeParameter first, then AddParameter calls, then one execute
 * call, or several TransactionAdd calls closed by one TransactionExecute. Updates send the stored
 * RowID together with a newly generated one and write the new value back onto the caller's object
 * before running. It also finds the lowest free three-digit menu code, checks whether reservations
 * use a menu, and checks whether a code exists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DAO
{
	/// <summary>
	/// 予約メニューデータアクセスオブジェクトです。
	/// </summary>
	public sealed class ReserveMenuDao : AbstractCacheDaoBase
	{
		/// <summary>
		/// シングルトンインスタンス
		/// </summary>
		private static ReserveMenuDao instance = new ReserveMenuDao();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		private ReserveMenuDao()
			: base("RMNS024001")
		{
		}

		/// <summary>
		/// アクセスオブジェクトのインスタンスを生成します。
		/// </summary>
		/// <returns>生成したアクセスオブジェクトを返します。</returns>
		public static ReserveMenuDao Create()
		{
			return instance;
		}

		/// <summary>
		/// キャッシュを取得するための判定と予約メニューデータ取得を行ないます。
		/// </summary>
		/// <param name="reader">データソースリーダー</param>
		/// <returns>予約メニューデータを返します。</returns>
		protected override IDto GetCacheDto(IDataReader reader)
		{
			// Turns one result row into a ReserveMenu; the panel color and order columns are read
			// as integers, while EnforceMinute is read as a string and then converted.
			ReserveMenu dto = new ReserveMenu();
			dto.ReserveMenuCode = GetString(reader, "ReserveMenuCode");
			dto.Name = GetString(reader, "Name");
			dto.Symbol = GetString(reader, "Symbol");
			dto.Remark = GetString(reader, "Remark");
			dto.EnforceMinute = Convert.ToInt32(GetString(reader, "EnforceMinute"));
			dto.ActiveKind.Kind = GetString(reader, "ActiveKind");
			dto.RowID = GetString(reader, "RowID");
			dto.PanelColorNumber = GetInteger(reader, "PanelColorNumber");
			dto.PanelOrderNumber = GetInteger(reader, "PanelOrderNumber");

			return dto;
		}

		/// <summary>
		/// キーに合致する予約メニューを取得します。
		/// </summary>
		/// <param name="key">予約メニューコード</param>
		/// <returns>予約メニューを返します。</returns>
		public ReserveMenu GetReserveMenu(string key)
		{
			return this.GetDto(key) as ReserveMenu;
		}

		/// <summary>
		/// 予約メニューレコードを登録します。
		/// </summary>
		/// <param name="reserveMenu">予約メニューレコードオブジェクト</param>
		/// <returns>sql処理結果</returns>
		public int Insert(ReserveMenu reserveMenu)
		{
			this.InitializeParameter();

			this.AddParameter("?NewRowID", this.GetNewRowID());
			this.AddParameter("?ReserveMenuCode", reserveMenu.ReserveMenuCode);
			this.AddParameter("?Name", reserveMenu.Name);
			this.AddParameter("?Symbol", reserveMenu.Symbol);
			this.AddParameter("?Remark", reserveMenu.Remark);
			this.AddParameter("?EnforceMinute", reserveMenu.EnforceMinute.ToString());
			this.AddParameter("?ActiveKind", reserveMenu.ActiveKind.Kind);

			return this.ExecuteInsert("RMNI025001", 1);
		}

		/// <summary>
		/// 予約メニューレコードを更新します。
		/// </summary>
		/// <param name="reserveMenu">予約メニューレコード</param>
		/// <returns>sql処理結果</returns>
		public int Update(ReserveMenu reserveMenu)
		{
			this.InitializeParameter();

			this.AddParameter("?ReserveMenuCode", reserveMenu.ReserveMenuCode);
			this.AddParameter("?RowID", reserveMenu.RowID);

			// The old RowID is already bound as ?RowID, so swapping it here sends both values; the
			// object keeps the new one, so a later write from the same object sends the new value.
			reserveMenu.RowID = this.GetNewRowID();
			this.AddParameter("?NewRowID", reserveMenu.RowID);

			this.AddParameter("?Name", reserveMenu.Name);
			this.AddParameter("?Symbol", reserveMenu.Symbol);
			this.AddParameter("?Remark", reserveMenu.Remark);
			this.AddParameter("?EnforceMinute", reserveMenu.EnforceMinute.ToString());
			this.AddParameter("?ActiveKind", reserveMenu.ActiveKind.Kind);

			return this.ExecuteUpdate("RMNU025001", 1);
		}

		/// <summary>
		/// 予約メニューレコードを削除します。
		/// </summary>
		/// <param name="reserveMenu">予約メニューレコード</param>
		/// <returns>sql処理結果</returns>
		public int Delete(ReserveMenu reserveMenu)
		{
			this.InitializeParameter();

			this.AddParameter("?ReserveMenuCode", reserveMenu.ReserveMenuCode);
			this.AddParameter("?RowID", reserveMenu.RowID);

			return this.ExecuteDelete("RMND025001", 1);
		}

		/// <summary>
		/// 予約メニューレコードを削除します。
		/// </summary>
		/// <param name="reserveMenu">予約メニューレコードオブジェクト</param>
		/// <param name="reOrderMenu">並び順並び替えオブジェクト</param>
		/// <returns>sql処理結果</returns>
		public int Delete(ReserveMenu reserveMenu, IList<ReserveMenu> reOrderMenu)
		{
			this.InitializeParameter();

			//レコードの削除
			this.AddParameter("?ReserveMenuCode", reserveMenu.ReserveMenuCode);
			this.AddParameter("?RowID", reserveMenu.RowID);
			// The delete is only queued here; nothing runs until TransactionExecute, so the delete
			// and the reorder updates go out as one batch.
			this.TransactionAdd("RMND025001", 1);

			//並び順繰り上げの場合は、削除したレコードよりも大きいレコードの
			//並び順を変更
			foreach (ReserveMenu tmpReserveMenu in reOrderMenu)
			{
				// Each queued statement starts from InitializeParameter, so one menu's values are
				// not mixed into the next statement.
				this.InitializeParameter();
				this.AddParameter("?ReserveMenuCode", tmpReserveMenu.ReserveMenuCode);
				this.AddParameter("?RowID", tmpReserveMenu.RowID);
				this.AddParameter("?PanelOrderNumber", tmpReserveMenu.PanelOrderNumber.ToString());

				//更新したレコードの最新期チェックのためのRowIDを取得
				tmpReserveMenu.RowID = this.GetNewRowID();
				this.AddParameter("?NewRowID", tmpReserveMenu.RowID);
				this.TransactionAdd("RMNU025003", 1);
			}

			// With an empty reorder list, only the queued delete is executed.
			return this.TransactionExecute();
		}

		/// <summary>
		/// 使用中か判定する
		/// </summary>
		/// <param name="reserveMenu">使用中判定データの条件となるレコード情報</param>
		/// <returns>使用中判定結果　（使用中:「使用部署一覧」／未使用:空のリスト／取得失敗:null）</returns>
		public IList<string> UsingCheck(ReserveMenu reserveMenu)
		{
			// 基準となるメニューコードをセット
			this.InitializeParameter();
			this.AddParameter("?ReserveMenuCode", reserveMenu.ReserveMenuCode);

			// A null reader gives null, so callers can tell a failed query apart from "not used",
			// which is an empty list.
			IDataReader reader = this.GetReader("RMNS025011");
			if (reader == null)
			{
				return null;
			}

			// Stays at -1 when no row comes back, which then counts as unused.
			int resCount = -1;

			if (reader.Read())
			{
				resCount = int.Parse(reader["RSV_COUNT"].ToString());
			}
			reader.Close();

			IList<string> returnList = new List<string>();

			if (resCount > 0)
			{
				returnList.Add("予約情報（メニュー）");
			}

			return returnList;
		}

		/// <summary>
		/// 新メニューコードを取得します。（未使用の最小のメニューコード）
		/// </summary>
		/// <returns>新メニューコード</returns>
		public string GetNewReserveMenuCode()
		{
			this.InitializeParameter();

			IDataReader reader = this.GetReader("RMNS025001");

			if (reader == null)
			{
				return null;
			}

			string maxCode = null;

			int newCode = 1;
			// Walks the codes and stops at the first one that differs from the expected counter,
			// so the result is the lowest unused code only if rows arrive in ascending order; for
			// example "001","002","004" stops at 3 and gives "003".
			while (reader.Read())
			{
				string code = reader["ReserveMenuCode"].ToString();

				if (code != newCode.ToString("000"))
				{
					break;
				}

				newCode++;
			}
			reader.Close();

			maxCode = newCode.ToString("000");

			string returnCode = null;

			if (maxCode != null)
			{
				returnCode = maxCode;
			}
			else
			{
				returnCode = ("001");
			}

			// If 001 to 999 are all taken, the counter reaches 1000, formats as "1000" and null is
			// returned.
			if (returnCode.Length > 3)
			{
				return null;
			}
			return returnCode;
		}

		/// <summary>
		/// 操作パネルページのメニュー情報を更新する
		/// </summary>
		/// <param name="list">予約メニューオブジェクトのリスト</param>
		/// <returns>sql処理結果</returns>
		public int UpdatePanelMenu(IList<ReserveMenu> list)
		{
			// One update is queued per menu with its own new RowID and the panel order and color,
			// and all of them run together in one TransactionExecute.
			foreach (ReserveMenu rm in list)
			{
				this.InitializeParameter();
				this.AddParameter("?NewRowID", this.GetNewRowID());
				this.AddParameter("?PanelOrderNumber", rm.PanelOrderNumber.ToString());
				this.AddParameter("?PanelColorNumber", rm.PanelColorNumber.ToString());
				this.AddParameter("?ReserveMenuCode", rm.ReserveMenuCode);
				this.AddParameter("?RowID", rm.RowID);

				this.TransactionAdd("RMNU025002", 1);
			}
			return this.TransactionExecute();
		}


		/// <summary>
		/// 設定OKボタンクリック時にデータが存在するかのチェック
		/// </summary>
		/// <param name="reserveMenu">予約メニューのレコード情報</param>
		/// <returns>存在判定（存在する：true／存在しない：false）</returns>
		public bool ExistData(ReserveMenu reserveMenu)
		{
			if (reserveMenu == null) return false;

			this.InitializeParameter();
			this.AddParameter("?ReserveMenuCode", reserveMenu.ReserveMenuCode);

			IDataReader reader = this.GetReader("RMNS025012");
			if (reader == null)
			{
				return false;
			}

			int count = 0;

			if (reader.Read())
			{
				// A missing or empty Count is treated as 0; a DBNull value also turns into ""
				// through ToString.
				count = (reader["Count"] == null || reader["Count"].ToString() == "") ? 0 : int.Parse(reader["Count"].ToString());
			}
			reader.Close();
			// Only exactly one matching row counts as existing, so 0 or more than 1 gives false.
			return count == 1;
		}
	}
}
