using System;
using Belsavel.Core;
using Xunit;

public class TimeUtilsTests
{
    [Fact]
    public void NowFollowsServerClockAfterLoginSkew()
    {
        try
        {
            // As RequestBuilder does on a login reply: server time minus the local midpoint of the request.
            long start = TimeUtils.UnixTime;
            long serverTime = start + 3600;
            TimeUtils.timeSkew = serverTime - Convert.ToInt64((start + TimeUtils.UnixTime) / 2d);

            Assert.InRange(TimeUtils.Now, serverTime, serverTime + 2);
            Assert.InRange(TimeUtils.Now - TimeUtils.UnixTime, 3599, 3600);

            // An event the server says ends in 25 hours shows that long, not 26 hours by the local clock.
            long endTime = serverTime + 25 * 3600;
            long remaining = endTime - TimeUtils.Now;
            Assert.InRange(remaining, 25 * 3600 - 2, 25 * 3600);
            Assert.StartsWith("01:0", TimeUtils.FormatTwoDigitDHMSString(remaining));
        }
        finally
        {
            TimeUtils.timeSkew = 0;
        }
    }
}
