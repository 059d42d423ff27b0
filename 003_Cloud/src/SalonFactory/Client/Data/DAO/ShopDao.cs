/*
 * Reads and writes the shop record through the parameter and query helpers inherited from
 * AbstractDaoBase. Every operation first calls InitializeParameter and then adds named parameters.
 * It then either runs a query by ID at once (GetReader, ExecuteUpdate) or queues it with
 * TransactionAdd, so the parameters must be in place before their query runs or is queued. Each
 * write binds the shop's current RowID, stores a fresh ID from GetNewRowID on the passed object
 * and binds that as NewRowID, so the caller's object holds the new ID afterwards. Update gathers
 * shop, time-band, holiday and plan changes into one transaction and checks the total row count.
 */
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Types;
using System.Collections.Generic;
using System.Data;
using Cloud.SalonFactory.Client.Sys;

namespace Cloud.SalonFactory.Client.Data.DAO
{
	/// <summary>
	/// 店舗データアクセスオブジェクト
	/// </summary>
	public sealed class ShopDao : AbstractDaoBase
	{
		/// <summary>
		/// プライベートコンストラクタ
		/// インスタンスを生成、SQLファイル、カタログファイルの初期化を行う
		/// </summary>
		private ShopDao(){}

		/// <summary>
		/// 店舗データアクセスオブジェクト生成
		/// </summary>
		public static ShopDao Create()
		{
			return new ShopDao();
		}

		/// <summary>
		/// 店舗情報取得メソッド
		/// </summary>
		/// <returns>店舗DTO</returns>
		public Shop GetShop()
		{
			// パラメータ初期化
			InitializeParameter();

		    // クエリ取得
            IDataReader reader = GetReader("SHOS000010");

			// 取得結果がNULLの時はnullを返す
			if (reader == null)
			{
				// A null reader and a result with no rows both end in null, so callers must test
				// for null before using the shop.
				return null;
			}

			Shop shop = null;

			// 取得結果をリストに返却
			if (reader.Read())
			{
				// Only the first row is mapped; any further rows are ignored.
				shop = GetShopDto(reader);
			}

			return shop;
		}

		/// <summary>
		/// 店舗DTOを返す
		/// </summary>
		/// <param name="reader">読み込みデータリーダー</param>
		/// <returns>DTO</returns>
		private Shop GetShopDto(System.Data.IDataReader reader)
		{
			// Data Transfer Objectを作成
			Shop dto = new Shop();

			// コードをShopクラスから取得
			dto.Code = ResourceManager.Shop.Code;

			// 店舗名
			dto.Name = GetString(reader, "Name");
			// 店舗ID
			dto.ShopID = GetString(reader, "ShopID");
			// ショップパスワード
			dto.ShopPassword = GetString(reader, "ShopPassword");
			// カナ名

			dto.KanaName = GetString(reader, "KanaName");

			// 住所 郵便番号
			dto.Address.Number.High = GetString(reader, "AddressNumberH");
			// These lines assign into sub-objects of the new Shop (Address, Fax, Tel, EMail and
			// others), so they depend on Shop creating those objects itself; a null one would
			// throw here.
			dto.Address.Number.Low = GetString(reader, "AddressNumberL");
			// 住所 詳細
			dto.Address.Kind.Kind = GetString(reader, "AddressKind");
			dto.Address.Name1 = GetString(reader, "AddressName1");
			dto.Address.Name2 = GetString(reader, "AddressName2");
			dto.Address.Name3 = GetString(reader, "AddressName3");
			dto.Address.Name4 = GetString(reader, "AddressName4");

			// FAX
			dto.Fax.Tel1 = GetString(reader, "Fax1");
			dto.Fax.Tel2 = GetString(reader, "Fax2");
			dto.Fax.Tel3 = GetString(reader, "Fax3");

			// 電話
			dto.Tel.Tel1 = GetString(reader, "Tel1");
			dto.Tel.Tel2 = GetString(reader, "Tel2");
			dto.Tel.Tel3 = GetString(reader, "Tel3");
			// Email
			dto.EMail.User = GetString(reader, "EmailUser");
			// The EmailServer column fills the Domain part, which Update binds back under
			// ?EMailServer.
			dto.EMail.Domain = GetString(reader, "EmailServer");

			// AddressFlag is rebuilt from its stored string, and UpdateAddressFlag writes it back
			// with ToString, so the two forms must round-trip.
			dto.AddressFlag = new AddressFlag(GetString(reader, "AddressFlag"));

			dto.Root.UserPassword = GetString(reader, "RootPassword");

			// 料金変更
			dto.Tariff = GetInteger(reader, "Tariff");
			// Kind-type values are filled by setting their Kind string, the same string the update
			// methods bind.
			dto.RoundKind.Kind = GetString(reader, "RoundKind");

			dto.PointModeKind.Kind = GetString(reader, "PointModeKind");
			dto.DiscountPoint = GetInteger(reader, "DiscountPoint");
			dto.PointDiscount = GetInteger(reader, "PointDiscount");

			dto.MultiUseKind.Kind = GetString(reader, "MultiUseKind");

			// 利用開始日時
			dto.UseStartDate = GetDateTime(reader, "UseStartDate");
			// 行INDEX
			dto.RowID = GetString(reader, "RowID");

			// 開始時刻
			dto.ShopStartBaseTime = GetTime(reader, "ShopStartBaseTime");

			dto.Root.UserPassword = GetString(reader, "RootPassword");

			dto.AccountCode = GetString(reader, "AccountCode");

			dto.GoodsDiscountKind.Kind = GetString(reader, "GoodsDiscountKind");
			dto.OutsideTaxCalcKind.Kind = GetString(reader, "OutsideTaxCalcKind");
			dto.YearStartMonth = GetInteger(reader, "YearStartMonth");
			// ReceiptWSize is read as an integer and written back as its ToString text by
			// UpdateReceiptWSize.
			dto.ReceiptWSize = GetInteger(reader, "ReceiptWSize");

			// 結果返却
			return dto;
		}

		/// <summary>
		/// 店舗情報更新
		/// </summary>
		/// <param name="shop">店舗DTO</param>
		/// <param name="shopTimeList">時間帯DTOリスト</param>
		/// <param name="holidayList">休みデータDTOリスト</param>
		/// <param name="cancelPlanInsertList">予定マスタDTOリスト</param>
		/// <param name="cancelPlanDeleteList">予定マスタDTOリスト</param>
		/// <returns>成功／失敗</returns>
		public bool Update(Shop shop, IList<ShopTime> shopTimeList,
			IList<Holiday> holidayList,
			IList<ShopPlan> cancelPlanInsertList, IList<ShopPlan> cancelPlanDeleteList)
		{
			// 影響を受けた行数
			int affectedRow = 0;

			// 店舗マスタ
			if (shop != null)
			{
				// パラメータ初期化
				InitializeParameter();

				// The current RowID, as read by GetShop, is bound before it is replaced, so ?RowID
				// carries the old value and ?NewRowID the new one; swapping these steps would bind
				// the new ID twice.
				AddParameter("?RowID", shop.RowID);
				// 行IDに新しい行IDを採番
				shop.RowID = GetNewRowID();
				AddParameter("?NewRowID", shop.RowID);
				AddParameter("?Name", shop.Name);
				AddParameter("?ShopID", shop.ShopID);
				AddParameter("?KanaName", shop.KanaName);
				AddParameter("?AddressNumberH", shop.Address.Number.High);
				AddParameter("?AddressNumberL", shop.Address.Number.Low);
				AddParameter("?AddressKind", shop.Address.Kind.Kind);
				AddParameter("?AddressName1", shop.Address.Name1);
				AddParameter("?AddressName2", shop.Address.Name2);
				AddParameter("?AddressName3", shop.Address.Name3);
				AddParameter("?AddressName4", shop.Address.Name4);
				AddParameter("?Fax1", shop.Fax.Tel1);
				AddParameter("?Fax2", shop.Fax.Tel2);
				AddParameter("?Fax3", shop.Fax.Tel3);
				AddParameter("?Tel1", shop.Tel.Tel1);
				AddParameter("?Tel2", shop.Tel.Tel2);
				AddParameter("?Tel3", shop.Tel.Tel3);
				AddParameter("?EmailUser", shop.EMail.User);
				AddParameter("?EMailServer", shop.EMail.Domain);

				// Queued, not run: nothing reaches the database until TransactionExecute at the
				// end, and the 1 passed here matches the 1 added to affectedRow.
				TransactionAdd("SHOU000010", 1);

				affectedRow++;
			}

			if (shopTimeList != null)
			{
				// パラメータ初期化
				InitializeParameter();

				// A new ShopTimeDao is created only to read the cached time-band count, which
				// becomes the row count of the SHTD000030 query queued before the new bands.
				ShopTimeDao shopTimeDao = ShopTimeDao.Create();

				TransactionAdd("SHTD000030", shopTimeDao.GetCacheListCount());

				// Example: 3 cached bands and 2 bands in shopTimeList add 3 + 2 = 5 to the
				// expected total.
				affectedRow += shopTimeDao.GetCacheListCount();

				foreach (ShopTime dto in shopTimeList)
				{
					// パラメータ初期化
					InitializeParameter();

					// 行IDに新しい行IDを採番
					dto.RowID = GetNewRowID();

					// Each band gets its own fresh RowID, which is written back onto the DTO in
					// the caller's list.
					AddParameter("?NewRowID", dto.RowID);
					AddParameter("?WeekKind", dto.WeekKind.Kind);
					AddParameter("?BRKind", dto.BRKind.Kind);
					AddParameter("?StartTime", dto.StartTime.ToString());
					AddParameter("?EndTime", dto.EndTime.ToString());

					TransactionAdd("SHTI000010", 1);

					affectedRow++;
				}
			}

			// 休みDTOリスト
			if (holidayList != null)
			{
				// パラメータ初期化
				InitializeParameter();

				// 休み
				foreach (Holiday dto in holidayList)
				{
					// Null entries are skipped and not counted.
					if (dto != null)
					{
						// A null or empty RowID marks a holiday not yet stored, so it takes the
						// insert query; any other value takes the update query.
						if (string.IsNullOrEmpty(dto.RowID))
						{
							// InsertHoliday and UpdateHoliday only reset and fill the parameters,
							// and the TransactionAdd right after each one queues the query with
							// them, so this call order must stay.
							InsertHoliday(dto);
							TransactionAdd("HOLI000010", 1);
						}
						else
						{
							UpdateHoliday(dto);
							TransactionAdd("HOLU000010", 1);
						}
						affectedRow++;
					}
				}
			}

			// 予定マスタDTOリスト
			if (cancelPlanInsertList != null)
			{
				// パラメータ初期化
				InitializeParameter();

				// 予定マスタ
				foreach (ShopPlan dto in cancelPlanInsertList)
				{
					// パラメータ初期化
					InitializeParameter();

					// 行IDに新しい行IDを採番
					dto.RowID = GetNewRowID();

					AddParameter("?NewRowID", dto.RowID);
					AddParameter("?Sequence", dto.Sequence.ToString());
					AddParameter("?ShopPlanKind", dto.ShopPlanKind.Kind);
					AddParameter("?PlanTermKind", dto.PlanTermKind.Kind);
					AddParameter("?DayWeekFlag", dto.DayOfWeekFlag.ToString());
					AddParameter("?WeekInterval", dto.WeekInterval.ToString());
					AddParameter("?WeekNumber", dto.WeekNumber.ToString());
					AddParameter("?TermStartMonth", dto.TermStartMonth.ToString());
					AddParameter("?TermStartDay", dto.TermStartDay.ToString());
					AddParameter("?TermEndMonth", dto.TermEndMonth.ToString());
					AddParameter("?TermEndDay", dto.TermEndDay.ToString());
					AddParameter("?HolidayPriorityKind", dto.HolidayPriorityKind.Kind);
					AddParameter("?AllDayKind", dto.AllDayKind.Kind);
					// Dates are formatted with yyyy/MM/dd; in a .NET custom format the slash
					// stands for the current culture's date separator.
					AddParameter("?TargetStartDate", dto.TargetStartDate.ToString("yyyy/MM/dd"));
					AddParameter("?TargetEndDate", dto.TargetEndDate.ToString("yyyy/MM/dd"));
					AddParameter("?StartTime", dto.StartTime.ToString());
					AddParameter("?EndTime", dto.EndTime.ToString());
					AddParameter("?ShopPlanReasonKind", dto.ShopPlanReasonKind.Kind);
					AddParameter("?PlanName", dto.PlanName);
					AddParameter("?Remark", dto.Remark);

					// The management number is set to the plan's new RowID, so each inserted
					// plan's ShopPlanMgrNumber equals its row ID.
					dto.ShopPlanMgrNumber = dto.RowID;

					AddParameter("?ShopPlanMgrNumber", dto.ShopPlanMgrNumber);

					TransactionAdd("SPLI053111", 1);

					affectedRow++;
				}
			}

			if (cancelPlanDeleteList != null)
			{
				// パラメータ初期化
				InitializeParameter();

				// 予定マスタ
				foreach (ShopPlan dto in cancelPlanDeleteList)
				{
					// パラメータ初期化
					InitializeParameter();

					// Deletions are matched by plan kind, target dates and start time, not by
					// RowID, and the plan's RowID is left unchanged.
					AddParameter("?ShopPlanKind", dto.ShopPlanKind.Kind);
					AddParameter("?TargetStartDate", dto.TargetStartDate.ToString("yyyy/MM/dd"));
					AddParameter("?TargetEndDate", dto.TargetEndDate.ToString("yyyy/MM/dd"));
					AddParameter("?StartTime", dto.StartTime.ToString());

					TransactionAdd("SPLD000011", 1);

					// After all lists are queued, success needs TransactionExecute to return
					// exactly affectedRow. Example: a shop, 2 cached bands, 3 new bands and 1
					// holiday expect 1 + 2 + 3 + 1 = 7. With every argument null the expected
					// total is 0.
					affectedRow++;
				}
			}

			// 指定した行数が更新されたら成功
			return affectedRow == TransactionExecute();
		}

		/// <summary>
		/// 休み情報を登録
		/// </summary>
		/// <param name="holiday">休みデータ</param>
		private void InsertHoliday(Holiday holiday)
		{
			// パラメータ初期化
			InitializeParameter();

			// 行IDに新しい行IDを採番
			holiday.RowID = GetNewRowID();

			AddParameter("?NewRowID", holiday.RowID);
			AddParameter("?TargetYear", holiday.TargetYear);
			// Adds twelve parameters, ?MonthHolidayFlag1 to ?MonthHolidayFlag12, with idx running
			// from 1 to 12 inclusive, so GetMonthHolidayFlag is asked with 1-based month numbers.
			for (int idx = 1; idx <= 12; idx++)
			{
				AddParameter("?MonthHolidayFlag" + idx, holiday.GetMonthHolidayFlag(idx).ToString());
			}
		}

		/// <summary>
		/// 休み情報を更新
		/// </summary>
		/// <param name="holiday">休みデータ</param>
		private void UpdateHoliday(Holiday holiday)
		{
			// パラメータ初期化
			InitializeParameter();

			// The year and the old RowID are bound before the new ID replaces RowID on the
			// holiday, the same order used for the shop row.
			AddParameter("?TargetYear", holiday.TargetYear);
			AddParameter("?RowID", holiday.RowID);

			// 行IDに新しい行IDを採番
			holiday.RowID = GetNewRowID();

			AddParameter("?NewRowID", holiday.RowID);

			for (int idx = 1; idx <= 12; idx++)
			{
				AddParameter("?MonthHolidayFlag" + idx, holiday.GetMonthHolidayFlag(idx).ToString());
			}
		}

		/// <summary>
		/// アカウント情報を更新
		/// </summary>
		/// <param name="shop">店舗DTO</param>
		/// <returns>影響を受けた行数</returns>
		public int UpdateAccount(Shop shop)
		{
			// パラメータ初期化
			InitializeParameter();

			// Unlike Update, this runs at once through ExecuteUpdate and returns its affected-row
			// count rather than joining a transaction.
			AddParameter("?RowID", shop.RowID);
			// 行IDに新しい行IDを採番
			shop.RowID = GetNewRowID();
			AddParameter("?NewRowID", shop.RowID);
			// Numeric fields are bound as their ToString text.
			AddParameter("?Tariff", shop.Tariff.ToString());
			AddParameter("?RoundKind", shop.RoundKind.Kind);
			AddParameter("?PointModeKind", shop.PointModeKind.Kind);
			AddParameter("?DiscountPoint", shop.DiscountPoint.ToString());
			AddParameter("?PointDiscount", shop.PointDiscount.ToString());

			// クエリ取得
			return ExecuteUpdate("SHOU081001", 1);
		}

		/// <summary>
		/// 開始時刻を更新
		/// </summary>
		/// <param name="shop">店舗DTO</param>
		/// <returns>影響を受けた行数</returns>
		public int UpdateShopStartBaseTime(Shop shop)
		{
			// パラメータ初期化
			InitializeParameter();

			AddParameter("?RowID", shop.RowID);
			// 行IDに新しい行IDを採番
			shop.RowID = GetNewRowID();
			AddParameter("?NewRowID", shop.RowID);
			// The start time is bound as its ToString text, and the ExecuteUpdate below is called
			// with only the query ID, unlike the sibling update methods.
			AddParameter("?ShopStartBaseTime", shop.ShopStartBaseTime.ToString());

			// クエリ取得
			return ExecuteUpdate("SHOU051003");
		}


		/// <summary>
		/// 住所区分情報を更新
		/// </summary>
		/// <param name="shop">店舗DTO</param>
		/// <returns>影響を受けた行数</returns>
		public int UpdateAddressFlag(Shop shop)
		{
			// パラメータ初期化
			InitializeParameter();

			AddParameter("?RowID", shop.RowID);
			// 行IDに新しい行IDを採番
			shop.RowID = GetNewRowID();
			AddParameter("?NewRowID", shop.RowID);
			// Bound as the same text that the AddressFlag constructor in GetShopDto reads back.
			AddParameter("?AddressFlag", shop.AddressFlag.ToString());

			// クエリ取得
			return ExecuteUpdate("SHOU082001", 1);

		}

		/// <summary>
		/// 伝票情報を更新
		/// </summary>
		/// <param name="shop">店舗DTO</param>
		/// <returns>影響を受けた行数</returns>
		public int UpdateSlipSetting(Shop shop)
		{
			// パラメータ初期化
			InitializeParameter();

			AddParameter("?RowID", shop.RowID);
			// 行IDに新しい行IDを採番
			shop.RowID = GetNewRowID();
			AddParameter("?NewRowID", shop.RowID);
			AddParameter("?GoodsDiscountKind", shop.GoodsDiscountKind.Kind);
			AddParameter("?OutsideTaxCalcKind", shop.OutsideTaxCalcKind.Kind);
			// Only the three slip settings are written here; ReceiptWSize is written separately by
			// UpdateReceiptWSize.
			AddParameter("?YearStartMonth", shop.YearStartMonth.ToString());

			// クエリ取得
			return ExecuteUpdate("SHOU081002", 1);
		}

		/// <summary>
		/// パスワード情報を更新
		/// </summary>
		/// <param name="shop">店舗DTO</param>
		/// <returns>影響を受けた行数</returns>
		public int UpdatePassword(Shop shop)
		{
			// パラメータ初期化
			InitializeParameter();

			AddParameter("?RowID", shop.RowID);
			// 行IDに新しい行IDを採番
			shop.RowID = GetNewRowID();
			AddParameter("?NewRowID", shop.RowID);
			// The password is bound exactly as it is held on the DTO; this method does not change
			// it.
			AddParameter("?ShopPassword", shop.ShopPassword);

			// クエリ取得
			return ExecuteUpdate("SHOU051001", 1);
		}

		/// <summary>
		/// ルートパスワード情報を更新
		/// </summary>
		/// <param name="shop">店舗DTO</param>
		/// <returns>影響を受けた行数</returns>
		public int UpdateRootPassword(Shop shop)
		{
			// パラメータ初期化
			InitializeParameter();

			AddParameter("?RowID", shop.RowID);
			// 行IDに新しい行IDを採番
			shop.RowID = GetNewRowID();
			AddParameter("?NewRowID", shop.RowID);
			// Writes Root.UserPassword, the same field GetShopDto fills from the RootPassword
			// column.
			AddParameter("?RootPassword", shop.Root.UserPassword);

			// クエリ取得
			return ExecuteUpdate("SHOU051002", 1);
		}

		/// <summary>
		/// レシート幅を更新する
		/// </summary>
		/// <param name="shop">店舗情報</param>
		/// <returns>成功／失敗</returns>
		public bool UpdateReceiptWSize(Shop shop)
		{
			// パラメータ初期化
			InitializeParameter();

			AddParameter("?RowID", shop.RowID);
			// The width is bound before the new RowID is generated; only RowID is replaced, so
			// this order does not affect the width.
			AddParameter("?ReceiptWSize", shop.ReceiptWSize.ToString());
			// 行IDに新しい行IDを採番
			shop.RowID = GetNewRowID();
			AddParameter("?NewRowID", shop.RowID);

			// Returns true only when exactly one row is affected; zero or more than one row both
			// give false.
			return ExecuteUpdate("SHOU000020", 1) == 1;
		}
	}
}
