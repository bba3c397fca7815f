using System;
using System.Collections.Generic;
using System.Text;

namespace Belsavel.JalneLio
{
    /// <summary>
    /// Base of the trackers of one logging category. A tracker names its track data class and
    /// the schema keys; each logged row pairs the keys with the values it builds from the track
    /// data and goes out through S8Logger.
    /// </summary>
    public abstract class JalneLioTracker
    {
        /// <summary>
        /// The category this tracker logs under; set by S8Logger when it creates the tracker.
        /// </summary>
        public string CategoryName { get; internal set; }

        public abstract Type TrackDataClass { get; }

        public abstract List<string> SchemaKeyArray { get; }

        /// <summary>
        /// Whether rows carry the extended track id (user and session) in front of the values.
        /// </summary>
        public abstract bool UseExtendedTrackId { get; }

        public abstract List<string> ConstructArrayWithTrackData(JalneLioTrackData trackingData);

        public void LogWithTrackData(JalneLioTrackData trackData)
        {
            List<string> keys = SchemaKeyArray ?? new List<string>();
            List<string> values = ConstructArrayWithTrackData(trackData) ?? new List<string>();
            var row = new StringBuilder();
            for (int i = 0; i < Math.Max(keys.Count, values.Count); i++)
            {
                if (i > 0)
                {
                    row.Append(", ");
                }
                row.Append(i < keys.Count ? keys[i] : "?").Append('=').Append(i < values.Count ? values[i] : string.Empty);
            }
            S8Logger.Instance.Log(this, row.ToString());
        }
    }
}
