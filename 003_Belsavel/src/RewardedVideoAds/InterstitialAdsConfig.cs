/*
 * Decides when interstitial ads may show next and records each view. Settings are read live from
 * SharedConstants, while the next-available time, today's view count and the last-seen day are
 * kept in UserInfo. Each view goes through UpdateInterstitialLastSeenTimestamp, which sends a
 * change event, sets a time-period cooldown and then applies the daily cap. A pending flag in
 * PlayerPrefsX survives app restarts. OnInterstitialFlowStartForPlacement sets it,
 * OnInterstitialFlowEnd clears it, and PostLoginSetup suppresses ads if a flow was started but
 * never ended.
 */
using System;
using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Core.ChangeEvents;

namespace Belsavel.RewardedVideoAds
{
    public static class InterstitialAdsConfig
    {
        /// <summary>
        /// PlayerPrefsX key for the older, device-local last-seen timestamp. PostLoginSetup moves
        /// it into UserInfo once and then removes it.
        /// </summary>
        private const string
            kLastTimeSeenInterstitialAds = "lastTimeSeenInterstitialAds";

        private const string kInterstitialAdsPending =
            "interstitialAdsPending";

        private const string kInterstitialAdsPendingPlacement =
            "interstitialAdsPendingPlacement";


        public static bool Enabled
        {
            get { return SharedConstants.Instance.InterstitialAdsEnabled; }
        }

        public static bool NonPayerOnly
        {
            get
            {
                return SharedConstants.Instance.InterstitialAdsForNonPayerOnly;
            }
        }

        public static int MinLevel
        {
            get
            {
                return SharedConstants.Instance.MinLevelForInterstitialAds;
            }
        }

        public static InterstitialAdsPlacement InterstitialAdsPlacement
        {
            get
            {
                // The raw shared-constant integer is cast straight to the enum, so any value the
                // enum does not define passes through unchanged.
                return (InterstitialAdsPlacement)
                    SharedConstants.Instance.InterstitialAdsPlacement;
            }
        }

        private static int TimePeriod
        {
            get
            {
                return SharedConstants.Instance.InterstitialAdsTimePeriod;
            }
        }

        private static int DayCap
        {
            get { return SharedConstants.Instance.InterstitialAdsDayCap; }
        }

        /// <summary>
        /// Run after login, because both steps write UserInfo and send change events. The legacy
        /// migration runs first, so a pending suppression then overrides the cooldown it sets.
        /// </summary>
        public static void PostLoginSetup()
        {
            LoadLegacyLastSeenTimestamp();

            var pendingInterstitialAds = PlayerPrefsX.GetBool(
                kInterstitialAdsPending, false);
            if (pendingInterstitialAds)
            {
                // A flag still set here means the last flow began but OnInterstitialFlowEnd was
                // never reached, for example after a cold start. Clearing it afterwards keeps the
                // suppression from repeating on the next login.
                SuppressInterstitialAds();
                PlayerPrefsX.SetBool(kInterstitialAdsPending, false);
            }
        }


        /// <summary>
        /// Remaining cooldown, never below zero. For example, next-available 1000 and now 940 give
        /// 60; now 1100 gives 0.
        /// </summary>
        public static long TimeRemaining
        {
            get
            {
                var nextAvailableTimestamp =
                    UserInfo.Instance.InterstitialAdsNextAvailableTimestamp;
                var currentTimestamp = TimeUtils.Now;

                return Math.Max(nextAvailableTimestamp - currentTimestamp, 0L);
            }
        }

        private static void LoadLegacyLastSeenTimestamp()
        {
            var lastTimeSeenInterstitialAds = PlayerPrefsX.GetLong(
                kLastTimeSeenInterstitialAds, -1L);

            // The default of -1 means no legacy key is stored, so nothing is migrated.
            if (lastTimeSeenInterstitialAds >= 0)
            {
                UpdateInterstitialLastSeenTimestamp(
                    lastTimeSeenInterstitialAds);
                PlayerPrefsX.UnsetLong(kLastTimeSeenInterstitialAds);
            }
        }

        public static void UpdateInterstitialLastSeenTimestamp(
            long lastSeenTimestamp)
        {
            var msg = new InterstitialAdsSeenChangeEventMessage(
                lastSeenTimestamp);
            ChangeEventControllerLocator.Get().AddChangeEvent(msg);

            // This plain cooldown can be pushed later by the daily cap step that follows.
            UserInfo.Instance.InterstitialAdsNextAvailableTimestamp =
                lastSeenTimestamp + TimePeriod;

            UpdateDailyCapIfEnabled(lastSeenTimestamp);
        }

        /// <summary>
        /// A cap of zero or less switches the daily limit off.
        /// </summary>
        private static void UpdateDailyCapIfEnabled(long lastSeenTimestamp)
        {
            if (DayCap <= 0)
                return;

            var viewCountForToday =
                UserInfo.Instance.InterstitialAdsViewCountToday;
            var timestamp = TimeUtils.UTCDateTimestamp(lastSeenTimestamp);
            // Views are grouped by UTC day, so the timestamp is truncated to the day start before
            // comparing.
            if (timestamp ==
                UserInfo.Instance.InterstitialAdsLastSeenDayTimestamp)
            {
                ++viewCountForToday;
                // Example with a cap of 3: the third view on one day raises the count to 3. The
                // count resets to 0, ads are blocked until the next day starts, and that next day
                // is stored as the last-seen day, so the first view on it counts up from 0 to 1.
                if (viewCountForToday >= DayCap)
                {
                    viewCountForToday = 0;
                    // Adds one day, in seconds, to the UTC day start.
                    var nextDayTimestamp = timestamp + 86400L;
                    UserInfo.Instance
                            .InterstitialAdsNextAvailableTimestamp =
                        nextDayTimestamp;
                    UserInfo.Instance
                            .InterstitialAdsLastSeenDayTimestamp =
                        nextDayTimestamp;
                }
            }
            else
            {
                // The first view on a new day restarts the count at 1.
                viewCountForToday = 1;
                UserInfo.Instance.InterstitialAdsLastSeenDayTimestamp =
                    timestamp;
            }
            UserInfo.Instance.InterstitialAdsViewCountToday = viewCountForToday;
        }

        //this is for calls outside of our code
        // i.e. a link leads to an interstital ad which goes to cold start
        public static void OnInterstitialFlowStartForPlacement(
            InterstitialAdsPlacement placement)
        {
            // Persisted so that a restart mid-flow still leaves the flag set for PostLoginSetup.
            // The placement is stored so the suppression event can report it.
            PlayerPrefsX.SetBool(kInterstitialAdsPending, true);
            PlayerPrefsX.SetInt(kInterstitialAdsPendingPlacement,
                (int)placement);
        }

        public static void OnInterstitialFlowEnd()
        {
            PlayerPrefsX.SetBool(kInterstitialAdsPending, false);
        }

        public static void SuppressInterstitialAds()
        {
            // Reads the placement saved by OnInterstitialFlowStartForPlacement and passes it in
            // the suppression event.
            var pendingPlacement = (int)PlayerPrefsX.GetInt(
                kInterstitialAdsPendingPlacement);
            var msg = new SuppressInterstitialAdsChangeEventMessage(
                pendingPlacement);
            ChangeEventControllerLocator.Get().AddChangeEvent(msg);

            // The cooldown is measured from the event's own time, not from a fresh clock read.
            UserInfo.Instance.InterstitialAdsNextAvailableTimestamp =
                msg.ChangeEventMessage.time +
                SharedConstants.Instance.InterstitialAdsSuppressDuration;
        }
    }
}
