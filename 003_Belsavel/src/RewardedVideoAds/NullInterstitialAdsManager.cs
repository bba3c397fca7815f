/*
 * An interstitial manager that never shows ads. Every eligibility or availability query returns
 * false, show requests do nothing, and its two events are created but never raised.
 */
using Belsavel.Core;

namespace Belsavel.RewardedVideoAds
{
    public class NullInterstitialAdsManager : IInterstitialAdsManager
    {
        /// <summary>
        /// The events are created here so that subscribers such as RewardedVideoAdsBGMMuter can
        /// attach and detach handlers safely.
        /// </summary>
        public NullInterstitialAdsManager()
        {
            WillShowInterstitial = new S8Event();
            DidShowInterstitial = new S8Event<bool>();
            S8Debug.LogMethod();
        }

        public S8Event WillShowInterstitial { get; set; }
        public S8Event<bool> DidShowInterstitial { get; set; }

        public IInterstitialAdsManagerDelegate Delegate { get; set; }

        public bool SdkFailed { get; set; }

        public bool IsUserEligibaleForIntersitialAds
        {
            get
            {
                AssertConfigNotSet();
                return false;
            }
        }

        public bool IsInterstitialAdsAvaliableForPlacement(InterstitialAdsPlacement placement)
        {
            AssertConfigNotSet();
            return false;
        }

        public bool HasPassedTimePeriod()
        {
            AssertConfigNotSet();
            return false;
        }

        public bool RequestInterstitialAd()
        {
            AssertConfigNotSet();
            return false;
        }

        public void ShowInterstitialAd(InterstitialAdsPlacement placement = InterstitialAdsPlacement.Generic)
        {
            AssertConfigNotSet();
        }

        public void ShowInterstitialAdWithDelegate(IInterstitialAdsManagerDelegate delegate_,
            InterstitialAdsPlacement placement = InterstitialAdsPlacement.Generic)
        {
            AssertConfigNotSet();
        }

        /// <summary>
        /// Intentionally empty. Every member calls it, and it has no effect.
        /// </summary>
        private static void AssertConfigNotSet()
        {
        }
    }
}
