/*
 * A debug panel for the ad integration. It shows three status lines: a build flag, whether the
 * user is eligible for interstitials, and whether an interstitial is available now. While the
 * interstitial is still on cooldown, a countdown runs in place of the availability line. The
 * buttons open the Fyber test suite, play a rewarded video, show an interstitial, or reset the
 * interstitial timestamp. The buttons are disabled while an ad is requested and enabled again in
 * the DidPlayVideo and DidShowInterstitial delegate callbacks. Every action goes through the
 * FyberEnabled guard.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.UI;
using Belsavel.RewardedVideoAds;

namespace Belsavel.Core
{
    public class DebugFyberIntegrationView : MonoBehaviour, IInterstitialAdsManagerDelegate, IRewardedVideoAdsPlaybackManagerDelegate
    {
        const string kFyberString = "FYBER_ENABLED";
        const string kInterstitialString = "Interstitials enabled for user";
        const string kInterstitialAvailableString = "Interstitial available";

        [SerializeField] FontController _compilerStatusText;
        [SerializeField] FontController _interstitialStatusText;
        [SerializeField] FontController _interstitialAvailableText;
        [SerializeField] CountdownLabel _interstitialCountdown;
        [SerializeField] Button[] _testButtons;

        /// <summary>
        /// Returns a constant true, so every FyberEnabled guard in this class passes. As a result,
        /// ConfigureButtons depends only on its argument.
        /// </summary>
        static bool FyberEnabled { get { return true; } }
        /// <summary>
        /// Asks the manager from the factory on every read; nothing is cached. OnEnable therefore
        /// shows the eligibility at the moment the panel opens.
        /// </summary>
        static bool InterstitialsEnabled { get { return FyberEnabled && InterstitialAdsManagerFactory.GetInterstitialAdsManager().IsUserEligibaleForIntersitialAds; } }
        static bool InterstitialsAvailable { get { return FyberEnabled && InterstitialAdsManagerFactory.GetInterstitialAdsManager().HasPassedTimePeriod(); } }

        void OnEnable()
        {
            ConfigureButtons();
            RefreshInterstialAvailable();
            SetStatusLabel(_compilerStatusText, kFyberString, FyberEnabled);
            SetStatusLabel(_interstitialStatusText, kInterstitialString, InterstitialsEnabled);
        }

        public void ShowFyberTestSuite()
        {
            if (FyberEnabled)
            {
                FyberPlugin.PluginBridgeComponent.StaticShowTestSuite();
            }
        }

        public void PlayVideo()
        {
            if (FyberEnabled)
            {
                // Locks the buttons before playback starts so no second ad can be requested.
                // DidPlayVideo unlocks them again.
                ConfigureButtons(false);
                RewardedVideoAdsPlaybackManagerFactory.GetRewardedVideoAdsPlaybackManager().PlayVideoWithDelegate(this);
            }
        }

        public void PlayInterstitial()
        {
            if (FyberEnabled)
            {
                ConfigureButtons(false);
                InterstitialAdsManagerFactory.GetInterstitialAdsManager().ShowInterstitialAdWithDelegate(this, InterstitialAdsPlacement.Generic);
                // Refreshes as soon as the interstitial is requested, and DidShowInterstitial
                // refreshes once more when it finishes.
                RefreshInterstialAvailable();
            }
        }

        public void ResetInterstitialTimeout()
        {
            if (FyberEnabled)
            {
                // Writes 0 as the last-seen timestamp, then refreshes at once so the availability
                // line or countdown shows the new value.
                InterstitialAdsConfig.UpdateInterstitialLastSeenTimestamp(0);
                RefreshInterstialAvailable();
            }
        }

        /// <summary>
        /// The result is ignored: the buttons are enabled again whether the video succeeded or
        /// failed.
        /// </summary>
        public void DidPlayVideo(bool result)
        {
            ConfigureButtons();
        }

        public void DidShowInterstitial(bool result)
        {
            ConfigureButtons();
            RefreshInterstialAvailable();
        }

        static void SetStatusLabel(FontController text, string prefix, bool enabled)
        {
            // Builds rich text, for example "Interstitial available: <color=green>TRUE</color>".
            var status = enabled ? "<color=green>TRUE</color>" : "<color=red>FALSE</color>";
            text.text = string.Format("{0}: {1}", prefix, status);
        }

        /// <summary>
        /// Calling it with no argument enables the buttons, and passing false locks them all.
        /// </summary>
        void ConfigureButtons(bool buttonsEnabled = true)
        {
            for (int i=0; i<_testButtons.Length; i++)
            {
                _testButtons[i].interactable = (buttonsEnabled && FyberEnabled);
            }
        }

        /// <summary>
        /// If available, it stops any running countdown and shows TRUE. Otherwise it starts the
        /// countdown from InterstitialAdsConfig.TimeRemaining, with TimeFormatter producing the
        /// label text.
        /// </summary>
        void RefreshInterstialAvailable()
        {
            if(InterstitialsAvailable)
            {
                _interstitialCountdown.StopCountdown();
                SetStatusLabel(_interstitialAvailableText, kInterstitialAvailableString, true);
            }
            else
            {
                _interstitialCountdown.SetupCountdown(InterstitialAdsConfig.TimeRemaining, TimeFormatter);
            }
        }

        /// <summary>
        /// Passed to the countdown as its formatter; it shows the availability prefix, a red
        /// "Unavailable" and the time formatted by TimeUtils.
        /// </summary>
        static string TimeFormatter(long time)
        {
            return string.Format("{0}: <color=red>Unavailable</color> for {1}", kInterstitialAvailableString, TimeUtils.FormatDayOrHMSString(time));
        }
    }
}
