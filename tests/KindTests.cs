using System;
using System.Collections.Generic;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Common.Util;
using Xunit;

namespace SalonFactory.Tests
{
	public class KindTests
	{
		[Fact]
		public void NameJoinsWithFullWidthSpaceAndDropsItForAnEmptyPart()
		{
			// The parts are joined with a full-width space. An empty first name leaves the surname
			// alone, with no trailing space.
			Assert.Equal("差論　太郎", new Name("差論", "太郎").ToString());
			Assert.Equal("差論", new Name("差論", "").ToString());
			// All-empty parts give an empty string rather than dashes.
			Assert.Equal("", new Tel("", "", "").ToString());
			Assert.Equal("03-1234-5678", new Tel("03", "1234", "5678").ToString());
		}

		[Fact]
		public void AddressLinesSplitOnlyWhenAskedAndReceiptLinesWrapAtTheWidth()
		{
			Address address = new Address();
			address.Number = new AddressNumber("123", "4567");
			address.Kind = new AddressKind("13");
			address.Name1 = "千代田区";
			address.Name2 = "丸の内";
			address.Name3 = "１－１";
			address.Name4 = "";

			// The postal mark and number form one line, the kind's name goes before Name1, Name2
			// and Name3 share a line, and the empty Name4 adds nothing.
			IList<string> joined = address.GetTextList2(true, true, "〒", false);
			Assert.Equal(new[] { "〒123-4567", "東京都千代田区", "丸の内１－１" }, joined);
			// Split mode puts each name on its own line, without the number or kind.
			IList<string> split = address.GetTextList2(false, false, "", true);
			Assert.Equal(new[] { "千代田区", "丸の内", "１－１" }, split);

			// 13 full-width characters at 2 columns each, 16 columns a line: 8 + 5.
			Assert.Equal("〒123-4567\n東京都千代田区丸\nの内１－１", address.AdujstAddress(16, true, true));
		}

		[Fact]
		public void GoodsDiscountIsPerUnitOrOnTheSubtotal()
		{
			GoodsDiscountKind unit = GoodsDiscountKind.Unit;
			Assert.True(unit.IsNormal);
			// Per unit: (100 − 10) × 3 = 270. With kind S the discount applies once to the
			// subtotal: 100 × 3 − 10 = 290.
			Assert.Equal(270m, unit.GetPrice(100m, -10m, 3m));

			unit.Kind = "S";
			Assert.False(unit.IsNormal);
			Assert.Equal(290m, unit.GetPrice(100m, -10m, 3m));
		}

		[Fact]
		public void SortHeaderClickCyclesAscendingDescendingOff()
		{
			// Each click moves null to ASC, ASC to DESC, and DESC back to null.
			SortKind asc = SortKind.GetNextKind(null);
			Assert.Equal(" ASC", asc.Sql);
			SortKind desc = SortKind.GetNextKind(asc);
			Assert.Equal(" DESC", desc.Sql);
			Assert.Null(SortKind.GetNextKind(desc));
		}

		[Fact]
		public void PlannedWorkDayOverridesTheRegularDayOff()
		{
			WorkOffDayFlag regular = new WorkOffDayFlag();
			regular.SetFlag(5, WorkOffDayFlag.PaidVacation);
			regular.SetFlag(6, WorkOffDayFlag.PaidVacation);
			PlanWorkOffDayFlag plan = new PlanWorkOffDayFlag();
			// The plan flag on day 6 overrides the regular paid vacation. Day 5 has no plan flag
			// and keeps it.
			plan.SetFlag(6, 'R');
			VirtualWorkOffDayFlag day = new VirtualWorkOffDayFlag(regular, plan);

			Assert.True(day.IsVirtualPaidHoliday(5));
			Assert.False(day.IsVirtualPaidHoliday(6));
			Assert.True(day.IsVirtualReserve(6));
			// Day 7 has no flag in either set and still reads as reserve.
			Assert.True(day.IsVirtualReserve(7));
		}

		[Fact]
		public void NumericRangeWritesTheComparisonForItsKind()
		{
			// Over and Under use only the first value. Between prints both, with 1m written as 1.
			Assert.Equal(" >= 10", new NumericRange(10m, 0m, NRangeKind.Over).GetRangeKindConditionSql());
			Assert.Equal(" <= 3", new NumericRange(3m, 9m, NRangeKind.Under).GetRangeKindConditionSql());
			Assert.Equal(" BETWEEN 0.5 AND 1", new NumericRange(0.5m, 1m, NRangeKind.Between).GetRangeKindConditionSql(true));
			// A default range yields no condition.
			Assert.Equal("", new NumericRange().GetRangeKindConditionSql());
		}

		[Fact]
		public void RokuyoFollowsTheLunarMonthAndDay()
		{
			// Lunar 1/1 is always 先勝; 2024-02-10 was lunar new year, 2024-01-01 lunar 11/20.
			Assert.Equal("先勝", DateUtil.GetRokuyo(new DateTime(2024, 2, 10)));
			Assert.Equal("赤口", DateUtil.GetRokuyo(new DateTime(2024, 1, 1)));
			// 2024's leap day has passed by March 1, so the next is in 2028.
			Assert.Equal(new DateTime(2028, 2, 29), DateUtil.GetFirstLeapDay(new DateTime(2024, 3, 1)));
		}

		[Fact]
		public void OpenDateRangeBecomesABetweenRange()
		{
			DateTime day = new DateTime(2026, 12, 13);
			// An open Before range ends on the given day and gets an earlier start.
			DateRange before = new DateRange(day, default(DateTime), DRangeKind.Before).CreateBetweenDateRange();
			Assert.True(before.RangeKind.IsBetween());
			Assert.Equal(day, before.Date2);
			Assert.True(before.Date1 < day);

			// Only becomes a range starting and ending on the same day.
			DateRange only = new DateRange(day, default(DateTime), DRangeKind.Only).CreateBetweenDateRange();
			Assert.Equal(day, only.Date1);
			Assert.Equal(day, only.Date2);
		}
	}
}
