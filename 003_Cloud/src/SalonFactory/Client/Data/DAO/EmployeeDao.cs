/*
 * Reads and writes employee master rows through one shared DAO instance. The base class keeps the
 * cache, and GetCacheDto fills it with lightweight Employee objects. Three derived lists are built
 * together in one pass over the cached DTOs on first request and dropped whenever ClearCache runs:
 * all employees, active ones, and active designatable ones. Full-detail reads map every column,
 * including a joined user record, and GetFullEmployeeList also refills the cache from the same
 * rows. Insert and Update give the DTO a fresh RowID, and Delete queues several statements and
 * runs them together with TransactionExecute.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Data.DAO
{

	/// <summary>
	/// 従業員マスタ情報の管理を行う。
	/// </summary>
	public sealed class EmployeeDao : AbstractCacheDaoBase
	{

		#region 自身のSingleton。

		/// <summary>
		/// 従業員マスタ情報Daoコンストラクタ。
		/// </summary>
		private EmployeeDao() : base("EMPS061001") { }

		/// <summary>
		/// 従業員マスタ情報Daoのインスタンスを1つのみ生成するSingleton
		/// </summary>
		private static EmployeeDao instance = new EmployeeDao();

		/// <summary>
		/// 従業員マスタ情報Daoのインスタンスを1つのみ生成するSingleton
		/// </summary>
		/// <returns>従業員マスタ情報Daoのインスタンス</returns>
		public static EmployeeDao Create()
		{
			// The instance is created once by the static initializer, so every caller shares one
			// cache and the three list fields, and a ClearCache on it affects all of them.
			return instance;
		}

		#endregion

		/// <summary>
		/// DataReaderからキャッシュ対象となるDTOを取得する。
		/// </summary>
		/// <param name="reader">キャッシュ対象となるDTOの内容を格納したデータリーダ</param>
		/// <returns>キャッシュ対象となるDTO</returns>
		protected override IDto GetCacheDto(IDataReader reader)
		{
			// Builds the lightweight Employee that the base cache stores. It reads only the code,
			// kind, name, work and leave times, designate and active kinds, RowID and cash
			// register password, so cached objects lack the address, contact, pay and user details
			// that GetFullEmployee fills.
			Employee dto = new Employee();
			dto.EmployeeCode = GetString(reader, "EmployeeCode");
			dto.EmployeeKind.Kind = GetString(reader, "EmployeeKind");
			dto.Name.Surname = GetString(reader, "NameS");
			dto.Name.Firstname = GetString(reader, "NameF");
			dto.WorkTime = GetTime(reader, "WorkTime");
			dto.LeaveTime = GetTime(reader, "LeaveTime");
			dto.DesignateKind.Kind = GetString(reader, "DesignateKind");
			dto.ActiveKind.Kind = GetString(reader, "ActiveKind");
			dto.RowID = GetString(reader, "RowID");

			//PQ稼働対応 DS_01_027 RC
			dto.CashRegPassword = GetString(reader, "CashRegisterPassword");
			return dto;
		}


		#region キャッシュ目的の参照メソッド

		/// <summary>従業員情報リストのキャッシュ。(引渡し用)</summary>
		private IList<Employee> employeeList = null;

		/// <summary>活性従業員情報リストのキャッシュ。(引渡し用)</summary>
		private IList<Employee> activeEmployeeList = null;

		/// <summary>予約指名従業員情報リストのキャッシュ。(引渡し用)</summary>
		private IList<Employee> reserveEmployeeList = null;

		/// <summary>
		/// キャッシュを初期化する。
		/// </summary>
		protected override void ClearCache()
		{
			// 親のキャッシュを初期化する。
			base.ClearCache();

			// 自分のキャッシュを初期化し、次回使用時に再度内部のSQLを発行するようにする。
			this.employeeList = null;
			this.activeEmployeeList = null;
			this.reserveEmployeeList = null;
		}

		/// <summary>
		/// 全従業員情報リストを取得する。
		/// </summary>
		/// <returns>全従業員情報リスト</returns>
		public IList<Employee> GetEmployeeList()
		{
			// Each getter checks only its own field, but CreateEmploeeList replaces all three
			// lists at once, so calling any getter after ClearCache rebuilds the other two as well
			// and keeps them consistent with each other.
			if (this.employeeList == null)
			{
				this.CreateEmploeeList();
			}

			// The returned list is the field itself, not a copy, so changes a caller makes to it
			// are seen by later callers until the next ClearCache.
			return this.employeeList;
		}

		/// <summary>
		/// 活性の従業員情報リストを取得する。
		/// </summary>
		/// <returns>活性の従業員情報リスト</returns>
		public IList<Employee> GetActiveEmployeeList()
		{
			if (this.activeEmployeeList == null)
			{
				this.CreateEmploeeList();
			}

			return this.activeEmployeeList;
		}

		/// <summary>
		/// 予約指名可能の従業員情報リストを取得する。
		/// </summary>
		/// <returns>予約指名可能の従業員情報リスト</returns>
		public IList<Employee> GetReserveEmployeeList()
		{
			if (this.reserveEmployeeList == null)
			{
				this.CreateEmploeeList();
			}

			return this.reserveEmployeeList;
		}

		/// <summary>
		/// 活性・指名可能なリストの生成
		/// </summary>
		private void CreateEmploeeList()
		{
			// All three lists are rebuilt from scratch from GetDtoList on every call and replace
			// any previous lists.
			this.employeeList = new List<Employee>();
			this.activeEmployeeList = new List<Employee>();
			this.reserveEmployeeList = new List<Employee>();

			foreach (Employee employee in this.GetDtoList())
			{
				this.employeeList.Add(employee);
				// Nesting makes the reserve list a subset of the active list. Example: an inactive
				// but designatable employee lands in the full list only, and an active,
				// non-designatable one lands in the full and active lists.
				if (employee.ActiveKind.IsActive())
				{
					this.activeEmployeeList.Add(employee);
					if (employee.DesignateKind.IsDesignate())
					{
						this.reserveEmployeeList.Add(employee);
					}
				}
			}
		}

		/// <summary>
		/// 全従業員情報リストを取得する。
		/// </summary>
		/// <returns>全従業員情報リスト</returns>
		public IList<Employee> GetFullEmployeeList()
		{
			// The returned list holds full-detail Employee objects, while the cache receives
			// separate lightweight objects built by GetCacheDto from the same rows.
			IList<Employee> employeeList = new List<Employee>();

			// Clearing first drops the base cache and the three derived lists, so the rows read
			// below become the cache contents and the next list getter rebuilds from them. If the
			// reader is null, the method returns with the cache already cleared.
			this.ClearCache();

			this.InitializeParameter();

			IDataReader reader = this.GetReader("EMPS061002");

			if (reader == null)
			{
				return null;
			}

			while (reader.Read())
			{
				// キャッシュしてDTOを取得
				this.AddCache(this.GetCacheDto(reader));
				// Both mappings read the same current row before the next Read advances it.
				employeeList.Add(this.GetFullEmployee(reader));
			}
			reader.Close();

			return employeeList;
		}

		/// <summary>
		/// DataReaderから全従業員情報を取得する。
		/// </summary>
		/// <param name="reader">
		///		キャッシュ対象となるDTOの内容を格納したデータリーダ
		/// </param>
		/// <returns>全従業員情報</returns>
		private Employee GetFullEmployee(IDataReader reader)
		{
			// Maps every column of a full employee row and reads the same column names for rows
			// from both callers' queries.
			Employee dto = new Employee();
			dto.EmployeeCode = GetString(reader, "EmployeeCode");
			dto.EmployeeKind.Kind = GetString(reader, "EmployeeKind");
			dto.Name.Surname = GetString(reader, "NameS");
			dto.Name.Firstname = GetString(reader, "NameF");
			dto.KanaName.Surname = GetString(reader, "KanaNameS");
			dto.KanaName.Firstname = GetString(reader, "KanaNameF");
			dto.SexKind.Kind = GetString(reader, "SexKind");
			dto.Birthday = GetDateTime(reader, "Birthday");
			dto.Address.Number.High = GetString(reader, "AddressNumberH");
			dto.Address.Number.Low = GetString(reader, "AddressNumberL");
			dto.Address.Kind.Kind = GetString(reader, "AddressKind");
			dto.Address.Name1 = GetString(reader, "AddressName1");
			dto.Address.Name2 = GetString(reader, "AddressName2");
			dto.Address.Name3 = GetString(reader, "AddressName3");
			dto.Address.Name4 = GetString(reader, "AddressName4");
			dto.Tel.Tel1 = GetString(reader, "Tel1");
			dto.Tel.Tel2 = GetString(reader, "Tel2");
			dto.Tel.Tel3 = GetString(reader, "Tel3");
			dto.Cellular.Tel1 = GetString(reader, "Cellular1");
			dto.Cellular.Tel2 = GetString(reader, "Cellular2");
			dto.Cellular.Tel3 = GetString(reader, "Cellular3");
			dto.Mail.User = GetString(reader, "EmailUser");
			dto.Mail.Domain = GetString(reader, "EmailServer");
			dto.Remark = GetString(reader, "Remark");
			dto.EmployKind = GetString(reader, "EmployKind");
			dto.EnterDate = GetDateTime(reader, "EnterDate");
			dto.RetireDate = GetDateTime(reader, "RetireDate");
			dto.RetireDetail = GetString(reader, "RetireDetail");

			// When the 24-hour time option is off, the stored WorkTimeKind column is ignored and
			// SetNormal forces the kind to normal.
			if (ResourceManager.Option.IsTime24Available())
			{
				dto.WorkTimeKind.Kind = GetString(reader, "WorkTimeKind");
			}
			else
			{
				dto.WorkTimeKind.SetNormal();
			}
			dto.WorkTime = GetTime(reader, "WorkTime");
			dto.LeaveTime = GetTime(reader, "LeaveTime");
			dto.RankCode = GetString(reader, "RankCode");
			dto.PaidHoliday = GetString(reader, "PaidHoliday");
			dto.PayKind = GetString(reader, "PayKind");
			dto.Pay = GetString(reader, "Pay");
			dto.DesignateKind.Kind = GetString(reader, "DesignateKind");
			// ReservePossibleNumber is read as text and converted with Convert.ToInt32, which
			// throws a FormatException for text that is not an integer.
			dto.ReservePossibleNumber =
				Convert.ToInt32(GetString(reader, "ReservePossibleNumber"));
			dto.CashRegPassword = GetString(reader, "CashRegisterPassword");
			dto.ActiveKind.Kind = GetString(reader, "ActiveKind");
			dto.RowID = GetString(reader, "RowID");

			// USERが設定されていたら、結合する。
			string userCode = GetString(reader, "UserCode");
			// A user record is attached only when the UserCode column reads as non-empty;
			// otherwise dto.User keeps the value the Employee constructor gave it. The user's row
			// version comes from RowID2, kept apart from the employee's RowID.
			if (userCode != "")
			{
				dto.User = new User();
				dto.User.UserCode = userCode;
				dto.User.UserPassword = GetString(reader, "UserPassword");
				dto.User.EmployeeCode = GetString(reader, "EmployeeCode");
				dto.User.UserName = GetString(reader, "UserName");
				dto.User.AuthorizeFlag =
					new AuthorizeFlag(GetString(reader, "AuthorizeFlag"));
				dto.User.RowID = GetString(reader, "RowID2");
			}

			return dto;
		}

		/// <summary>
		/// 指定のキーに対応する従業員マスタ情報を取得する。
		/// </summary>
		/// <param name="key">キー文字列</param>
		/// <returns>指定のキーに対応する従業員情報</returns>
		public Employee GetEmployee(string key)
		{
			return this.GetDto(key) as Employee;
		}

		/// <summary>
		/// 指定した従業員を取得します。
		/// </summary>
		/// <param name="employeeCode">取得対象の従業員コード</param>
		/// <returns>指定した従業員データ</returns>
		public Employee GetFullEmployee(string employeeCode)
		{
			// Reads only the first row returned for the code and leaves the cache untouched. It
			// returns null both when the reader can't be obtained and when no row comes back.
			this.InitializeParameter();
			this.AddParameter("?EmployeeCode", employeeCode);

			IDataReader reader = this.GetReader("EMPS061003");

			if (reader == null)
			{
				return null;
			}

			Employee employee = null;
			if (reader.Read())
			{
				employee = this.GetFullEmployee(reader);
			}
			reader.Close();

			return employee;
		}

		#endregion

		#region メンテナンス目的のメソッド

		/// <summary>
		/// 従業員情報の登録を行う。
		/// </summary>
		/// <param name="employee">登録する従業員情報</param>
		/// <returns>登録件数</returns>
		public int Insert(Employee employee)
		{
			this.InitializeParameter();
			// The new RowID is written onto the passed employee before binding, so after the call
			// the object carries the value bound as ?NewRowID.
			employee.RowID = this.GetNewRowID();

			this.AddParameter("?NewRowID", employee.RowID);
			this.AddParameter("?EmployeeCode", employee.EmployeeCode);
			this.AddParameter("?EmployeeKind", employee.EmployeeKind.Kind);
			this.AddParameter("?NameS", employee.Name.Surname);
			this.AddParameter("?NameF", employee.Name.Firstname);
			this.AddParameter("?KanaNameS", employee.KanaName.Surname);
			this.AddParameter("?KanaNameF", employee.KanaName.Firstname);
			this.AddParameter("?SexKind", employee.SexKind.Kind);
			this.AddParameter("?Birthday", employee.Birthday);
			this.AddParameter("?AddressNumberH", employee.Address.Number.High);
			this.AddParameter("?AddressNumberL", employee.Address.Number.Low);
			this.AddParameter("?AddressKind", employee.Address.Kind.Kind);
			this.AddParameter("?AddressName1", employee.Address.Name1);
			this.AddParameter("?AddressName2", employee.Address.Name2);
			this.AddParameter("?AddressName3", employee.Address.Name3);
			this.AddParameter("?AddressName4", employee.Address.Name4);
			this.AddParameter("?Tel1", employee.Tel.Tel1);
			this.AddParameter("?Tel2", employee.Tel.Tel2);
			this.AddParameter("?Tel3", employee.Tel.Tel3);
			this.AddParameter("?Cellular1", employee.Cellular.Tel1);
			this.AddParameter("?Cellular2", employee.Cellular.Tel2);
			this.AddParameter("?Cellular3", employee.Cellular.Tel3);
			this.AddParameter("?EmailUser", employee.Mail.User);
			this.AddParameter("?EmailServer", employee.Mail.Domain);
			this.AddParameter("?Remark", employee.Remark);
			this.AddParameter("?EmployKind", employee.EmployKind);
			this.AddParameter("?EnterDate", employee.EnterDate);
			this.AddParameter("?RetireDate", employee.RetireDate);
			this.AddParameter("?RetireDetail", employee.RetireDetail);
			this.AddParameter("?WorkTimeKind", employee.WorkTimeKind.Kind);
			this.AddParameter("?WorkTime", employee.WorkTime.ToString());
			this.AddParameter("?LeaveTime", employee.LeaveTime.ToString());
			this.AddParameter("?RankCode", employee.RankCode);
			// PaidHoliday and Pay are always inserted as "0" and AuthorizeFlag as null, whatever
			// the employee holds. Only Update writes the employee's own PaidHoliday and Pay.
			this.AddParameter("?PaidHoliday", "0");
			this.AddParameter("?PayKind", employee.PayKind);
			this.AddParameter("?Pay", "0");
			this.AddParameter("?AuthorizeFlag", null);
			this.AddParameter("?DesignateKind", employee.DesignateKind.Kind);
			this.AddParameter("?ReservePossibleNumber", employee.ReservePossibleNumber.ToString());

			//PQ稼働対応 DS_01_027 RC
			this.AddParameter("?CashRegisterPassword", employee.CashRegPassword);
			this.AddParameter("?ActiveKind", employee.ActiveKind.Kind);

			return this.ExecuteInsert("EMPI062001", 1);
		}

		/// <summary>
		/// 従業員情報の更新を行う。
		/// </summary>
		/// <param name="employee">更新する従業員情報</param>
		/// <returns>更新件数</returns>
		public int Update(Employee employee)
		{
			this.InitializeParameter();
			this.AddParameter("?EmployeeCode", employee.EmployeeCode);
			// Order matters: ?RowID is bound with the employee's current RowID before that
			// property is replaced. The statement therefore gets the old value as ?RowID and the
			// new one as ?NewRowID, and the object keeps the new value afterwards.
			this.AddParameter("?RowID", employee.RowID);
			employee.RowID = this.GetNewRowID();

			this.AddParameter("?NewRowID", employee.RowID);
			this.AddParameter("?EmployeeKind", employee.EmployeeKind.Kind);
			this.AddParameter("?NameS", employee.Name.Surname);
			this.AddParameter("?NameF", employee.Name.Firstname);
			this.AddParameter("?KanaNameS", employee.KanaName.Surname);
			this.AddParameter("?KanaNameF", employee.KanaName.Firstname);
			this.AddParameter("?SexKind", employee.SexKind.Kind);
			this.AddParameter("?Birthday", employee.Birthday);
			this.AddParameter("?AddressNumberH", employee.Address.Number.High);
			this.AddParameter("?AddressNumberL", employee.Address.Number.Low);
			this.AddParameter("?AddressKind", employee.Address.Kind.Kind);
			this.AddParameter("?AddressName1", employee.Address.Name1);
			this.AddParameter("?AddressName2", employee.Address.Name2);
			this.AddParameter("?AddressName3", employee.Address.Name3);
			this.AddParameter("?AddressName4", employee.Address.Name4);
			this.AddParameter("?Tel1", employee.Tel.Tel1);
			this.AddParameter("?Tel2", employee.Tel.Tel2);
			this.AddParameter("?Tel3", employee.Tel.Tel3);
			this.AddParameter("?Cellular1", employee.Cellular.Tel1);
			this.AddParameter("?Cellular2", employee.Cellular.Tel2);
			this.AddParameter("?Cellular3", employee.Cellular.Tel3);
			this.AddParameter("?EmailUser", employee.Mail.User);
			this.AddParameter("?EmailServer", employee.Mail.Domain);
			this.AddParameter("?Remark", employee.Remark);
			this.AddParameter("?EmployKind", employee.EmployKind);
			this.AddParameter("?EnterDate", employee.EnterDate);
			this.AddParameter("?RetireDate", employee.RetireDate);
			this.AddParameter("?RetireDetail", employee.RetireDetail);
			this.AddParameter("?WorkTimeKind", employee.WorkTimeKind.Kind);
			this.AddParameter("?WorkTime", employee.WorkTime.ToString());
			this.AddParameter("?LeaveTime", employee.LeaveTime.ToString());
			this.AddParameter("?RankCode", employee.RankCode);
			this.AddParameter("?PaidHoliday", employee.PaidHoliday);
			this.AddParameter("?PayKind", employee.PayKind);
			this.AddParameter("?Pay", employee.Pay);
			this.AddParameter("?DesignateKind", employee.DesignateKind.Kind);
			this.AddParameter("?ReservePossibleNumber", employee.ReservePossibleNumber.ToString());

			//PQ稼働対応 DS_01_027 RC
			this.AddParameter("?CashRegisterPassword", employee.CashRegPassword);
			this.AddParameter("?ActiveKind", employee.ActiveKind.Kind);

			return this.ExecuteUpdate("EMPU062001", 1);
		}

		/// <summary>
		/// 従業員情報の削除を行う。
		/// </summary>
		/// <param name="employee">削除する従業員情報</param>
		/// <returns>削除件数</returns>
		public int Delete(Employee employee)
		{

			// Statements are only queued by TransactionAdd and run when TransactionExecute is
			// called, whose result is returned. The employee row is bound by code and RowID, the
			// user row is added only if employee.User is set, and three more statements are bound
			// by employee code alone.
			this.InitializeParameter();
			this.AddParameter("?EmployeeCode", employee.EmployeeCode);
			this.AddParameter("?RowID", employee.RowID);

			this.TransactionAdd("EMPD062001", 1);

			if (employee.User != null)
			{
				this.InitializeParameter();
				this.AddParameter("?EmployeeCode", employee.EmployeeCode);
				this.AddParameter("?UserCode", employee.User.UserCode);
				this.AddParameter("?RowID", employee.User.RowID);

				this.TransactionAdd("USRD062001", 1);
			}

			this.InitializeParameter();
			this.AddParameter("?EmployeeCode", employee.EmployeeCode);
			this.TransactionAdd("WPLD062001");

			this.InitializeParameter();
			this.AddParameter("?EmployeeCode", employee.EmployeeCode);
			this.TransactionAdd("WPED062001");

			this.InitializeParameter();
			this.AddParameter("?EmployeeCode", employee.EmployeeCode);
			this.TransactionAdd("HOLD062001");

			return this.TransactionExecute();
		}

		#endregion

		#region 削除する際の使用チェック
		/// <summary>
		/// 指定の従業員による使用チェックを行う。
		/// </summary>
		/// <param name="employee">使用チェック対象の従業員</param>
		/// <returns>使用チェック結果</returns>
		public IList<string> UsingCheck(Employee employee)
		{
			// Returns a label for each related data kind (customer, reservation, sales) whose
			// count for this employee is above zero. It returns an empty list when no count is,
			// and null only when the reader can't be obtained.
			this.InitializeParameter();
			this.AddParameter("?EmployeeCode", employee.EmployeeCode);

			IDataReader reader = this.GetReader("EMPS062011");

			if (reader == null)
			{
				return null;
			}

			// The -1 defaults mean no label is added when the query yields no row. Example:
			// CST_COUNT 2, RSV_COUNT 0 and SLC_COUNT 7 give the customer and sales labels, in that
			// order.
			int customerCount = -1;
			int reserveCount = -1;
			int salesCount = -1;
			if (reader.Read())
			{
				customerCount = int.Parse(reader["CST_COUNT"].ToString());
				reserveCount = int.Parse(reader["RSV_COUNT"].ToString());
				salesCount = int.Parse(reader["SLC_COUNT"].ToString());
			}
			reader.Close();

			IList<string> datalist = new List<string>();

			if (customerCount > 0)
			{
				datalist.Add("顧客情報（担当）");
			}

			if (reserveCount > 0)
			{
				datalist.Add("予約情報（担当）");
			}

			if (salesCount > 0)
			{
				datalist.Add("売上情報（担当）");
			}
			return datalist;
		}

		/// <summary>
		/// 選択中の従業員コードが存在するかどうか確認する。
		/// </summary>
		/// <param name="employee">選択中の従業員</param>
		/// <returns>-1：検索失敗　0：存在しない　1：存在する</returns>
		public int EmployeeCodeCount(Employee employee)
		{
			this.InitializeParameter();
			this.AddParameter("?EmployeeCode", employee.EmployeeCode);

			IDataReader reader = this.GetReader("EMPS062012");

			if (reader == null)
			{
				return -1;
			}

			// count stays -1 when the query returns no row, so -1 covers both that case and a
			// missing reader.
			int count = -1;
			if (reader.Read())
			{
				count = int.Parse(reader["COUNT"].ToString());
			}
			reader.Close();

			return count;
		}

		/// <summary>
		/// 稼働状態のチェック
		/// </summary>
		/// <param name="employee">選択中の従業員</param>
		/// <returns>-1：検索失敗　0：稼働中　1：稼働中以外</returns>
		public int GetActiveCount(Employee employee)
		{
			this.InitializeParameter();
			this.AddParameter("?EmployeeCode", employee.EmployeeCode);

			IDataReader reader = this.GetReader("EMPS062013");

			if (reader == null)
			{
				return -1;
			}

			// Same pattern as EmployeeCodeCount: -1 when the reader is null or has no row,
			// otherwise the COUNT column as read.
			int count = -1;
			if (reader.Read())
			{
				count = int.Parse(reader["COUNT"].ToString());
			}
			reader.Close();

			return count;

		}
		#endregion

		/// <summary>
		/// 新規従業員コードを返す
		/// </summary>
		/// <returns>新規従業員コード（取得失敗・桁あふれ時はnull）</returns>
		public string GetNewEmployeeCode()
		{
			this.InitializeParameter();

			// Only the first row is read, and its EmployeeCode is taken as the current code to
			// increment.
			IDataReader reader = this.GetReader("EMPS062001", 0, 1);

			if (reader == null)
			{
				return null;
			}

			string count = null;
			if (reader.Read())
			{
				count = reader["EmployeeCode"].ToString();
			}
			reader.Close();

			string returnCode = null;

			// The next code is the read value plus one, zero-padded to seven digits. Example:
			// "0000041" gives 41 + 1 = 42, so "0000042". "9999999" gives 10000000, which is eight
			// characters, so null is returned. With no row, "0000001" is used.
			if (count != null)
			{
				returnCode = (int.Parse(count) + 1).ToString("0000000");
			}
			else
			{
				returnCode = "0000001";
			}

			if (returnCode.Length > 7)
			{
				return null;
			}

			return returnCode;
		}

	}
}
