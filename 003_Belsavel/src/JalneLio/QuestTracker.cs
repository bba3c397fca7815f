/*
 * Describes quest analytics events for a tracker. It names QuestTrackData as its record type,
 * lists nine schema keys, and flattens a QuestTrackData into nine strings in the same order as
 * those keys. Null strings become empty strings and numeric fields are written with ToString, so
 * the list always has one entry per key.
 */
using System;
using System.Collections.Generic;
using Belsavel.JalneLio;

namespace Belsavel.JalneLio
{
    public class QuestTracker : JalneLioTracker
    {
        public const string CAT_QUESTS = "com.belsavel.prod.quests";

        public QuestTracker()
        {
        }

        public override Type TrackDataClass
        {
            get
            {
                return typeof(QuestTrackData);
            }
        }

        public override List<string> SchemaKeyArray
        {
            get
            {
                return new List<string>()
                {
                    "Channel", "ViewName", "Action", "Status", "QuestId", "QuestType", "QuestPosition", "QuestsInLogCount", "GemCost"
                };
            }
        }

        public override bool UseExtendedTrackId
        {
            get
            {
                return true;
            }
        }

        public override List<string> ConstructArrayWithTrackData(JalneLioTrackData trackingData)
        {
            // The cast throws InvalidCastException for any other record type, so callers must pass
            // the type that TrackDataClass names.
            var questTrackData = (QuestTrackData)trackingData;
            // Positions must match SchemaKeyArray one for one. For example, QuestId 42 becomes
            // "42" at index 4, which sits under the key "QuestId".
            var trackDataList = new List<string>()
            {
                    questTrackData.Channel == null ? string.Empty : questTrackData.Channel,
                    questTrackData.ViewName == null ? string.Empty : questTrackData.ViewName,
                    questTrackData.Action == null ? string.Empty : questTrackData.Action,
                    questTrackData.Status == null ? string.Empty : questTrackData.Status,
                    questTrackData.QuestId.ToString (),
                    questTrackData.QuestType == null ? string.Empty : questTrackData.QuestType,
                    questTrackData.QuestPosition.ToString (),
                    questTrackData.QuestsInLogCount.ToString (),
                    questTrackData.GemCost.ToString ()
            };
            return trackDataList;
        }
    }
}
