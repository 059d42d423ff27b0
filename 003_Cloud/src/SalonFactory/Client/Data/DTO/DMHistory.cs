/*
 * Holds one DM send history: header fields such as kind, dates, employee and remark, plus a list
 * of Detail entries, each pairing a customer with a message and its send result. The header is
 * keyed by its history number and each detail by its customer's code. Copy and Clone make deep
 * copies, cloning the kind objects, the employee and every detail. Clone simply copies into a new
 * instance, so both follow the one field list in Copy. GetDMKindName and GetCustomerList derive
 * display text and a cloned customer list from this state.
 */
using System;
using System.Collections.Generic;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Sys;

namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	/// DM送付履歴ヘッド
	/// </summary>
	public sealed class DMHistory: AbstractDtoBase
	{
		private int dmHistoryNumber;
		private DMKind dmKind;
		private DMEmailKind dmEmailKind;
		private DateTime emailSendStartDatetime;
		private DateTime emailSendEndDatetime;
		private DateTime printDatetime;
		private Employee employee;
		private string remark;
		/// <summary>
		/// Replacing this with null makes CloneDetails, Copy and GetCustomerList throw, since they
		/// enumerate it.
		/// </summary>
		private IList<Detail> details;
		private int count;
		private int settingNumber = 0;
		private string overview = "";

		/// <summary>
		/// Dates start at SalonFactoryCommon.NULL_DATE and kinds at None, and the employee and
		/// detail list are created here, so Copy can clone a new instance without meeting nulls.
		/// </summary>
		public DMHistory()
		{
			this.dmHistoryNumber = 0;
			this.dmKind = DMKind.None;
			this.dmEmailKind = DMEmailKind.None;
			this.emailSendStartDatetime = SalonFactoryCommon.NULL_DATE;
			this.emailSendEndDatetime = SalonFactoryCommon.NULL_DATE;
			this.printDatetime = SalonFactoryCommon.NULL_DATE;
			this.employee = new Employee();
			this.remark = "";
			this.details = new List<Detail>();
			this.count = 0;
		}


		public int DMHistoryNumber
		{
			set { this.dmHistoryNumber = value;  }
			get { return this.dmHistoryNumber; }
		}


		public DMKind DMKind
		{
			set { this.dmKind = value;  }
			get { return this.dmKind; }
		}


		public DMEmailKind DMEmailKind
		{
			set { this.dmEmailKind = value;  }
			get { return this.dmEmailKind; }
		}


		public DateTime EmailSendStartDatetime
		{
			set { this.emailSendStartDatetime = value;  }
			get { return this.emailSendStartDatetime; }
		}


		public DateTime EmailSendEndDatetime
		{
			set { this.emailSendEndDatetime = value;  }
			get { return this.emailSendEndDatetime; }
		}


		public DateTime PrintDatetime
		{
			set { this.printDatetime = value;  }
			get { return this.printDatetime; }
		}


		public Employee Employee
		{
			set { this.employee = value;  }
			get { return this.employee; }
		}


		public string Remark
		{
			set { this.remark = value;  }
			get { return this.remark; }
		}


		public IList<Detail> Details
		{
			set { this.details = value;  }
			get { return this.details; }
		}


		/// <summary>
		/// 件数
		/// </summary>
		public int Count
		{
			set { this.count = value; }
			get { return this.count; }
		}


		/// <summary>
		/// 送信設定番号
		/// </summary>
		public int SettingNumber
		{
			set { this.settingNumber = value; }
			get { return this.settingNumber; }
		}


		/// <summary>
		/// DM概要
		/// </summary>
		public string Overview
		{
			set { this.overview = value; }
			get { return this.overview; }
		}


		/// <summary>
		/// キー
		/// </summary>
		public override string Key
		{
			// A new instance has the key "0".
			get { return this.dmHistoryNumber.ToString(); }
		}


		/// <summary>
		/// クラス作成。
		/// </summary>
		/// <param name="dto">対象となるクラス</param>
		public DMHistory Copy(DMHistory dto)
		{
			// Copy calls Clone on the kind objects and the employee, so any of them set to null
			// makes it throw.
			dto.DMEmailKind = this.dmEmailKind.Clone();
			dto.DMHistoryNumber = this.dmHistoryNumber;
			dto.DMKind = this.dmKind.Clone();
			dto.EmailSendEndDatetime = this.emailSendEndDatetime;
			dto.EmailSendStartDatetime = this.emailSendStartDatetime;
			dto.Employee = this.employee.Clone();
			dto.PrintDatetime = this.printDatetime;
			dto.Remark = this.remark;
			dto.RowID = this.rowId;
			// Builds a new list of cloned details, so editing the copy's details leaves this
			// instance's list untouched.
			dto.Details = CloneDetails();
			dto.SettingNumber = this.settingNumber;
			dto.Overview = this.overview;
			dto.Count = this.count;
			return dto;
		}


		/// <summary>
		/// クラス作成。
		/// </summary>
		public DMHistory Clone()
		{
			// Clone depends on Copy for every field, so a new field only needs adding to Copy.
			return this.Copy(new DMHistory());
		}


		/// <summary>
		/// ディールコレクションクラスを作成します。
		/// </summary>
		public IList<Detail> CloneDetails()
		{
			IList<Detail> list = new List<Detail>();
			foreach (Detail detail in this.details)
			{
				list.Add(detail.Clone());
			}
			return list;
		}


		/// <summary>
		/// DM区分名称を取得します。
		/// </summary>
		public string GetDMKindName()
		{
			// The plain name is returned unless the kind is EMail and the email kind is not None;
			// in that case an EMail history whose email kind is named "X" gives the EMail name
			// followed by "(X)".
			string name = this.dmKind.Name;
			if (!DMKind.EMail.IsSameKind(this.dmKind) || 
				(DMKind.EMail.IsSameKind(this.dmKind) && DMEmailKind.None.IsSameKind(this.dmEmailKind)))
			{
				return name;
			}
			return name + "(" + this.dmEmailKind.Name + ")";
		}


		/// <summary>
		/// 顧客のリストを取得
		/// </summary>
		public IList<Customer> GetCustomerList()
		{
			IList<Customer> list = new List<Customer>();
			foreach (Detail detail in this.details)
			{
				// Each customer is cloned, so the returned list can be changed without touching
				// the details; a detail whose Customer is null makes this throw.
				list.Add(detail.Customer.Clone());
			}
			return list;
		}

		/// <summary>
		/// DM送付履歴明細
		/// </summary>
		public sealed class Detail: AbstractDtoBase
		{
			private Customer customer;
			private string subject;
			private string body;
			private EmailSendStatus emailSendStatus;
			private string emailSendError;
			private ReplyKind replyKind;
			private string remark;

			public Detail()
			{
				this.customer = new Customer();
				this.subject = "";
				this.body = "";
				this.emailSendStatus = EmailSendStatus.None;
				this.emailSendError = "";
				this.replyKind = ReplyKind.None;
				this.remark = "";
			}


			public Customer Customer
			{
				set { this.customer = value;  }
				get { return this.customer; }
			}


			public string Subject
			{
				set { this.subject = value;  }
				get { return this.subject; }
			}


			public string Body
			{
				set { this.body = value;  }
				get { return this.body; }
			}


			public EmailSendStatus EmailSendStatus
			{
				set { this.emailSendStatus = value;  }
				get { return this.emailSendStatus; }
			}


			public string EmailSendError
			{
				set { this.emailSendError = value;  }
				get { return this.emailSendError; }
			}


			public ReplyKind ReplyKind
			{
				set { this.replyKind = value;  }
				get { return this.replyKind; }
			}


			public string Remark
			{
				set { this.remark = value;  }
				get { return this.remark; }
			}


			/// <summary>
			/// クラス作成。
			/// </summary>
			/// <param name="dto">対象となるクラス</param>
			public Detail Copy(Detail dto)
			{
				dto.Body = this.body;
				// As in the header, the customer and kind objects are cloned while strings are
				// assigned directly.
				dto.Customer = this.customer.Clone();
				dto.EmailSendStatus = this.emailSendStatus.Clone();
				dto.EmailSendError = this.emailSendError;
				dto.ReplyKind = this.replyKind.Clone();
				dto.Remark = this.remark;
				dto.Subject = this.subject;
				dto.RowID = this.rowId;
				return dto;
			}

		

			/// <summary>
			/// クラス作成。
			/// </summary>
			public Detail Clone()
			{
				// Like the header's Clone, every field goes through Copy.
				return this.Copy(new Detail());
			}

			/// <summary>
			/// キー
			/// </summary>
			public override string Key
			{
				// Details are told apart by customer code, so Customer must not be null when Key
				// is read.
				get { return this.customer.CustomerCode; }
			}

		}
	}
}
