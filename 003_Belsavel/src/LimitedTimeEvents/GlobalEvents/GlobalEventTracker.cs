/*
 * Describes global event analytics rows to the JalneLio tracking base: the track data type, the
 * ordered column names, and the conversion of a GlobalEventTrackData into string values in that
 * order. LogGlobalEvent fills a data object obtained from S8Logger for this category and sends it.
 * The channel name constants are values callers pass as channelName.
 */
using System;
using System.Collections.Generic;
using Belsavel.JalneLio;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
    public class GlobalEventTracker : JalneLioTracker
    {
        /// <summary>
        /// Category key given to S8Logger to obtain the data object.
        /// </summary>
        public const string CAT_GLOBAL_EVENT = "com.belsavel.prod.globalEvent";

        public const string CHANNEL_NAME_MOTD = "MOTD";
        public const string CHANNEL_NAME_MAIN_MAP_HUD = "MainMapHUD";
        public const string CHANNEL_NAME_GE_HUD = "GEHUD";
        public const string CHANNEL_NAME_GE_LEADERBOARD = "GELeaderboard";
        public const string CHANNEL_NAME_GE_EVENT_STAGE = "GEEventStage";
        public const string CHANNEL_NAME_GE_EVENT_END = "GEEventEnd";
        public const string CHANNEL_NAME_GE_INELIGIBLE_LEVEL = "GEIneligibleLevel";

        public GlobalEventTracker() { }

        public string Channel { get; set; }

        public override Type TrackDataClass
        {
            get { return typeof (GlobalEventTrackData); }
        }

        public override List<string> SchemaKeyArray
        {
            get
            {
                // Builds a new list on each call. Its order must match the values produced by
                // ConstructArrayWithTrackData.
                return new List<string>
                {
                    "ChannelName",
                    "ViewName",
                    "Action",
                    "BucketId",
                    "Rank",
                    "EventType",
                    "Quantity",
                    "Result"
                };
            }
        }

        public override bool UseExtendedTrackId
        {
            get { return true; }
        }

        public override List<string> ConstructArrayWithTrackData(JalneLioTrackData trackingData)
        {
            // The cast throws if a different track data type is passed.
            var data = (GlobalEventTrackData) trackingData;

            // Null strings become empty and numbers are converted with ToString, so a BucketId of
            // 3 becomes "3".
            var value = new List<string>
            {
                data.ChannelName ?? string.Empty,
                data.ViewName ?? string.Empty,
                data.Action ?? string.Empty,
                data.BucketId.ToString(),
                data.Rank.ToString(),
                data.EventType.ToString(),
                data.Quantity.ToString(),
                data.Result ?? string.Empty
            };

            return value;
        }

        /// <summary>
        /// Callers can pass just a channel and a view: action then defaults to "Click", the numbers
        /// to 0 and result to an empty string.
        /// </summary>
        public static void LogGlobalEvent(string channelName, string viewName, string action = "Click", int bucketId = 0, int rank = 0, int eventType = 0, long quantity = 0, string result = "")
        {
            var data = S8Logger.Instance.GetTrackDataWithCategory<GlobalEventTrackData>(CAT_GLOBAL_EVENT);
            // When the logger provides no data object, nothing is logged.
            if (data == null)
            {
                return;
            }

            data.ChannelName = channelName;
            data.ViewName = viewName;
            data.Action = action;
            data.BucketId = bucketId;
            data.Rank = rank;
            data.EventType = eventType;
            data.Quantity = quantity;
            data.Result = result;

            data.Send();
        }
    }
}
