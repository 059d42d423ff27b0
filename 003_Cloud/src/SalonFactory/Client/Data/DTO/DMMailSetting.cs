/*
 * Holds one mail-delivery setting as a mutable record, with its kind, send date and time, text,
 * active flag, creator and interval. The constructor gives every field a value, and Copy depends
 * on this because it calls Clone on several reference fields without a null check. Clone is Copy
 * applied to a fresh instance. GetSendTimingText picks how the delivery timing is shown from the
 * kind, and Key is the setting number as text.
 */
using System;
using Cloud.SalonFactory.Common.Util;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Sys;

namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	/// ﾃﾞｰﾀﾒｰﾙ設定のデータハンドリングクラスです。
	/// </summary>
	public sealed class DMMailSetting : AbstractDtoBase
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DMMailSetting()
		{
			// Every reference field is filled here; Copy calls Clone on activeKind, dmEmailKind,
			// createEmployee and completeReportKind without null checks, so one set to null later
			// makes Copy and Clone throw.
			this.settingNumber = 0;
			this.dmEmailKind = DMEmailKind.None;
			this.sendDate = SalonFactoryCommon.NULL_DATE;
			this.sendTime = new Time();
			this.subject = "";
			this.body = "";
			this.remark = "";
			this.lastSendDatetime = SalonFactoryCommon.NULL_DATE;
			// A new setting starts as ActiveKind.Active, not inactive.
			this.activeKind = ActiveKind.Active;
			this.createEmployee = new Employee();
			// A zero interval remains until a caller assigns one; GetSendTimingText passes it to
			// GetIntervalText only for kinds other than Just and Datetime.
			this.sendInterval = 0;
			this.insertDatetime = SalonFactoryCommon.NULL_DATE;
			this.overview = "";
			this.completeReportKind = CompleteReportKind.None;
		}
		/// <summary>
		/// 設定番号
		/// </summary>
		private int settingNumber;

		/// <summary>
		/// ﾃﾞｰﾀﾒｰﾙ種別
		/// </summary>
		private DMEmailKind dmEmailKind;

		/// <summary>
		/// 配信日設定(日付)
		/// </summary>
		private DateTime sendDate;

		/// <summary>
		/// (時刻)
		/// </summary>
		private Time sendTime;

		/// <summary>
		/// 件名
		/// </summary>
		private string subject;

		/// <summary>
		/// 本文
		/// </summary>
		private string body;

		/// <summary>
		/// 備考
		/// </summary>
		private string remark;

		/// <summary>
		/// 最終配信日時
		/// </summary>
		private DateTime lastSendDatetime;

		/// <summary>
		/// 有効
		/// </summary>
		private ActiveKind activeKind;

		/// <summary>
		/// 作成者
		/// </summary>
		private Employee createEmployee;

		/// <summary>
		/// 送信間隔シミュレーション用 T_CUSTOMER_DMからデータを取得する際にシミュレーション設定のレコードかをチェック
		/// </summary>
		private int sendInterval;

		/// <summary>
		/// 作成日
		/// </summary>
		private DateTime insertDatetime;

		/// <summary>
		/// 概略
		/// </summary>
		private string overview;
	 
		/// <summary>
		/// 完了報告種別
		/// </summary>
		private CompleteReportKind completeReportKind;


		/// <summary>
		/// 設定番号を取得・設定します
		/// </summary>
		public int SettingNumber
		{
			get
			{
				return settingNumber;
			}
			set
			{
				this.settingNumber = value;
			}
		}

		/// <summary>
		/// ﾃﾞｰﾀﾒｰﾙ種別を取得・設定します
		/// </summary>
		public DMEmailKind DMEmailKind
		{
			get
			{
				return dmEmailKind;
			}
			set
			{
				this.dmEmailKind = value;
			}
		}

		/// <summary>
		/// 配信日設定(日付)を取得・設定します
		/// </summary>
		public DateTime SendDate
		{
			get
			{
				return sendDate;
			}
			set
			{
				this.sendDate = value;
			}
		}

		/// <summary>
		/// (時刻)を取得・設定します
		/// </summary>
		public Time SendTime
		{
			get
			{
				return sendTime;
			}
			set
			{
				this.sendTime = value;
			}
		}

		/// <summary>
		/// 件名を取得・設定します
		/// </summary>
		public string Subject
		{
			get
			{
				return subject;
			}
			set
			{
				this.subject = value;
			}
		}

		/// <summary>
		/// 本文を取得・設定します
		/// </summary>
		public string Body
		{
			get
			{
				return body;
			}
			set
			{
				this.body = value;
			}
		}

		/// <summary>
		/// 備考を取得・設定します
		/// </summary>
		public string Remark
		{
			get
			{
				return remark;
			}
			set
			{
				this.remark = value;
			}
		}

		/// <summary>
		/// 最終配信日時を取得・設定します
		/// </summary>
		public DateTime LastSendDatetime
		{
			get
			{
				return lastSendDatetime;
			}
			set
			{
				this.lastSendDatetime = value;
			}
		}

		/// <summary>
		/// 有効を取得・設定します
		/// </summary>
		public ActiveKind ActiveKind
		{
			get
			{
				return activeKind;
			}
			set
			{
				this.activeKind = value;
			}
		}

		/// <summary>
		/// 作成者を取得・設定します
		/// </summary>
		public Employee CreateEmployee
		{
			get
			{
				return createEmployee;
			}
			set
			{
				this.createEmployee = value;
			}
		}

		/// <summary>
		/// 送信間隔シミュレーション用 T_CUSTOMER_DMからデータを取得する際にシミュレーション設定のレコードかをチェックを取得・設定します
		/// </summary>
		public int SendInterval
		{
			get
			{
				return sendInterval;
			}
			set
			{
				this.sendInterval = value;
			}
		}

		/// <summary>
		/// 作成日を取得・設定します
		/// </summary>
		public DateTime InsertDatetime
		{
			get
			{
				return insertDatetime;
			}
			set
			{
				this.insertDatetime = value;
			}
		}

		/// <summary>
		/// 概略を取得・設定します
		/// </summary>
		public string Overview
		{
			get
			{
				return overview;
			}
			set
			{
				this.overview = value;
			}
		}

		/// <summary>
		/// 完了報告種別を取得・設定します
		/// </summary>
		public CompleteReportKind CompleteReportKind
		{
			get
			{
				return completeReportKind;
			}
			set
			{
				this.completeReportKind = value;
			}
		}

		/// <summary>
		/// 対象のインスタンスにコピーを生成します
		/// </summary>
		/// <param name="dto">コピーを生成する対象のインスタンス</param>
		/// <returns>DMMailSetting型のインスタンス</returns>
		public DMMailSetting Copy(DMMailSetting dto)
		{
			// Writes every field into the given dto and returns that same instance, so dto must
			// not be null; the source object is not changed.
			dto.ActiveKind = this.activeKind.Clone();
			dto.Body = this.body;
			dto.DMEmailKind = this.dmEmailKind.Clone();
			dto.LastSendDatetime = this.lastSendDatetime;
			dto.Remark = this.remark;
			dto.RowID = this.rowId;
			dto.SendDate = this.sendDate;
			// SendTime and SettingNumber are read through their properties, which return the same
			// fields as the other lines.
			dto.SendTime = SendTime;
			dto.SettingNumber = SettingNumber;
			dto.Subject = this.subject;
			dto.CreateEmployee = this.createEmployee.Clone();
			dto.SendInterval = this.sendInterval;
			dto.InsertDatetime = this.insertDatetime;
			dto.Overview = this.overview;
			dto.CompleteReportKind = this.completeReportKind.Clone();
			return dto;
		}
		
		/// <summary>
		/// このインスタンスのクローンを生成します
		/// </summary>
		/// <returns>DMMailSetting型のインスタンス</returns>
		public DMMailSetting Clone()
		{
			// The new instance's constructor defaults are all overwritten by Copy.
			return Copy(new DMMailSetting());
		}

		/// <summary>
		/// 配信タイミングを取得します。
		/// </summary>
		/// <returns>配信タイミングの文字列</returns>
		public string GetSendTimingText()
		{
			// Just gives an empty string, Datetime gives sendDate formatted, and every other kind,
			// None included, falls through to the interval text.
			if (this.dmEmailKind.IsSameKind(DMEmailKind.Just))
			{
				return "";
			}
			else if (this.dmEmailKind.IsSameKind(DMEmailKind.Datetime))
			{
				// In a .NET custom format, "/" is replaced by the current culture's date
				// separator, and MM and dd are always two digits.
				return this.sendDate.ToString("yyyy/MM/dd");
			}
			else
			{
				return DMEmailKind.GetIntervalText(this.sendInterval);
			}
		}

		/// <summary>
		/// キーを取得します。
		/// </summary>
		override public string Key
		{
			get
			{
				// The key is settingNumber as text, so a new setting with number 0 has key "0".
				return settingNumber.ToString();
			}
		}
	}
}
