using Cloud.Commons;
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
			Assert.Equal(1.24, MathUtil.ToRoundUp(1.231, 2), 10);
			Assert.Equal(-1.24, MathUtil.ToRoundUp(-1.231, 2), 10);
			Assert.Equal(2.0, MathUtil.ToRoundUp(2.0, 0), 10);
		}
	}
}
