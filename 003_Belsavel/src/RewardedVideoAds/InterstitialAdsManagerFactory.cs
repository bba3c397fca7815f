/*
 * Returns the interstitial manager registered through SetInterstitialAdsManager. When none is set,
 * it returns a NullInterstitialAdsManager that is created on first need and shared afterwards.
 * FyberAdsManager casts the result to FyberInterstitialAdsManager, so no manager receives
 * interstitial SDK events until one is registered.
 */
using Belsavel.Core;

namespace Belsavel.RewardedVideoAds
{
    public class InterstitialAdsManagerFactory
    {
        /// <summary>
        /// Null until SetInterstitialAdsManager is called, and setting it back to null restores the
        /// default.
        /// </summary>
        private static IInterstitialAdsManager _innterstitialAdsManager;
        private static IInterstitialAdsManager _defaultInterstitialAdsManager;

        public static IInterstitialAdsManager GetInterstitialAdsManager()
        {

            if (_innterstitialAdsManager == null)
            {
                return GetDefaultInterstitialAdsManager();
            }
            else
            {
                return _innterstitialAdsManager;
            }
        }

        private static IInterstitialAdsManager GetDefaultInterstitialAdsManager()
        {
            if (_defaultInterstitialAdsManager == null)
            {
                _defaultInterstitialAdsManager = new NullInterstitialAdsManager();
            }

            return _defaultInterstitialAdsManager;
        }
        

        public static void SetInterstitialAdsManager(IInterstitialAdsManager interstitialAdsManager)
        {
            _innterstitialAdsManager = interstitialAdsManager;
        }
    }
}
