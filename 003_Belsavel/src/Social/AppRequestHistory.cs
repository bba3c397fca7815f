/*
 * Holds a request count and the latest request timestamp, copied from an AppRequestHistoryMessage;
 * only the count can change afterwards.
 */
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Social
{
    public class AppRequestHistory
    {
        public AppRequestHistory()
        {
        }

        public AppRequestHistory(AppRequestHistoryMessage message)
        {
            LatestTimestamp = message.latestTimestamp;
            NumOfRequests = message.numOfRequests;
        }

        public long LatestTimestamp { get; private set; }
        public int NumOfRequests { get; set; }
    }
}
