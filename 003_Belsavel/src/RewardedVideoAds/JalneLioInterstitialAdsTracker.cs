/*
 * Defines the analytics record for interstitial-ad events and the tracker that turns it into a row
 * of strings in schema order. LogInterstitialAd fills in a record obtained from S8Logger for the
 * interstitial category and sends it.
 */
using System;
using System.Collections.Generic;
using Belsavel.JalneLio;

namespace Belsavel.RewardedVideoAds
{
    public class JalneLioInterstitialAdsTrackData : JalneLioTrackData
    {
        public JalneLioInterstitialAdsTracker.ActionType action;
        public string errorMessage;
    }

    public class JalneLioInterstitialAdsTracker : JalneLioTracker
    {
        public const string kCatInterstitialAds = "com.belsavel.prod.interstitialAds";

        public enum ActionType
        {
            Started=0,
            Success=1,
            RequestFailure=2,
            AdFailure=3,
            Exception=4
        }

        private List<string> _schemaArray;

        public override Type TrackDataClass
        {
            get { return typeof (JalneLioInterstitialAdsTrackData); }
        }

        public override List<string> SchemaKeyArray
        {
            // Built once and cached. The key order must match the value order in
            // ConstructArrayWithTrackData.
            get { return _schemaArray ?? (_schemaArray = new List<string> { "action", "errorMessage" }); }
        }

        public override bool UseExtendedTrackId
        {
            get { return true; }
        }

        public override List<string> ConstructArrayWithTrackData(JalneLioTrackData trackData)
        {
            var interstitialTrackData = (JalneLioInterstitialAdsTrackData)trackData;

            var dataArray = new List<string>
            {
                interstitialTrackData.action.ToString(), interstitialTrackData.errorMessage
            };

            return dataArray;
        }

        public static void LogInterstitialAd(ActionType action, string errorMessage = null)
        {
            var data = S8Logger.Instance.GetTrackDataWithCategory<JalneLioInterstitialAdsTrackData>(kCatInterstitialAds);
            // If the logger returns no record for this category, the event is dropped without
            // notice.
            if (data == null) return;

            data.action = action;
            data.errorMessage = errorMessage;

            data.Send();
        }
    }
}
