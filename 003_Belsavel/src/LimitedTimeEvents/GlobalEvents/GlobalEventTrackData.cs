/*
 * Holds one analytics record for global events. GlobalEventTracker writes its properties out as
 * strings in the order of its schema keys.
 */
using Belsavel.JalneLio;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
    public class GlobalEventTrackData : JalneLioTrackData
    {
        public GlobalEventTrackData()
        { }
            
        public string ChannelName { get; set; }
        public string ViewName { get; set; }
        public string Action { get; set; }
        public int BucketId { get; set; }
        public int Rank { get; set; }
        public int EventType { get; set; }
        public long Quantity { get; set; }
        public string Result { get; set; }
    }
}
