/*
 * Holds one business date's opening and reservation time ranges and turns them into display text
 * and colors. The holiday character decides what is shown: '1' hides both lists, '2' hides only
 * the reservation side, and any other character shows the stored ranges. The plan flags then pick
 * the highlighted color pair.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Types {
	public sealed class ShopSchedule2 : AbstractTimeScheduleBase {
		private bool existBusinessPlan;
		private IList<TimeRange> businessTimeRanges;

		public ShopSchedule2(DateTime businessDate)
			: this(businessDate, ' ', null, null) {
		}

		public ShopSchedule2(DateTime businessDate, char holidayChar)
			: this(businessDate, holidayChar, null, null) {
		}

		public ShopSchedule2(DateTime businessDate, char holidayChar, IList<TimeRange> businessTimeRanges)
			: this(businessDate, holidayChar, businessTimeRanges, null) {
		}

		public ShopSchedule2(DateTime businessDate, char holidayChar, IList<TimeRange> businessTimeRanges, IList<TimeRange> reserveTimeRanges) {
			this.businessDate = businessDate;
			this.holidayChar = holidayChar;
			this.businessTimeRanges = businessTimeRanges;
			this.reserveTimeRanges = reserveTimeRanges;
		}

		#region perperty

		public bool ExistBusinessPlan {
			get { return existBusinessPlan; }
			set { existBusinessPlan = value; }
		}

		public IList<TimeRange> BusinessTimeRanges {
			get { return businessTimeRanges; }
			set { businessTimeRanges = value; }
		}

		#endregion

		/// <summary>
		/// Returns null for '1' even when ranges were stored; the BusinessTimeRanges property still
		/// returns them unfiltered.
		/// </summary>
		public IList<TimeRange> GetBusinessTimeRanges() {
			if (this.holidayChar.Equals('1')) {
				return null;
			}

			return this.businessTimeRanges;
		}

		/// <summary>
		/// For '2', business hours stay visible through GetBusinessTimeRanges while reservations
		/// are withheld here.
		/// </summary>
		public override IList<TimeRange> GetReserveTimeRanges() {
			if (this.holidayChar.Equals('1')) {
				return null;
			} else if (this.holidayChar.Equals('2')) {
				return null;
			}

			return this.reserveTimeRanges;
		}

		public string GetBusinessText() {
			if (this.holidayChar.Equals('1')) {
				return "定休日";
			}

			return GetTimeRangesString(this.businessTimeRanges);
		}

		/// <summary>
		/// For '1' the reservation text is empty rather than a label, because GetBusinessText
		/// already shows the holiday label for that day.
		/// </summary>
		public override string GetReserveText() {
			if (this.holidayChar.Equals('1')) {
				return "";
			} else if (this.holidayChar.Equals('2')) {
				return "予約不可";
			}

			return GetTimeRangesString(this.reserveTimeRanges);
		}

		/// <summary>
		/// In each pair, enabled picks the first color and disabled the second. The holiday check
		/// comes first, then existBusinessPlan, then the default pair.
		/// </summary>
		public Color GetBusinessColor(bool enabled) {
			if (this.holidayChar.Equals('1')) {
				return enabled ? colorRO : colorRX;
			}

			if (this.existBusinessPlan) {
				return enabled ? colorBO : colorBX;
			}

			return enabled ? colorO : colorX;
		}

		/// <summary>
		/// For '1' this returns the default pair, not the pair GetBusinessColor uses for that day;
		/// for '2' it uses that holiday pair instead.
		/// </summary>
		public override Color GetReserveColor(bool enabled) {
			if (this.holidayChar.Equals('1')) {
				return enabled ? colorO : colorX;
			} else if (this.holidayChar.Equals('2')) {
				return enabled ? colorRO : colorRX;
			}

			if (this.existReservePlan) {
				return enabled ? colorBO : colorBX;
			}

			return enabled ? colorO : colorX;
		}
	}
}
