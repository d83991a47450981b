/*
 * Runs CultNetStoredAtStamp.IsStamp over stamps that must pass or fail. A stamp needs a real
 * calendar date and time, a T separator, a zone of Z or a valid plus or minus hh:mm offset, one to
 * nine fraction digits if a point is present, and nothing trailing.
 */
using PelbeLio.Networking;
using Xunit;

namespace PelbeLio.Tests
{
    public class StoredAtStampTests
    {
        /// <summary>
        /// The last two cases are valid text but fall outside DateTime once the offset is applied:
        /// midnight of year 1 at +01:00 is an hour before year 1 in UTC, and 9999-12-31T23:59:59 at
        /// -01:00 is past year 9999 in UTC.
        /// </summary>
        [Theory]
        [InlineData("2026-12-23T10:15:30Z", true)]
        [InlineData("2024-02-29T23:59:59.123456789+05:30", true)]
        [InlineData("2023-02-29T00:00:00Z", false)]
        [InlineData("2026-13-01T00:00:00Z", false)]
        [InlineData("2026-12-23T24:00:00Z", false)]
        [InlineData("2026-12-23T10:15:30.1234567890Z", false)]
        [InlineData("2026-12-23T10:15:30.Z", false)]
        [InlineData("2026-12-23T10:15:30", false)]
        [InlineData("2026-12-23T10:15:30Zx", false)]
        [InlineData("2026-12-23T10:15:30+01:00x", false)]
        [InlineData("2026-12-23T10:15:30*01:00", false)]
        [InlineData("2026-12-23T10:15:30+01:60", false)]
        [InlineData("2026-12-23 10:15:30Z", false)]
        [InlineData("", false)]
        [InlineData(null, false)]
        [InlineData("0001-01-01T00:00:00+01:00", false)]
        [InlineData("9999-12-31T23:59:59-01:00", false)]
        public void IsStampAcceptsOnlyRealZonedTimesThatFitDateTime(string text, bool expected)
        {
            Assert.Equal(expected, CultNetStoredAtStamp.IsStamp(text));
        }
    }
}
