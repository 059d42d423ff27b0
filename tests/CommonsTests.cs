using System;
using Cloud.Commons;
using Cloud.Commons.DateTimes;
using Xunit;

// The test classes share the program's static ResourceManager, so they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SalonFactory.Tests
{
	public class CommonsTests
	{
		[Fact]
		public void RoundUpGoesAwayFromZeroAtTheGivenDigits()
		{
			// 1.231 becomes 1.24, not 1.23. -1.231 becomes -1.24, so rounding goes away from zero
			// on both sides.
			Assert.Equal(1.24, MathUtil.ToRoundUp(1.231, 2), 10);
			Assert.Equal(-1.24, MathUtil.ToRoundUp(-1.231, 2), 10);
			Assert.Equal(2.0, MathUtil.ToRoundUp(2.0, 0), 10);
		}

		[Fact]
		public void RoundUpKeepsAValueThatAlreadyHasTheGivenDigits()
		{
			// 1.1 * 100 is 110.00000000000001 in binary floating point.
			Assert.Equal(1.1, MathUtil.ToRoundUp(1.1, 2), 10);
			// A plain ceiling of 110.00000000000001 would give 111, that is 1.11. The negative
			// side must likewise stay -1.1, not -1.11.
			Assert.Equal(-1.1, MathUtil.ToRoundUp(-1.1, 2), 10);
		}

		[Fact]
		public void DateCompareIsMinusOneWhenTheFirstDayIsEarlier()
		{
			// Only the dates are compared. 23:00 on 3/1 is earlier than 1:00 on 3/2, and two times
			// on one day give 0. The results are exactly -1, 0 and 1.
			Assert.Equal(-1, DateUtils.DateCompareTo(new DateTime(2024, 3, 1, 23, 0, 0), new DateTime(2024, 3, 2, 1, 0, 0)));
			Assert.Equal(1, DateUtils.DateCompareTo(new DateTime(2024, 3, 2), new DateTime(2024, 3, 1)));
			Assert.Equal(0, DateUtils.DateCompareTo(new DateTime(2024, 3, 1, 8, 0, 0), new DateTime(2024, 3, 1, 20, 0, 0)));
		}
	}
}
