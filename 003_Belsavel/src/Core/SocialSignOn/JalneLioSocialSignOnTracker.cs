/*
 * Turns social sign-on tracking events into rows for the JalneLio tracking pipeline.
 * TrackSocialSignOnEvent fetches a track data object for kCatSocialSignOn from S8Logger, fills it
 * from its arguments and current connection states, and sends it. ConstructArrayWithTrackData
 * flattens that data into strings whose order must match SchemaKeyArray, with booleans as "1"/"0"
 * and nulls as empty strings. The tracker remembers the last non-null channel, so later events in
 * the same funnel can omit it.
 */
using System;
using System.Collections.Generic;
using Belsavel.UI;
using Belsavel.JalneLio;
using Belsavel.Social;
using Belsavel.Core.SocialSignOn;

namespace Belsavel.Core.SocialSignOn
{
    public class JalneLioSocialSignOnTracker : JalneLioTracker
    {
        /// <summary>
        /// Category key that TrackSocialSignOnEvent passes to S8Logger to get this tracker's track
        /// data.
        /// </summary>
        public const string kCatSocialSignOn = "com.belsavel.prod.realid";

        public JalneLioSocialSignOnTracker ()
        {
        }

        /// <summary>
        /// Set from the last event that carried a non-null channel, and reused when later events
        /// carry none.
        /// </summary>
        public string Channel { get; set; }

        // IMPORTANT: Do not remove the override keyword.
        public override Type TrackDataClass {
            get { return typeof(JalneLioSocialSignOnTrackData); }
        }

        /// <summary>
        /// Both this schema and the row built by ConstructArrayWithTrackData have 11 entries; they
        /// are matched by position, so add, remove or reorder keys in both places together.
        /// </summary>
        public override List<string> SchemaKeyArray {
            get {
                return new List<string> {
                    "IsFunnelStart",
                    "Channel",
                    "ViewName",
                    "Action",
                    "Status",
                    "IsFBConnected",
                    "IsGCConnected",
                    "IsGooglePlayConnected",
                    "IsOffline",
                    "SuccessInfo",
                    "ErrorInfo",
                };
            }
        }

        /// <summary>
        /// Always true for this tracker.
        /// </summary>
        public override bool UseExtendedTrackId {
            get { return true;}
        }

        public override List<string> ConstructArrayWithTrackData(JalneLioTrackData trackingData)
        {
            // The direct cast throws if the tracking data has any other type; TrackDataClass names
            // the type expected here.
            var trackData = (JalneLioSocialSignOnTrackData)trackingData;

            // A null channel does not clear the stored one; for example, an event with channel
            // "fb" followed by one with null both record "fb".
            if (trackData.Channel != null) {
                this.Channel = trackData.Channel;
            }

            var isFunnelStartString = trackData.IsFunnelStart ? "1" : "0";
            var channel = this.Channel;

            // Only happens when no event has ever supplied a channel; the row then records an
            // empty channel and a debug message is logged.
            if (channel == null) {
                channel = string.Empty;
                UnityEngine.Debug.Log("Channel was not set. A funnel is missing!");
            }

            var derivedArray = new List<string> {
                isFunnelStartString,
                channel,
                trackData.ViewName == null ? string.Empty: trackData.ViewName,
                trackData.Action == null ? string.Empty: trackData.Action,
                trackData.Status == null ? string.Empty: trackData.Status,
                trackData.IsFBConnected ? "1" : "0",
                trackData.IsGCConnected ? "1" : "0",
                trackData.IsGooglePlayConnected ? "1" : "0",
                trackData.IsOffline ? "1" : "0",
                trackData.SuccessInfo == null ? string.Empty: trackData.SuccessInfo,
                trackData.ErrorInfo == null ? string.Empty: trackData.ErrorInfo,
            };

            return derivedArray;
        }

        /// <summary>
        /// Fills one event and sends it, or returns silently when the logger hands back no track
        /// data for the category.
        /// </summary>
        public static void TrackSocialSignOnEvent(bool isFunnelStart, string channel, string viewName, string action, string status, string errorInfo, string successInfo)
        {
                var trackData = S8Logger.Instance.GetTrackDataWithCategory<JalneLioSocialSignOnTrackData>(kCatSocialSignOn);
                if (trackData == null) {
                    return;
                }

                trackData.IsFunnelStart = isFunnelStart;
                trackData.Channel = channel;
                // A null viewName falls back to the names of all views currently active in the
                // main view manager.
                trackData.ViewName = viewName ?? ViewManagerRegistry.MainViewManager.GetAllActiveViewNames();
                trackData.Action = action;
                trackData.Status = status;
                trackData.ErrorInfo = errorInfo;
                trackData.SuccessInfo = successInfo;
                trackData.IsFBConnected = FacebookManager.Instance.IsConnected();
                trackData.IsGooglePlayConnected = SocialPlatformUtils.Instance.Authenticated();
                // GC connection is always reported as false, and IsOffline is not set here, so it
                // keeps whatever value the track data already held.
                trackData.IsGCConnected = false;

                trackData.Send();
        }
    }
}
