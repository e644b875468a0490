/*
 * Checks RangeUtil's numeric and string ranges, including comma lists and printing.
 */
using Xunit;

namespace RalveZa.Tests
{
	/// <summary>
	/// Number ranges from numbers and from range strings
	/// </summary>
	public class RangeUtilTests
	{
		[Fact]
		public void RangesParseAndPrint()
		{
			Assert.Equal(new[] { 12, 13, 14, 15 }, RangeUtil.GetRange(12, 15));
			Assert.Equal(new[] { 12, 20, 21, 22, 23 }, RangeUtil.GetRange("12, 20-23"));
			Assert.Equal("10,13,14", RangeUtil.RangeToString(new[] { 10, 13, 14 }));
		}

		[Fact]
		public void DescendingRangeWithSpacesAroundTheDash()
		{
			// A higher start counts down, and spaces around the dash are accepted.
			Assert.Equal(new[] { 15, 14, 13 }, RangeUtil.GetRange("15 - 13"));
		}
	}
}
