using System;
using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Sys;

namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	/// 得意先DM履歴のデータハンドリングクラスです。
	/// </summary>
	public sealed class CustomerDMHistory : AbstractDtoBase
	{
		/// <summary>
		/// DM履歴番号
		/// </summary>
		private int dmHistoryNumber;

		/// <summary>
		/// 送信日時
		/// </summary>
		private DateTime dmDateTime;

		/// <summary>
		/// DM種別
		/// </summary>
		private DMKind dmKind = DMKind.None;

		/// <summary>
		/// EMail種別
		/// </summary>
		private DMEmailKind dmMailKind = DMEmailKind.None;

		/// <summary>
		/// EMail送信結果
		/// </summary>
		private EmailSendStatus mailSendStatus = EmailSendStatus.None;

		/// <summary>
		/// EMail送信エラー
		/// </summary>
		private string mailSendError;

		/// <summary>
		/// 返信結果
		/// </summary>
		private ReplyKind replyKind = ReplyKind.None;

		/// <summary>
		/// 概略
		/// </summary>
		private string overView;

		/// <summary>
		/// 備考
		/// </summary>
		private string remark;

		/// <summary>
		/// 件名
		/// </summary>
		private string subject;

		/// <summary>
		/// 本文
		/// </summary>
		private string body;

		/// <summary>
		/// DM履歴番号を取得・設定します。
		/// </summary>
		public int DMHistoryNumber
		{
			get { return dmHistoryNumber; }
			set { dmHistoryNumber = value; }
		}
		
		/// <summary>
		/// 送信日時
		/// </summary>
		public DateTime DMDateTime
		{
			get { return dmDateTime; }
			set { dmDateTime = value; }
		}
		
		/// <summary>
		/// DM種別を取得・設定します。
		/// </summary>
		public DMKind DMKind
		{
			get { return dmKind; }
			set { dmKind = value; }
		}
		
		/// <summary>
		/// EMail種別を取得・設定します。
		/// </summary>
		public DMEmailKind DMMailKind
		{
			get { return dmMailKind; }
			set { dmMailKind = value; }
		}
		
		/// <summary>
		/// EMail送信結果を取得・設定します。
		/// </summary>
		public EmailSendStatus MailSendStatus
		{
			get { return mailSendStatus; }
			set { mailSendStatus = value; }
		}
		
		/// <summary>
		/// EMail送信エラーを取得・設定します。
		/// </summary>
		public string MailSendError
		{
			get { return mailSendError; }
			set { mailSendError = value; }
		}
		
		/// <summary>
		/// 返信結果を取得・設定します。
		/// </summary>
		public ReplyKind ReplyKind
		{
			get { return replyKind; }
			set { replyKind = value; }
		}
		
		/// <summary>
		/// 概略を取得・設定します。
		/// </summary>
		public string OverView
		{
			get { return overView; }
			set { overView = value; }
		}
		
		/// <summary>
		/// 備考を取得・設定します。
		/// </summary>
		public string Remark
		{
			get { return remark; }
			set { remark = value; }
		}

		/// <summary>
		/// 件名を取得・設定します。
		/// </summary>
		public string Subject
		{
			get { return subject; }
			set { subject = value; }
		}
		
		/// <summary>
		/// 本文を取得・設定します。
		/// </summary>
		public string Body
		{
			get { return body; }
			set { body = value; }
		}
		
		override public string Key
		{
			get
			{
				// Uses the same helper as the static CreateKey, so both always build the same key
				// for a given number.
				return CreateKey(dmHistoryNumber);
			}
		}

		public static string CreateKey(int dmHistoryNumber)
		{
			return dmHistoryNumber.ToString();
		}

		/// <summary>
		/// このインスタンスのクローンを生成します。
		/// </summary>
		/// <returns>このインスタンスのクローンを返します。</returns>
		public CustomerDMHistory Clone()
		{
			CustomerDMHistory copy = new CustomerDMHistory();
			copy.DMHistoryNumber = this.dmHistoryNumber;
			copy.DMDateTime = this.dmDateTime;
			// Each kind is cloned so the copy does not share it, and a null kind stays null in the
			// copy.
			copy.DMKind = (this.dmKind == null ? null : this.dmKind.Clone());
			copy.DMMailKind = (this.dmMailKind == null ? null : this.dmMailKind.Clone());
			copy.MailSendStatus = (this.mailSendStatus == null ? null : this.mailSendStatus.Clone());
			copy.MailSendError = this.mailSendError;
			copy.ReplyKind = (this.replyKind == null ? null : this.replyKind.Clone());
			copy.OverView = this.overView;
			copy.Remark = this.remark;
			copy.Subject = this.subject;
			copy.Body = this.body;
			// RowID is copied, so the clone refers to the same stored row as the original.
			copy.RowID = this.rowId;
			return copy;
		}
	}
}
