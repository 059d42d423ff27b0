/*
 * Caches reservation-slot block rows (ShopPlan2) by date and queries a date range only when some
 * day in it has not been fetched yet. Every row passes through GetCacheDto, which files it into
 * subListCollection under its SubKey and tracks the newest UpdateDateTime seen. gotDateList
 * records which days have been fetched. Lookups go through CreateBusinessDatePlanRange, which
 * either queries via GetShopPlansList or assembles the answer from subListCollection. Initialize
 * must create both collections before a fetch; the public Get methods do this on demand when
 * subListCollection is null.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Data;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;

namespace Cloud.SalonFactory.Client.Data.DAO
{
	public sealed class ShopPlan2Dao : AbstractCacheDaoBase
	{
		#region 自身の生成。
		/// <summary>
		/// 予約枠ブロックDao
		/// </summary>
		private ShopPlan2Dao() : base("SPLS053001")
		{
			// Do Nothing
		}

		/// <summary>
		/// 予約枠ブロックDaoのインスタンスを生成する
		/// </summary>
		/// <returns>予約枠ブロックDaoのインスタンス</returns>
		public static ShopPlan2Dao Create()
		{
			return new ShopPlan2Dao();
		}

		// 最後の更新日時
		private DateTime lastUpdateDateTime = DateTime.MinValue;
		// 取得済みの日付リスト
		private IList<DateTime> gotDateList;

		// 各日付に紐付くShopPlanのリストの辞書
		private IDictionary<string, IList<ShopPlan2>> subListCollection;

		/// <summary>
		/// The newest UpdateDateTime among all rows this instance has mapped, or DateTime.MinValue
		/// before any; Initialize does not reset it.
		/// </summary>
		public DateTime LastUpdateDateTime
		{
			get
			{
				return this.lastUpdateDateTime;
			}
		}

		#endregion

		/// <summary>
		/// 初期化
		/// </summary>
		public override void Initialize()
		{
			// Replacing both collections discards the fetched-day record and the cached sublists
			// together, so the next lookup queries again.
			this.gotDateList = new List<DateTime>();
			this.subListCollection = new Dictionary<string, IList<ShopPlan2>>();
		}

		/// <summary>
		/// DataReaderからキャッシュ対象となるDTOを取得する。
		/// </summary>
		/// <param name="reader">キャッシュ対象となるDTOの内容を格納したデータリーダ</param>
		/// <returns>キャッシュ対象となるDTO</returns>
		protected override IDto GetCacheDto(IDataReader reader)
		{
			ShopPlan2 dto = new ShopPlan2();

			dto.TargetDate        = GetDateTime(           reader, "TargetDate");
			dto.BRKind.Kind       = GetString(             reader, "BRKind");
			dto.StartTime         = GetTime(               reader, "StartTime");
			dto.EndTime           = GetTime(               reader, "EndTime");
			dto.RowID             = GetString(             reader, "RowID");

			// 最後の更新日時を決めるため、個別の更新日時を見ておく
			DateTime updateDateTime = GetDateTime(reader, "UpdateDateTime");
			if (updateDateTime > this.lastUpdateDateTime)
			{
				this.lastUpdateDateTime = updateDateTime;
			}

			// 読み込んだShopPlanDtoをキャッシュテーブルへ格納する
			string subKey = dto.SubKey;
			// Rows that are read again replace the entry with the same RowID, so a day fetched twice
			// holds each row once in its sublist.
			if (!this.subListCollection.ContainsKey(subKey))
			{
				this.subListCollection.Add(subKey, new List<ShopPlan2>());
			}
			IList<ShopPlan2> subList = this.subListCollection[subKey];
			for (int i = 0; i < subList.Count; i++)
			{
				if (string.Equals(subList[i].RowID, dto.RowID))
				{
					subList[i] = dto;
					return dto;
				}
			}
			subList.Add(dto);
			return dto;
		}


		#region キャッシュ目的の参照メソッド

		/// <summary>
		/// 指定のKEYに対応するDTOを返す。
		/// </summary>
		/// <param name="key">KEY文字列</param>
		/// <returns>指定のKEYに対応するDTO</returns>
		public ShopPlan2 GetShopPlan(string key)
		{
			return base.GetDto(key) as ShopPlan2;
		}

		/// <summary>
		/// 指定の営業日、予約枠種別に一致するShopPlanをキャッシュより取得する。
		/// Key：予約枠ブロックID Value：予約枠ブロック
		/// </summary>
		/// <param name="businessDate">営業日</param>
		/// <param name="brKind">予約枠種別</param>
		/// <returns>指定の営業日、予約枠種別に一致するShopPlanのリスト</returns>
		public IList<ShopPlan2> GetSubList(
			DateTime businessDate, BusinessReserveKind brKind)
		{
			if (this.subListCollection == null)
			{
				this.Initialize();
			}

			// 日付のみ参照したいので指定された日付をdate変換
			DateTime date = businessDate.Date;

			// SQL発行を伴う可能性あり
			IDictionary<string, IList<ShopPlan2>> shopPlanTable =
				this.CreateBusinessDatePlanRange(date, date, brKind);

			if (shopPlanTable == null)
			{
				return null;
			}

			// The key is built from the date part only, as in the range lookup. Null means the
			// fetch failed or no list exists for that date and kind.
			string subKey = ShopPlan2.CreateSubKey(date, brKind);
			if (shopPlanTable.ContainsKey(subKey))
			{
				return shopPlanTable[subKey];
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		///  指定の開始日・終了日内、予約枠種別に一致するShopPlanをキャッシュより取得する。
		/// </summary>
		/// <param name="startDate">開始日</param>
		/// <param name="endDate">終了日</param>
		/// <param name="brKind">予約枠種別</param>
		/// <returns>予約枠リストのテーブル</returns>
		public IDictionary<string, IList<ShopPlan2>> GetSubListRange(
			DateTime startDate, DateTime endDate, BusinessReserveKind brKind)
		{
			if (this.subListCollection == null)
			{
				this.Initialize();
			}
			// Both dates are cut to their date part, so the time of day doesn't change which days
			// are checked or fetched.
			return this.CreateBusinessDatePlanRange(startDate.Date, endDate.Date, brKind);

		}

		#endregion

		private IDictionary<string, IList<ShopPlan2>> CreateBusinessDatePlanRange(
			DateTime startDate, DateTime endDate, BusinessReserveKind brKind)
		{
			// end is one day past endDate. Example: with startDate = endDate = day D, end is D+1,
			// so the fetch branch queries and marks D through D+1, and the cache branch looks up
			// keys for D and D+1.
			DateTime end = endDate.AddDays(1);

			// 取得対象の日付の内、１日でも取得して無かったら、全体データを再取得し、
			// 足りなかった日付のものは、無しという結果になる。

			bool existAll =
				DateUtil.ExistAllDate(this.gotDateList, startDate, end);

			IDictionary<string, IList<ShopPlan2>> targetTable;
			if (!existAll)
			{
				// Here the result holds fresh lists built from the query and filtered to brKind.
				// The other branch hands back the cache's own list objects from subListCollection.
				targetTable = this.GetShopPlansList(startDate, end, brKind);
				// 取得した結果に足りない日付もあるかもしれない
			}
			else
			{
				targetTable = new Dictionary<string, IList<ShopPlan2>>();
				// 一つ余分になるかもしれないが直感的なつくりとする。
				// （計算量は大きくなく、処理にかかる時間は僅かなので。)
				for (DateTime key = startDate;
					key <= end; key = key.AddDays(1))
				{
					string id = ShopPlan2.CreateSubKey(key, brKind);
					if (this.subListCollection.ContainsKey(id))
					{
						targetTable.Add(id, this.subListCollection[id]);
					}
				}
			}
			return targetTable;
		}

		/// <summary>
		/// 指定の開始日・終了日内の予約枠ブロック情報を、未取得の場合に取得してキャッシュする。
		/// </summary>
		/// <param name="startDate">開始日</param>
		/// <param name="endDate">終了日</param>
		public void CreateShopPlanCache(DateTime startDate, DateTime endDate)
		{
			// The query runs with a null kind, so every row in the range is mapped and cached.
			// This method reads gotDateList directly without calling Initialize, so Initialize
			// must already have run.
			DateTime end = endDate.AddDays(1);

			// 取得対象の日付の内、１日でも取得して無かったら、全体データを再取得し、
			// 足りなかった日付のものは、無しという結果になる。
			bool existAll =
				DateUtil.ExistAllDate(this.gotDateList, startDate, end);

			// 全部日付が揃っていたら取る必要はない。
			if (!existAll)
			{
				// 範囲指定のSQLを発行し結果を取得する。
				this.GetShopPlansList(startDate, end, null);
			}
		}

		/// <summary>
		/// 指定の開始日・終了日内の予約枠ブロック情報を取得し、キャッシュする。
		/// </summary>
		/// <param name="startDate">開始日</param>
		/// <param name="endDate">終了日</param>
		/// <param name="brKind">予約枠の区分</param>
		/// <returns>予約枠ブロック情報リスト</returns>
		private IDictionary<string, IList<ShopPlan2>> GetShopPlansList(
			DateTime startDate, DateTime endDate, BusinessReserveKind brKind)
		{
			IDictionary<string, IList<ShopPlan2>> table =
				new Dictionary<string, IList<ShopPlan2>>();

			this.InitializeParameter();

			this.AddParameter("?StartDate", startDate);
			this.AddParameter("?EndDate", endDate);

			// The query id is the base class's sqlId, and ?EndDate receives the already extended
			// end date passed in by the callers.
			IDataReader reader = this.GetReader(this.sqlId);

			if (reader == null)
			{
				return null;
			}

			while (reader.Read())
			{
				// キャッシュしてDTOを取得
				ShopPlan2 dto = this.GetCacheDto(reader) as ShopPlan2;

				// このDTOのsubkeyに該当するリストが
				// テーブルに存在しない場合は追加しておく
				string subKey = dto.SubKey;
				// A key is added for every row's SubKey, but a row joins its list only when brKind
				// is null or equal, so some lists in the result can be empty.
				if (!table.ContainsKey(subKey))
				{
					table.Add(subKey, new List<ShopPlan2>());
				}

				if (brKind == null || dto.BRKind.Equals(brKind))
				{
					table[subKey].Add(dto);
				}
			}
			reader.Close();

			// 取得が取得対象の期間の全部が終わったので、取得済み日付リストに
			// 取得対象の日付を加える。

			for (DateTime targetDate = startDate;
				targetDate <= endDate; targetDate = targetDate.AddDays(1))
			{
				// Days are recorded only after all rows are read; when the reader is null the
				// method returns earlier and no day is marked as fetched.
				if (!this.gotDateList.Contains(targetDate))
				{
					this.gotDateList.Add(targetDate);
				}
			}

			return table;
		}

		/// <summary>
		/// Returns the live cache dictionary itself, so callers see and share every sublist that
		/// GetCacheDto fills.
		/// </summary>
		public IDictionary<string, IList<ShopPlan2>> GetSubListCollection()
		{
			if (this.subListCollection == null)
			{
				this.Initialize();
			}
			return this.subListCollection;
		}
	}
}
