/*
 * Mutes background music while a rewarded video or interstitial plays and restores it afterwards.
 * It subscribes to the "will" and "did" events of both managers when constructed and unsubscribes
 * when disposed.
 */
using System;
using Belsavel.Audio;
using Belsavel.Core;

namespace Belsavel.RewardedVideoAds
{
    public class RewardedVideoAdsBGMMuter : IDisposable
    {
        private readonly IInterstitialAdsManager _interstitialAdsManager;
        private readonly IRewardedVideoAdsPlaybackManager _manager;

        public RewardedVideoAdsBGMMuter(IRewardedVideoAdsPlaybackManager manager,
            IInterstitialAdsManager interstitialAdsManager = null)
        {
            _manager = manager;
            // Without an interstitial manager, it uses one whose events never fire, so the += and
            // -= calls below never touch a null.
            _interstitialAdsManager = interstitialAdsManager != null
                ? interstitialAdsManager
                : new NullInterstitialAdsManager();
            EnableListeners();
        }

        /// <summary>
        /// Must be called to detach the handlers. Otherwise the managers keep references to this
        /// object and keep calling it.
        /// </summary>
        public void Dispose()
        {
            DisableListeners();
        }


        private void EnableListeners()
        {
            _manager.WillPlayVideo += MuteBGM;
            _manager.DidPlayVideo += UnmuteBGM;

            _interstitialAdsManager.WillShowInterstitial += MuteBGM;
            _interstitialAdsManager.DidShowInterstitial += UnmuteBGM;
        }

        private void DisableListeners()
        {
            _manager.WillPlayVideo -= MuteBGM;
            _manager.DidPlayVideo -= UnmuteBGM;

            _interstitialAdsManager.WillShowInterstitial -= MuteBGM;
            _interstitialAdsManager.DidShowInterstitial -= UnmuteBGM;
        }

        private void MuteBGM()
        {
            AudioController.Instance.SetMasterVolumeMusic(0);
        }

        /// <summary>
        /// Restores the music volume from the user's setting, not from a saved earlier level, and
        /// ignores whether the ad succeeded.
        /// </summary>
        private void UnmuteBGM(bool result)
        {
            float volume = UserInfo.Instance.MusicSoundEnabled ? 1f : 0;
            AudioController.Instance.SetMasterVolumeMusic(volume);
        }
    }
}
