/*
 * Describes the live replay tracking schema to the JalneLio tracker base and offers a static
 * helper that fills in and sends one event. LogLiveReplay gets a track data object for the
 * kCatLiveReplayKit category from S8Logger, sets its five fields and calls Send.
 * ConstructArrayWithTrackData later turns such an object into strings in the same order as
 * SchemaKeyArray.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.JalneLio;

namespace Belsavel.ReplayKit
{
    public class LiveReplayKitTracker : Belsavel.JalneLio.JalneLioTracker
    {
        public const string kCatLiveReplayKit = "com.belsavel.prod.livereplay";
        
        public override Type TrackDataClass { get { return typeof(Belsavel.ReplayKit.LiveReplayKitTrackData); } }

        public override List<string> SchemaKeyArray
        {
            get
            {
                // The keys must stay in the same order as the values built in
                // ConstructArrayWithTrackData, since the two lists are matched by position.
                return new List<string>() { "Channel", "FunnelStep", "ViewName", "Action", "Level" };
            }
        }

        // We log more than 1 type of tracker for different views
        public override bool UseExtendedTrackId
        {
            get { return true; }
        }

        public override List<string> ConstructArrayWithTrackData(JalneLioTrackData trackingData)
        {
            // The direct cast throws InvalidCastException for any other track data type;
            // TrackDataClass names the expected type.
            Belsavel.ReplayKit.LiveReplayKitTrackData data = (Belsavel.ReplayKit.LiveReplayKitTrackData)trackingData;
            // Null strings become empty strings so every schema slot holds a value, and the ints
            // are written with ToString, for example FunnelStep 2 becomes "2".
            List<string> trackDataArray = new List<string>()
            {
                data.Channel == null ? String.Empty : data.Channel,
                data.FunnelStep.ToString(),
                data.ViewName == null ? String.Empty : data.ViewName,
                data.Action == null ? String.Empty : data.Action,
                data.Level.ToString()
            };
            return trackDataArray;
        }

        /// Log Function

        public static void LogLiveReplay(string channelName, int funnelStep, string viewName, int level = 0, string action = "Click")
        {
            LiveReplayKitTrackData trackData = S8Logger.Instance.GetTrackDataWithCategory<LiveReplayKitTrackData>(kCatLiveReplayKit);
            // With no track data for the category, nothing is logged and the call returns quietly.
            if (trackData == null)
            {
                return;
            }

            trackData.Channel = channelName;
            trackData.FunnelStep = funnelStep;
            trackData.ViewName = viewName;
            trackData.Action = action;
            trackData.Level = level;
            trackData.Send();
        }
    }
}
