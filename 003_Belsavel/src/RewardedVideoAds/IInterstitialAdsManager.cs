using Belsavel.Core;
using Belsavel.Core.API;

namespace Belsavel.RewardedVideoAds
{

    /// <summary>
    /// Placement tells the manager where in the level flow an ad would appear, so availability can
    /// be decided per spot.
    /// </summary>
    public enum InterstitialAdsPlacement
    {
        Generic,
        LevelStart,
        /// <summary>
        /// Before and after the end dialog are kept as separate placements so each can be enabled
        /// on its own.
        /// </summary>
        LevelCompleteBeforeEndDialog,
        LevelCompleteAfterEndDialog
    }

    /// <summary>
    /// Callback for a single ShowInterstitialAdWithDelegate call, as opposed to the
    /// DidShowInterstitial event every subscriber hears.
    /// </summary>
    public interface IInterstitialAdsManagerDelegate {
        /// <summary>
        /// Called when the inteestital video finishes playing or the user otherwise dismissed it without watching it in full.
        /// </summary>
        void DidShowInterstitial(bool result);
    }

    public interface IInterstitialAdsManager {

        /// <summary>
        /// Subscribe to this event when you are interested in receiving notification that an interstitial will be shown.
        /// </summary>
        S8Event WillShowInterstitial{
            get;
            set;
        }

        /// <summary>
        /// Subscribe to this event when you are interested in receiving notification that the interstitial has been shown.
        /// This event is called when the video finishes playing, or when the user dismisses it before it is fully watched,
        /// or if an error has occurred.
        ///
        /// Your handler must accept a param of type bool, which will be set to true if the video was played and false
        /// otherwise.
        /// </summary>
        S8Event<bool> DidShowInterstitial{
            get;
            set;
        }

        /// <summary>
        /// When true, the ad SDK did not initialise and no interstitial can be shown.
        /// </summary>
        bool SdkFailed {
            get;
        }

        bool IsUserEligibaleForIntersitialAds {
            get;
        }

        /// <summary>
        /// Check this before ShowInterstitialAd; showing with nothing available does nothing.
        /// </summary>
        bool IsInterstitialAdsAvaliableForPlacement( InterstitialAdsPlacement placement );

        /// <summary>
        /// Gates interstitials on a minimum interval since the last one, so ads are not shown back
        /// to back.
        /// </summary>
        bool HasPassedTimePeriod();

        /// <summary>
        /// Requests an interstitial ad from the ad server..
        /// </summary>
        /// <returns>true if the we are conneted and are already trying to load an ad</returns>
        bool RequestInterstitialAd();

        /// <summary>
        /// Plays the next available interstitial in the queue, if there is one.
        ///
        /// If desired, be sure to subscribe to the DidShowInterstitial event to receive notification
        /// that an interstitial has completed.
        /// </summary>
        void ShowInterstitialAd( InterstitialAdsPlacement placement = InterstitialAdsPlacement.Generic );

        /// <summary>
        /// Plays the next available interstitial in the queue, if there is one.
        /// </summary>
        void ShowInterstitialAdWithDelegate( IInterstitialAdsManagerDelegate delegate_, InterstitialAdsPlacement placement = InterstitialAdsPlacement.Generic );
    }

}
