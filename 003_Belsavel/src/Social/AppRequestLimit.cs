/*
 * Holds the request limits read from an AppRequestLimitMessage: a maximum count, a time frame and
 * a cooldown.
 */
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Social
{
    public class AppRequestLimit
    {
        public AppRequestLimit()
        {
            MaxLimit = int.MaxValue;
        }

        public AppRequestLimit(
            AppRequestLimitMessage message)
        {
            // A maxLimit of 0 becomes int.MaxValue, matching the default constructor, so both
            // constructors treat an unset limit as unbounded.
            MaxLimit = message.maxLimit == 0 ? int.MaxValue : message.maxLimit;
            TimeFrame = message.timeFrame;
            Cooldown = message.cooldown;
        }

        public int MaxLimit { get; private set; }
        public int TimeFrame { get; private set; }
        public int Cooldown { get; private set; }
    }
}
