/*
 * Holds one register-check record: register, history and sequence identifiers, check status, the
 * float setup, check start, end and confirmation timestamps, period sales and cash movements,
 * counted cash, difference and reason. The constructor fills every field so that Clone, which
 * calls Clone on the Time, Name, Money and status objects without null checks, can run on a new
 * record. Key joins the three identifiers. GetCheckRangeText formats the check start and end as
 * one display string.
 */
using System;
using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Sys;

namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	/// レジ点検データ構造体を定義します。
	/// </summary>
	public sealed class RegisterCheck : AbstractDtoBase
	{
		/// <summary>
		/// レジ締時にDBに保存を行うためnamespace内のクラスで使用するコンストラクタです。
		/// DTO内でfiledをnewしています。
		/// </summary>
		public RegisterCheck()
		{
			// The identifiers start as empty strings, so a new record's Key is "" until they are
			// set.
			this.registerCode = "";
			this.historyNumber = "";
			this.sequence = "";
			// A new record starts in the CheckStatusKind.NoCheck state.
			this.checkStatusKind = CheckStatusKind.NoCheck;
			// Dates start at SalonFactoryCommon.NULL_DATE and each time at a new Time, so no date
			// or time field is left null.
			this.prepareDate = SalonFactoryCommon.NULL_DATE;
			this.prepareTime = new Time();
			this.prepareEmployeeCode = "";
			this.preEmployeeName = new Name();
			this.prepareMoney = new Money();
			this.checkStartDate = SalonFactoryCommon.NULL_DATE;
			this.checkStartTime = new Time();
			this.checkEndDate = SalonFactoryCommon.NULL_DATE;
			this.checkEndTime = new Time();
			this.confirmDate = SalonFactoryCommon.NULL_DATE;
			this.confirmTime = new Time();
			this.confirmEmployeeCode = "";
			// The period amounts start at zero, while prepareMoney and registerMoney are Money
			// objects rather than decimals.
			this.salesMoney = 0;
			this.cashSalesMoney = 0;
			this.registerInMoney = 0;
			this.registerOutMoney = 0;
			this.registerMoney = new Money();
			this.differenceMoney = 0;
			this.reason = "";
			this.employeeName = new Name();
		}
		/// <summary>
		/// レジ番号
		/// </summary>
		private string registerCode;

		/// <summary>
		/// 履歴番号
		/// </summary>
		private string historyNumber;

		/// <summary>
		/// 点検順序
		/// </summary>
		private string sequence;

		/// <summary>
		/// レジ点検状態
		/// </summary>
		private CheckStatusKind checkStatusKind;

		/// <summary>
		/// 準備金設定日
		/// </summary>
		private DateTime prepareDate;

		/// <summary>
		/// 準備金設定時刻
		/// </summary>
		private Time prepareTime;

		/// <summary>
		/// 準備金設定スタッフ番号
		/// </summary>
		private string prepareEmployeeCode;

		/// <summary>
		/// 準備金設定スタッフ名
		/// </summary>
		private Name preEmployeeName;

		/// <summary>
		/// 準備金
		/// </summary>
		private Money prepareMoney;

		/// <summary>
		/// レジ点検（開始）日
		/// </summary>
		private DateTime checkStartDate;

		/// <summary>
		/// レジ点検（開始）時刻
		/// </summary>
		private Time checkStartTime;

		/// <summary>
		/// レジ点検（終了）日
		/// </summary>
		private DateTime checkEndDate;

		/// <summary>
		/// レジ点検（終了）時刻
		/// </summary>
		private Time checkEndTime;

		/// <summary>
		/// レジ点検確定日
		/// </summary>
		private DateTime confirmDate;

		/// <summary>
		/// レジ点検確定時刻
		/// </summary>
		private Time confirmTime;

		/// <summary>
		/// レジ点検確定スタッフ番号
		/// </summary>
		private string confirmEmployeeCode;

		/// <summary>
		/// 期中売上金額
		/// </summary>
		private decimal salesMoney;

		/// <summary>
		/// 期中売上現金払金額
		/// </summary>
		private decimal cashSalesMoney;

		/// <summary>
		/// 期中入金額
		/// </summary>
		private decimal registerInMoney;

		/// <summary>
		/// 期中出金額
		/// </summary>
		private decimal registerOutMoney;

		/// <summary>
		/// レジ内現金額
		/// </summary>
		private Money registerMoney;

		/// <summary>
		/// 差異金額
		/// </summary>
		private decimal differenceMoney;

		/// <summary>
		/// 差異理由
		/// </summary>
		private string reason;

		/// <summary>
		/// 従業員名
		/// </summary>
		private Name employeeName;


		/// <summary>
		/// レジ番号を取得・設定します。
		/// </summary>
		public string RegisterCode
		{
			get
			{
				return this.registerCode;
			}
			set
			{
				this.registerCode = value;
			}
		}

		/// <summary>
		/// 履歴番号を取得・設定します。
		/// </summary>
		public string HistoryNumber
		{
			get
			{
				return this.historyNumber;
			}
			set
			{
				this.historyNumber = value;
			}
		}

		/// <summary>
		/// 点検順序を取得・設定します。
		/// </summary>
		public string Sequence
		{
			get
			{
				return this.sequence;
			}
			set
			{
				this.sequence = value;
			}
		}

		/// <summary>
		/// レジ点検状態を取得・設定します。
		/// </summary>
		public CheckStatusKind CheckStatusKind
		{
			get
			{
				return this.checkStatusKind;
			}
			set
			{
				this.checkStatusKind = value;
			}
		}

		/// <summary>
		/// 準備金設定日を取得・設定します。
		/// </summary>
		public DateTime PrepareDate
		{
			get
			{
				return this.prepareDate;
			}
			set
			{
				this.prepareDate = value;
			}
		}

		/// <summary>
		/// 準備金設定時刻を取得・設定します。
		/// </summary>
		public Time PrepareTime
		{
			get
			{
				return this.prepareTime;
			}
			set
			{
				this.prepareTime = value;
			}
		}

		/// <summary>
		/// 準備金設定スタッフ番号を取得・設定します。
		/// </summary>
		public string PrepareEmployeeCode
		{
			get
			{
				return this.prepareEmployeeCode;
			}
			set
			{
				this.prepareEmployeeCode = value;
			}
		}

		/// <summary>
		/// 準備金設定スタッフ名を取得・設定します。
		/// </summary>
		public Name PreEmployeeName
		{
			// PreEmployeeName and EmployeeName are separate Name objects, and each is cloned
			// separately in Clone.
			get
			{
				return this.preEmployeeName;
			}
			set
			{
				this.preEmployeeName = value;
			}
		}

		/// <summary>
		/// 準備金を取得・設定します。
		/// </summary>
		public Money PrepareMoney
		{
			get
			{
				return this.prepareMoney;
			}
			set
			{
				this.prepareMoney = value;
			}
		}

		/// <summary>
		/// レジ点検（開始）日を取得・設定します。
		/// </summary>
		public DateTime CheckStartDate
		{
			get
			{
				return this.checkStartDate;
			}
			set
			{
				this.checkStartDate = value;
			}
		}

		/// <summary>
		/// レジ点検（開始）時刻を取得・設定します。
		/// </summary>
		public Time CheckStartTime
		{
			get
			{
				return this.checkStartTime;
			}
			set
			{
				this.checkStartTime = value;
			}
		}

		/// <summary>
		/// レジ点検（終了）日を取得・設定します。
		/// </summary>
		public DateTime CheckEndDate
		{
			get
			{
				return this.checkEndDate;
			}
			set
			{
				this.checkEndDate = value;
			}
		}

		/// <summary>
		/// レジ点検（終了）時刻を取得・設定します。
		/// </summary>
		public Time CheckEndTime
		{
			get
			{
				return this.checkEndTime;
			}
			set
			{
				this.checkEndTime = value;
			}
		}

		/// <summary>
		/// レジ点検確定日を取得・設定します。
		/// </summary>
		public DateTime ConfirmDate
		{
			get
			{
				return this.confirmDate;
			}
			set
			{
				this.confirmDate = value;
			}
		}

		/// <summary>
		/// レジ点検確定時刻を取得・設定します。
		/// </summary>
		public Time ConfirmTime
		{
			get
			{
				return this.confirmTime;
			}
			set
			{
				this.confirmTime = value;
			}
		}

		/// <summary>
		/// レジ点検確定スタッフ番号を取得・設定します。
		/// </summary>
		public string ConfirmEmployeeCode
		{
			get
			{
				return this.confirmEmployeeCode;
			}
			set
			{
				this.confirmEmployeeCode = value;
			}
		}

		/// <summary>
		/// 期中売上金額を取得・設定します。
		/// </summary>
		public decimal SalesMoney
		{
			get
			{
				return this.salesMoney;
			}
			set
			{
				this.salesMoney = value;
			}
		}

		/// <summary>
		/// 期中売上現金払金額を取得・設定します。
		/// </summary>
		public decimal CashSalesMoney
		{
			get
			{
				return this.cashSalesMoney;
			}
			set
			{
				this.cashSalesMoney = value;
			}
		}

		/// <summary>
		/// 期中入金額を取得・設定します。
		/// </summary>
		public decimal RegisterInMoney
		{
			get
			{
				return this.registerInMoney;
			}
			set
			{
				this.registerInMoney = value;
			}
		}

		/// <summary>
		/// 期中出金額を取得・設定します。
		/// </summary>
		public decimal RegisterOutMoney
		{
			get
			{
				return this.registerOutMoney;
			}
			set
			{
				this.registerOutMoney = value;
			}
		}

		/// <summary>
		/// レジ内現金額を取得・設定します。
		/// </summary>
		public Money RegisterMoney
		{
			// Unlike the decimal amounts around it, this is a Money object, and Clone copies it
			// with Money.Clone.
			get
			{
				return this.registerMoney;
			}
			set
			{
				this.registerMoney = value;
			}
		}

		/// <summary>
		/// 差異金額を取得・設定します。
		/// </summary>
		public decimal DifferenceMoney
		{
			// This value is stored as assigned; this class never computes it from the sales, in,
			// out or counted amounts.
			get
			{
				return this.differenceMoney;
			}
			set
			{
				this.differenceMoney = value;
			}
		}

		/// <summary>
		/// 差異理由を取得・設定します。
		/// </summary>
		public string Reason
		{
			get
			{
				return this.reason;
			}
			set
			{
				this.reason = value;
			}
		}

		/// <summary>
		/// 従業員名を取得・設定します。
		/// </summary>
		public Name EmployeeName
		{
			get
			{
				return this.employeeName;
			}
			set
			{
				this.employeeName = value;
			}
		}


		override public string Key
		{
			get
			{
				// The parts are joined without a separator, e.g. "01", "2" and "3" give "0123", as
				// do "0", "12" and "3"; a null part adds nothing to the string.
				return this.registerCode + this.historyNumber + this.sequence;
			}
		}



		/// <summary>
		/// このインスタンスのクローンを生成します。
		/// </summary>
		/// <returns>このインスタンスのクローンを返します。</returns>
		public RegisterCheck Clone()
		{
			// Strings, DateTimes and decimals are assigned directly, and every object field goes
			// through its own Clone; a null object field throws a NullReferenceException here.
			RegisterCheck copy = new RegisterCheck();
			copy.RegisterCode = this.registerCode;
			copy.HistoryNumber = this.historyNumber;
			copy.Sequence = this.sequence;
			copy.CheckStatusKind = this.checkStatusKind.Clone();
			copy.PrepareDate = this.prepareDate;
			copy.PrepareTime = this.prepareTime.Clone();
			copy.PrepareEmployeeCode = this.prepareEmployeeCode;
			copy.PreEmployeeName = this.preEmployeeName.Clone();
			copy.PrepareMoney = this.prepareMoney.Clone();
			copy.CheckStartDate = this.checkStartDate;
			copy.CheckStartTime = this.checkStartTime.Clone();
			copy.CheckEndDate = this.checkEndDate;
			copy.CheckEndTime = this.checkEndTime.Clone();
			copy.ConfirmDate = this.confirmDate;
			copy.ConfirmTime = this.confirmTime.Clone();
			copy.ConfirmEmployeeCode = this.confirmEmployeeCode;
			copy.SalesMoney = this.salesMoney;
			copy.CashSalesMoney = this.cashSalesMoney;
			copy.RegisterInMoney = this.registerInMoney;
			copy.RegisterOutMoney = this.registerOutMoney;
			copy.RegisterMoney = this.registerMoney.Clone();
			copy.DifferenceMoney = this.differenceMoney;
			copy.Reason = this.reason;
			// RowID is taken from the protected base field so the copy maps to the same row.
			copy.RowID = this.rowId;
			copy.EmployeeName = this.employeeName.Clone();
			return copy;
		}

		public string GetCheckRangeText()
		{
			// ToShortDateString uses the current culture's short date pattern and the Time values
			// are appended through their ToString, giving "start-date start-time～end-date
			// end-time" with a full-width wave dash.
			return this.checkStartDate.ToShortDateString()
				+ " "	// スペースは半角
				+ this.checkStartTime + "～" + this.checkEndDate.ToShortDateString() + " " + this.checkEndTime;
		}
	}
}
