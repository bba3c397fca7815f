/*
 * Defines a four-field analytics record and the tracker that describes it. LogReactExperience asks
 * S8Logger for a record of the CAT_REACT_EXPERIENCE category, fills the four fields and sends it.
 * The tracker names ReactExperienceTrackData as its record type and lists four schema keys.
 * ConstructArrayWithTrackData turns a record into four strings in the same order as those keys.
 * The constants give ready-made values for the feature, channel and view arguments.
 */
using System;
using Belsavel.Core;
using Belsavel.JalneLio;
using Belsavel.Tasks;
using Belsavel.S8Experiments;
using System.Collections.Generic;

namespace Belsavel.ReactExperience
{
    /// <summary>
    /// A plain holder whose four properties stay null until they are set.
    /// </summary>
    public class ReactExperienceTrackData : JalneLioTrackData
    {
        public ReactExperienceTrackData ()
        {
        }

        public String FeatureName { get; set; }
        public String ChannelName { get; set; }
        public String ViewName { get; set; }
        public String Action { get; set; }
    }

    public class ReactExperienceTracker : JalneLioTracker
    {
        public const string CAT_REACT_EXPERIENCE = "com.belsavel.prod.reactExperience";

        public const string FEATURE_NAME_REACT_EXPERIENCE = "ReactExperience";
        public const string CHANNEL_NAME_POPUP = "Popup";
        public const string VIEW_NAME_REWARDS_VIEW = "RewardsView";

        public ReactExperienceTracker ()
        {

        }

        public override System.Type TrackDataClass
        {
            get
            {
                return typeof(ReactExperienceTrackData);
            }
        }

        public override List<string> SchemaKeyArray
        {
            get
            {
                return new List<string> () {
                    "FeatureName", "ChannelName", "ViewName", "Action"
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
            // The cast throws InvalidCastException for any other record type.
            var reactExperienceTrackData = (ReactExperienceTrackData)trackingData;
            // The ?? operator turns null into an empty string, so the list always has four entries
            // that line up with SchemaKeyArray.
            var trackDataList = new List<string>() {
                reactExperienceTrackData.FeatureName ?? string.Empty,
                reactExperienceTrackData.ChannelName ?? string.Empty,
                reactExperienceTrackData.ViewName ?? string.Empty,
                reactExperienceTrackData.Action ?? string.Empty
            };
            return trackDataList;
        }

        /// <summary>
        /// If no action is given it is "Click". For example, passing FEATURE_NAME_REACT_EXPERIENCE,
        /// CHANNEL_NAME_POPUP and VIEW_NAME_REWARDS_VIEW records "ReactExperience", "Popup",
        /// "RewardsView", "Click".
        /// </summary>
        public static void LogReactExperience(
            String featureName,
            String channelName,
            String viewName,
            String action = "Click")
        {
            var reactExperienceTrackData = S8Logger.Instance.GetTrackDataWithCategory<ReactExperienceTrackData>(CAT_REACT_EXPERIENCE);
            // When the logger returns no record, nothing is filled in and nothing is sent.
            if (reactExperienceTrackData == null)
                return;

            reactExperienceTrackData.FeatureName = featureName;
            reactExperienceTrackData.ChannelName = channelName;
            reactExperienceTrackData.ViewName = viewName;
            reactExperienceTrackData.Action = action;
            reactExperienceTrackData.Send();
        }
    }
}
