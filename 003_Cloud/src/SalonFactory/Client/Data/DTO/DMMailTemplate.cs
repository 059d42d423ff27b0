/*
 * Carries one mail template record (number, name, subject, body, remark and registration time). It
 * can copy itself field by field, RowID included, into another instance, or into a fresh one
 * through Clone.
 */
using System;
using Cloud.SalonFactory.Common;
using Cloud.SalonFactory.Common.Sys;


namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	/// DMメールテンプレート情報を保持するDTOです。
	/// </summary>
	public class DMMailTemplate : AbstractDtoBase
	{
		//コンストラクタ
		public DMMailTemplate()
		{
			this.templateNumber = 0;
			this.name = "";
			this.subject = "";
			this.body = "";
			this.remark = "";
			// Starts with SalonFactoryCommon.NULL_DATE rather than DateTime's default value as the
			// unset registration time.
			this.registerDatetime = SalonFactoryCommon.NULL_DATE;
		}

		//フィールド
		private int templateNumber;
		private string name;
		private string subject;
		private string body;
		private string remark;
		private DateTime registerDatetime;

		//プロパティ
		/// <summary>
		/// テンプレート番号を取得または設定します。
		/// </summary>
		public int TemplateNumber
		{
			get { return this.templateNumber; }
			set { this.templateNumber = value; }
		}

		/// <summary>
		/// メールテンプレート名を取得または設定します。
		/// </summary>
		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}

		/// <summary>
		/// サブジェクトを取得または設定します。
		/// </summary>
		public string Subject
		{
			get { return this.subject; }
			set { this.subject = value; }
		}

		/// <summary>
		/// メール本文を取得または設定します。
		/// </summary>
		public string Body
		{
			get { return this.body; }
			set { this.body = value; }
		}

		/// <summary>
		/// 備考を取得または設定します。
		/// </summary>
		public string Remark
		{
			get { return this.remark; }
			set { this.remark = value; }
		}

		/// <summary>
		/// 登録日時を取得または設定します。
		/// </summary>
		public DateTime RegisterDatetime
		{
			get { return this.registerDatetime; }
			set { this.registerDatetime = value; }
		}

		//メソッド
		public DMMailTemplate Copy(DMMailTemplate dto)
		{
			// Every member here is a string, an int or a DateTime, so plain assignment gives the
			// target its own values; dto is changed in place and returned.
			dto.Body = this.body;
			dto.Name = this.name;
			dto.RegisterDatetime = this.registerDatetime;
			dto.Remark = this.remark;

			dto.RowID = this.RowID;

			dto.Subject = this.subject;
			dto.TemplateNumber = this.templateNumber;

			return dto;
		}

		public DMMailTemplate Clone()
		{
			return this.Copy(new DMMailTemplate());
		}

		//Key
		public override string Key
		{
			// The template number alone identifies the record, e.g. 12 gives the key "12".
			get { return this.templateNumber.ToString(); }
		}
	}
}
