/*
 * Holds one report mail sending condition: its kind settings, three send times, send interval,
 * last sent date and time, active state, and a list of detail rows. Each detail row names a report
 * function operation kind. Copy builds the target's detail list afresh through GetDetailsClone, so
 * the copy and the source do not share the list or its rows. IsDetailContains scans that list for
 * a given operation kind.
 */
using System;
using System.Collections.Generic;
using Cloud.SalonFactory.Common;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Sys;


namespace Cloud.SalonFactory.Client.Data.DTO
{
	/// <summary>
	/// 各種メール送信条件設定の明細情報を保持するDTOです。
	/// </summary>
	public class ReportMailSetting : AbstractDtoBase
	{
		//コンストラクタ
		public ReportMailSetting()
		{
			this.conditionNumber = 0;
			this.name = "";
			this.reportMailKind = ReportMailKind.None;
			this.slipDailyReportKind = SlipDailyReportKind.None;
			this.reportTimingKind = ReportTimingKind.None;
			this.reportSendTime1 = new ReportSendTime();
			this.reportSendTime2 = new ReportSendTime();
			this.reportSendTime3 = new ReportSendTime();
			this.sendInterval = 0;
			this.lastReportDate = SalonFactoryCommon.NULL_DATE;
			this.lastReportTime = new Time();
			// A new setting starts active with an empty, non-null detail list, so IsDetailContains
			// and Copy can iterate it at once.
			this.activeKind = ActiveKind.Active;
			this.details = new List<ReportMailDetail>();
		}

		//フィールド
		private int conditionNumber;
		private string name;
		private ReportMailKind reportMailKind;
		private SlipDailyReportKind slipDailyReportKind;
		private ReportTimingKind reportTimingKind;
		private ReportSendTime reportSendTime1;
		private ReportSendTime reportSendTime2;
		private ReportSendTime reportSendTime3;
		private decimal sendInterval;
		private DateTime lastReportDate;
		private Time lastReportTime;
		private ActiveKind activeKind;
		private IList<ReportMailDetail> details;

		/// <summary>
		/// 各種メール送信条件設定の明細クラスです。
		/// </summary>
		public sealed class ReportMailDetail
		{
			//コンストラクタ
			public ReportMailDetail()
			{
				// Starts with detail number 0 and a fresh operation kind, so Copy can call Clone
				// on it without a null check.
				this.detailNumber = 0;
				this.reportFuncOperationKind = new ReportFuncOperationKind();
			}

			//フィールド
			private int detailNumber;
			private ReportFuncOperationKind reportFuncOperationKind;

			//プロパティ
			/// <summary>
			/// 番号を取得または設定します。
			/// </summary>
			public int DetailNumber
			{
				get { return this.detailNumber; }
				set { this.detailNumber = value; }
			}

			/// <summary>
			/// レポート機能操作種別を取得または設定します。
			/// </summary>
			public ReportFuncOperationKind ReportFuncOperationKind
			{
				get { return this.reportFuncOperationKind; }
				set { this.reportFuncOperationKind = value; }
			}

			//メソッド
			public ReportMailDetail Copy(ReportMailDetail detail)
			{
				// Fills the given detail in place and returns it; the operation kind goes through
				// Clone, while the number is assigned.
				detail.DetailNumber = this.detailNumber;
				detail.ReportFuncOperationKind = this.ReportFuncOperationKind.Clone();
				return detail;
			}

			public ReportMailDetail Clone()
			{
				return this.Copy(new ReportMailDetail());
			}
		}

		//プロパティ
		/// <summary>
		/// 番号を取得または設定します。
		/// </summary>
		public int ConditionNumber
		{
			get { return this.conditionNumber; }
			set { this.conditionNumber = value; }
		}

		/// <summary>
		/// 名称を取得または設定します。
		/// </summary>
		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}

		/// <summary>
		/// レポートメール種別を取得または設定します。
		/// </summary>
		public ReportMailKind ReportMailKind
		{
			get { return this.reportMailKind; }
			set { this.reportMailKind = value; }
		}

		/// <summary>
		/// 日計機能条件種別を取得または設定します。
		/// </summary>
		public SlipDailyReportKind SlipDailyReportKind
		{
			get { return this.slipDailyReportKind; }
			set { this.slipDailyReportKind = value; }
		}

		/// <summary>
		/// レポートタイミング種別を取得または設定します。
		/// </summary>
		public ReportTimingKind ReportTimingKind
		{
			get { return this.reportTimingKind; }
			set { this.reportTimingKind = value; }
		}

		/// <summary>
		/// レポート送信時刻1．．．3時刻を取得または設定します。
		/// </summary>
		public ReportSendTime ReportSendTime1
		{
			get { return this.reportSendTime1; }
			set { this.reportSendTime1 = value; }
		}
		/// <summary>
		/// ReportSendTime2 and ReportSendTime3 work like ReportSendTime1; the three are separate
		/// objects and Copy clones each one.
		/// </summary>
		public ReportSendTime ReportSendTime2
		{
			get { return this.reportSendTime2; }
			set { this.reportSendTime2 = value; }
		}
		public ReportSendTime ReportSendTime3
		{
			get { return this.reportSendTime3; }
			set { this.reportSendTime3 = value; }
		}

		/// <summary>
		/// 送信間隔を取得または設定します。
		/// </summary>
		public decimal SendInterval
		{
			get { return this.sendInterval; }
			set { this.sendInterval = value; }
		}

		/// <summary>
		/// 最終送信日を取得または設定します。
		/// </summary>
		public DateTime LastReportDate
		{
			get { return this.lastReportDate; }
			set { this.lastReportDate = value; }
		}

		/// <summary>
		/// 最終送信時間を取得または設定します。
		/// </summary>
		public Time LastReportTime
		{
			get { return this.lastReportTime; }
			set { this.lastReportTime = value; }
		}

		/// <summary>
		/// 有効種別を取得または設定します。
		/// </summary>
		public ActiveKind ActiveKind
		{
			get { return this.activeKind; }
			set { this.activeKind = value; }
		}

		/// <summary>
		/// 明細一覧を取得または設定します。
		/// </summary>
		public IList<ReportMailDetail> Details
		{
			get { return this.details; }
			// Replaces the list reference itself; it must not be set to null, because
			// IsDetailContains and Copy iterate it and would throw.
			set { this.details = value; }
		}

		//Key
		public override string Key
		{
			// The condition number alone is the key, e.g. 3 gives "3".
			get { return this.conditionNumber.ToString(); }
		}

		//メソッド
		public ReportMailSetting Copy(ReportMailSetting dto)
		{
			// Each kind and time object goes through its own Clone; numbers, the date and the name
			// are assigned, and RowID is carried over.
			dto.ActiveKind = this.activeKind.Clone();
			dto.ConditionNumber = this.conditionNumber;
			dto.LastReportDate = this.lastReportDate;
			dto.LastReportTime = this.lastReportTime.Clone();
			dto.Name = this.name;
			dto.ReportMailKind = this.reportMailKind.Clone();
			dto.ReportSendTime1 = this.reportSendTime1.Clone();
			dto.ReportSendTime2 = this.reportSendTime2.Clone();
			dto.ReportSendTime3 = this.reportSendTime3.Clone();
			dto.ReportTimingKind = this.reportTimingKind.Clone();
			dto.SendInterval = this.sendInterval;
			dto.SlipDailyReportKind = this.slipDailyReportKind.Clone();
			dto.RowID = this.RowID;

			// Details is rebuilt from clones of each row, so adding, removing or renumbering rows
			// on one object leaves the other unaffected.
			dto.Details = this.GetDetailsClone();

			return dto;
		}

		public ReportMailSetting Clone()
		{
			return this.Copy(new ReportMailSetting());
		}

		/// <summary>
		/// 指定したレポート機能操作種別が明細に含まれるかどうかを取得します。
		/// </summary>
		public bool IsDetailContains(ReportFuncOperationKind kind)
		{
			// Returns true at the first row whose kind matches by IsSame, and false for an empty
			// list.
			foreach (ReportMailDetail detail in this.Details)
			{
				if (detail.ReportFuncOperationKind.IsSame(kind))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// 明細のクローンを取得します。
		/// </summary>
		private IList<ReportMailDetail> GetDetailsClone()
		{
			// Builds a new list of Clone copies in the original row order.
			IList<ReportMailDetail> details = new List<ReportMailDetail>();
			foreach (ReportMailDetail detail in this.Details)
			{
				details.Add(detail.Clone());
			}
			return details;
		}

	}
}
