/*
 * Defines the rewarded-video analytics record and the tracker that serializes it into a fixed
 * nine-column row. Every public LogRewardedVideoAds overload fills unused fields with null, 0 or
 * false and forwards, directly or through the eight-argument overload, to the private
 * nine-argument method. That method fills in the record from S8Logger and sends it.
 */
using System;
using System.Collections.Generic;
using Belsavel.JalneLio;

namespace Belsavel.RewardedVideoAds
{
    public class JalneLioRewardedVideoAdsTrackData : JalneLioTrackData
    {
        public string ChannelName { get; set; }
        public int FunnelStep { get; set; }
        public string ViewName { get; set; }
        public string Action { get; set; }
        public string IncentiveType { get; set; }
        public int IncentiveItemId { get; set; }
        public int IncentiveAmount { get; set; }
        public int IncentiveLootId { get; set; }
        public bool WatchAgain { get; set; }
    }

    public class JalneLioRewardedVideoAdsTracker : JalneLioTracker
    {
        public const string kCatRewardedVideoAds = "com.belsavel.prod.rewardedVideoAdsV3";

        private List<string> _schemaArray;

        public override Type TrackDataClass
        {
            get { return typeof (JalneLioRewardedVideoAdsTrackData); }
        }

        public override List<string> SchemaKeyArray
        {
            // The nine keys line up position by position with the values built in
            // ConstructArrayWithTrackData. Reordering either list shifts the columns.
            get { return _schemaArray ?? (_schemaArray = new List<string> { "ChannelName", "FunnelStep", "ViewName", "Action","IncentiveType","IncentiveItemId","IncentiveAmount","IncentiveLootId", "watchAgain"}); }
        }

        public override bool UseExtendedTrackId
        {
            get { return true; }
        }

        public override List<string> ConstructArrayWithTrackData(JalneLioTrackData trackingData)
        {
            var data = (JalneLioRewardedVideoAdsTrackData)trackingData;
            // Null strings become empty strings, and numbers and the flag are written with
            // ToString. For example, LogRewardedVideoAds(2, "tap") produces "", "2", "", "tap",
            // "", "0", "0", "0", "False".
            var dataArray = new List<string>
            {
                data.ChannelName ?? string.Empty,
                data.FunnelStep.ToString(),
                data.ViewName ?? string.Empty,
                data.Action ?? string.Empty,
                data.IncentiveType ?? string.Empty,
                data.IncentiveItemId.ToString(),
                data.IncentiveAmount.ToString(),
                data.IncentiveLootId.ToString(),
                data.WatchAgain.ToString()
            };

            return dataArray;
        }

        // No channel --> maps back to rspp protocol where funnel_step is enum of: someone tapped, pop up, watched full video or skipped
        public static void LogRewardedVideoAds(int funnelStep, string action)
        {
            // Passes through the eight-argument overload, which adds a null view name.
            LogRewardedVideoAds(null, funnelStep, action, null, 0, 0, 0, false);
        }

        public static void LogRewardedVideoAds(int funnelStep, string action, string channelName, string viewName, bool watchAgain)
        {
            // Carries the channel, view name and watch-again flag, but no incentive data.
            LogRewardedVideoAds(channelName, funnelStep, action, viewName, null, 0, 0, 0, watchAgain);
        }

        // No channel --> maps back to rspp protocol where funnel_step is enum of: watched dialog complete (should be dialog completed with incentive) or user confirmed receiving reward
        public static void LogRewardedVideoAds(int funnelStep, string action, string incentiveType, int incentiveItemId, int incentiveAmount, int incentiveLootId)
        {
            // Carries incentive data without a channel or view name, and sets watch-again to
            // false.
            LogRewardedVideoAds(null, funnelStep, action, incentiveType, incentiveItemId, incentiveAmount, incentiveLootId, false);
        }

        public static void LogRewardedVideoAds(string channelName, int funnelStep, string action, string incentiveType, int incentiveItemId, int incentiveAmount, int incentiveLootId, bool watchAgain)
        {
            // The only public overload with both a channel and incentives. The view name is always
            // null here.
            LogRewardedVideoAds(channelName, funnelStep, action, null, incentiveType, incentiveItemId, incentiveAmount, incentiveLootId, watchAgain);
        }

        private static void LogRewardedVideoAds(string channelName, int funnelStep, string action, string viewName, string incentiveType, int incentiveItemId, int incentiveAmount, int incentiveLootId, bool watchAgain)
        {
            var data = S8Logger.Instance.GetTrackDataWithCategory<JalneLioRewardedVideoAdsTrackData>(kCatRewardedVideoAds);
            // Nothing is sent when the logger has no record for this category.
            if (data == null) return;

            data.ChannelName = channelName;
            data.FunnelStep = funnelStep;
            data.ViewName = viewName;
            data.Action = action;
            data.IncentiveType = incentiveType;
            data.IncentiveItemId = incentiveItemId;
            data.IncentiveAmount = incentiveAmount;
            data.IncentiveLootId = incentiveLootId;
            data.WatchAgain = watchAgain;

            data.Send();
        }
    }
}
