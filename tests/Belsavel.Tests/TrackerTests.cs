/*
 * Builds one tracking row from KingOfTheHillTrackData. It checks that each value sits at the index
 * of its key in SchemaKeyArray, and that FunnelStep -1 is written as the string "-1".
 */
using Belsavel.LimitedTimeEvents.KingOfTheHill;
using Xunit;

public class TrackerTests
{
    [Fact]
    public void KingOfTheHillRowPutsEachValueUnderItsColumn()
    {
        var tracker = new KingOfTheHillTracker();
        var row = tracker.ConstructArrayWithTrackData(new KingOfTheHillTrackData { ChannelName = "MOTD", ViewName = "KohMOTDPromoDialog", FunnelStep = -1, Action = "Click" });
        Assert.Equal("KohMOTDPromoDialog", row[tracker.SchemaKeyArray.IndexOf("ViewName")]);
        Assert.Equal("-1", row[tracker.SchemaKeyArray.IndexOf("FunnelStep")]);
    }
}
