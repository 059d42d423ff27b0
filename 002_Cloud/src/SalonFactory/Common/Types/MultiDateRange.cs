/*
 * Holds two MultiDate endpoints and a DRangeKind code that decides how they bound a period, and
 * turns them into a DateRange or display text. CreateBetweenDateRange always yields a Between-kind
 * DateRange whose ends depend on that code. ToString formats the same codes with "～" between the
 * ends. Clone copies each part that is not null and leaves null parts null.
 */
using System;

using Cloud.SalonFactory.Common.Sys;

namespace Cloud.SalonFactory.Common.Types
{
	/// <summary>
	/// MultiDateRangeの概要の説明です。
	/// </summary>
	public class MultiDateRange
	{
		private MultiDate multiDate1;
		private MultiDate multiDate2;
		private DRangeKind rangeKind;

		public MultiDateRange(MultiDate multiDate1, MultiDate multiDate2, DRangeKind rangeKind)
		{
			this.multiDate1 = multiDate1;
			this.multiDate2 = multiDate2;
			this.rangeKind = rangeKind;
		}

		/**
		 * デフォルトコンストラクタ
		 */
		public MultiDateRange() : this(MultiDate.None, MultiDate.None, DRangeKind.None) {}

		public MultiDate MultiDate1
		{
			get
			{
				return this.multiDate1;
			}
			set
			{
				multiDate1 = value;
			}
		}

		public MultiDate MultiDate2
		{
			get
			{
				return this.multiDate2;
			}
			set
			{
				multiDate2 = value;
			}
		}

		public DRangeKind RangeKind
		{
			get
			{
				return this.rangeKind;
			}

			set
			{
				this.rangeKind = value;
			}
		}

		public DateRange CreateBetweenDateRange()
		{
			DateRange dateRange = new DateRange();
			dateRange.RangeKind = DRangeKind.Between;

			// "B" runs from DateTime.MinValue to the latest date of the first endpoint. "S" runs
			// from the first endpoint's earliest date to MAX_DATE. "D" runs from the first
			// endpoint's earliest date to the second endpoint's latest date. "N" covers the first
			// endpoint alone. Any other code gives the widest span. A null RangeKind throws here.
			switch (RangeKind.Kind)
			{
				case "B":
					dateRange.Date1 = DateTime.MinValue;
					dateRange.Date2 = multiDate1.CreateMaxDate();
					break;

				case "S":
					dateRange.Date1 = multiDate1.CreateMinDate();
					dateRange.Date2 = SalonFactoryCommon.MAX_DATE;
					break;

				case "D":
					dateRange.Date1 = multiDate1.CreateMinDate();
					dateRange.Date2 = multiDate2.CreateMaxDate();
					break;

				case "N":
					dateRange.Date1 = multiDate1.CreateMinDate();
					dateRange.Date2 = multiDate1.CreateMaxDate();
					break;

				default:
					dateRange.Date1 = DateTime.MinValue;
					dateRange.Date2 = SalonFactoryCommon.MAX_DATE;
					break;
			}

			return dateRange;
		}

		public string ToString()
		{
			string s1 = MultiDate1.ToString();
			string s2;

			// Uses the same four codes as CreateBetweenDateRange; MultiDate2 is formatted only for
			// "D", and other codes give an empty string.
			switch (rangeKind.Kind)
			{
				case("S"):
					return s1 + " ～ ";
				case("B"):
					return " ～ " + s1;
				case("D"):
					s2 = MultiDate2.ToString();
					return s1 + " ～ " + s2;
				case("N"):
					return s1;
				default:
					return "";
			}
		}

		public MultiDateRange Clone()
		{
			// The defaults set by this constructor are all overwritten below.
			MultiDateRange c = new MultiDateRange();
			c.MultiDate1 = (multiDate1 == null) ? null : multiDate1.Clone();
			c.MultiDate2 = (multiDate2 == null) ? null : multiDate2.Clone();
			c.RangeKind = (rangeKind == null) ? null : rangeKind.Clone();
			return c;
		}

	}
}
