/*
 * Starts the Fyber SDK and routes its global callbacks to the current rewarded video and
 * interstitial managers. The constructor subscribes to the SDK callbacks and to app pause, then
 * runs Setup. Setup starts the SDK only when the device supports rewarded ads and the config holds
 * every credential and a bucket id, and SdkInitialized records whether that happened; both
 * managers report no ads while it is false. The config is loaded lazily, and its ConfigUpdated
 * event reruns Setup. Ad events are dispatched by AdFormat, while request failures and native
 * errors go to both managers, and Dispose removes every subscription.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using FyberPlugin;
using Belsavel.UI;


namespace Belsavel.RewardedVideoAds
{
    /// <summary>
    /// Central manager for Fyber SDK, dispathes Fyber Ad events to various types of Ad playback managers
    /// </summary>
    public class FyberAdsManager : ManagedSingleton<FyberAdsManager>
    {
        /// <summary>
        /// Cached on first use of Config; the ConfigUpdated subscription is made only then and is
        /// removed in Dispose.
        /// </summary>
        private IRewardedVideoAdsConfig _config;

        public FyberAdsManager()
        {
            EnableListeners();
            Setup();
        }

        public bool SdkInitialized { get; private set; }

        private IRewardedVideoAdsConfig Config
        {
            get
            {
                // If the factory returns null, nothing is cached or subscribed, and the next
                // access asks the factory again.
                if (_config == null)
                {
                    _config = RewardedVideoAdsConfigFactory.GetRewardedVideoAdsConfig();
                    if (_config != null)
                    {
                        _config.ConfigUpdated += HandleConfigUpdated;
                    }
                }
                return _config;
            }
        }

        /// <summary>
        /// Fetched from the factory on each access, so a manager registered later starts receiving
        /// events. The as cast yields null for any other implementation, and every handler below
        /// then skips it.
        /// </summary>
        private static FyberRewardedAdsPlaybackManager RewardedVideoAdsPlaybackManager
        {
            get
            {
                return RewardedVideoAdsPlaybackManagerFactory.GetRewardedVideoAdsPlaybackManager() as FyberRewardedAdsPlaybackManager;
            }
        }

        private static FyberInterstitialAdsManager InterstitialAdsManager
        {
            get
            {
                return InterstitialAdsManagerFactory.GetInterstitialAdsManager() as FyberInterstitialAdsManager;
            }
        }

        public override void Dispose()
        {
            DisableListeners();
            if (_config != null)
            {
                _config.ConfigUpdated -= HandleConfigUpdated;
                _config = null;
            }
            base.Dispose();
        }

        private void EnableListeners()
        {
            FyberCallback.AdAvailable += OnAdAvailable;
            FyberCallback.AdNotAvailable += OnAdNotAvailable;
            FyberCallback.RequestFail += OnRequestFail;
            FyberCallback.NativeError += OnNativeExceptionReceivedFromSDK;
            FyberCallback.AdStarted += OnAdStarted;
            FyberCallback.AdFinished += OnAdFinished;

            // Pause changes are forwarded so each manager can arm its short multitask timeout when
            // the app resumes during playback.
            ApplicationLifecycleUtils.RegisterForApplicationPause(OnApplicationPause);

        }

        private void DisableListeners()
        {
            FyberCallback.AdAvailable -= OnAdAvailable;
            FyberCallback.AdNotAvailable -= OnAdNotAvailable;
            FyberCallback.RequestFail -= OnRequestFail;
            FyberCallback.NativeError -= OnNativeExceptionReceivedFromSDK;
            FyberCallback.AdStarted -= OnAdStarted;
            FyberCallback.AdFinished -= OnAdFinished;

            ApplicationLifecycleUtils.UnregisterForApplicationPause(OnApplicationPause);

        }

        private void OnApplicationPause(bool pauseStatus)
        {
            if (RewardedVideoAdsPlaybackManager != null)
            {
                RewardedVideoAdsPlaybackManager.OnApplicationPause(pauseStatus);
            }
            if (InterstitialAdsManager != null)
            {
                InterstitialAdsManager.OnApplicationPause(pauseStatus);
            }
        }

        private void HandleConfigUpdated()
        {
            // Reruns the whole setup, so changed credentials or a changed bucket are passed to
            // Fyber.With again.
            Setup();
        }

        private void Setup()
        {
            // Reset first so that any early return below leaves the flag false, which makes both
            // managers report no ads.
            SdkInitialized = false;
            if (!IsSupported())
            {
                return;
            }

            // Every credential must be non-empty and the bucket id at least 1, so a bucket id of 0
            // alone leaves the SDK unstarted.
            if (
                String.IsNullOrEmpty(Config.AppId) ||
                String.IsNullOrEmpty(Config.SecurityToken) ||
                String.IsNullOrEmpty(Config.UserId) ||
                Config.BucketId < 1)
            {
                return;
            }

            // The bucket id reaches the SDK as the pub0 parameter, and below it is also stored as
            // a user custom value.
            var parameters = new Dictionary<string, string>()
            {
                {"pub0", Config.BucketId.ToString()}
            };

            Fyber.With(Config.AppId)
                 .WithSecurityToken(Config.SecurityToken)
                 .WithUserId(Config.UserId)
                 .WithParameters(parameters)
                 .Start();

            User.PutCustomValue("bucketId", Config.BucketId.ToString());
            User.PutCustomValue("conditionGroupId", Config.ConditionGroupId.ToString());

            // Set only after Start returns and both custom values are stored.
            SdkInitialized = true;
        }

        public bool IsSupported()
        {
            return DeviceUtils.Instance.SupportsRewardedVideoAds;
        }

        private void OnAdAvailable(Ad ad)
        {
            // Formats other than rewarded action and interstitial are ignored, and the same
            // routing repeats for the unavailable, started and finished events.
            switch (ad.AdFormat)
            {
                case AdFormat.REWARDED_ACTION:
                    if (RewardedVideoAdsPlaybackManager != null)
                    {
                        RewardedVideoAdsPlaybackManager.OnAdAvailable(ad);
                    }
                    break;
                case AdFormat.INTERSTITIAL:
                    if (InterstitialAdsManager != null)
                    {
                        InterstitialAdsManager.OnAdAvailable(ad);
                    }
                    break;
            }
        }

        private void OnAdNotAvailable(AdFormat adFormat)
        {
            switch (adFormat)
            {
                case AdFormat.REWARDED_ACTION:
                    if (RewardedVideoAdsPlaybackManager != null)
                    {
                        RewardedVideoAdsPlaybackManager.OnAdNotAvailable();
                    }
                    break;
                case AdFormat.INTERSTITIAL:
                    if (InterstitialAdsManager != null)
                    {
                        InterstitialAdsManager.OnAdNotAvailable();
                    }
                    break;
            }
        }

        private void OnAdStarted(Ad ad)
        {
            switch (ad.AdFormat)
            {
                case AdFormat.REWARDED_ACTION:
                    if (RewardedVideoAdsPlaybackManager != null)
                    {
                        RewardedVideoAdsPlaybackManager.OnAdStarted(ad);
                    }
                    break;
                case AdFormat.INTERSTITIAL:
                    if (InterstitialAdsManager != null)
                    {
                        InterstitialAdsManager.OnAdStarted(ad);
                    }
                    break;
            }
        }

        private void OnAdFinished(AdResult result)
        {
            switch (result.AdFormat)
            {
                case AdFormat.REWARDED_ACTION:
                    if (RewardedVideoAdsPlaybackManager != null)
                    {
                        RewardedVideoAdsPlaybackManager.OnAdFinished(result);
                    }
                    break;
                case AdFormat.INTERSTITIAL:
                    if (InterstitialAdsManager != null)
                    {
                        InterstitialAdsManager.OnAdFinished(result);
                    }
                    break;
            }
        }

        /// <summary>
        /// The failure carries no ad format here, so both managers get it; each one ignores it
        /// unless it has a request pending.
        /// </summary>
        private void OnRequestFail(RequestError error)
        {
            // Intentionally Send exception to RewardedVideoAdsPlaybackManager
            if (RewardedVideoAdsPlaybackManager != null)
            {
                RewardedVideoAdsPlaybackManager.OnRequestFail(error);
            }
            
            // Intentionally Send exception to InterstitialAdsManager
            if (InterstitialAdsManager != null)
            {
                InterstitialAdsManager.OnRequestFail(error);
            }
        }

        /// <summary>
        /// Only the interstitial manager receives the exception text, which it logs, while the
        /// rewarded manager gets a bare notice.
        /// </summary>
        private void OnNativeExceptionReceivedFromSDK(string exception)
        {
            // if the video type is unkown because the response could not be read when e.g. SDK crashed, or network connection is poor, then 
            // RewardedVideoAdsPlaybackManager and InterstitialAdsManager get the notification. 
            
            // Send message to RewardedVideoAdsPlaybackManager
            if (RewardedVideoAdsPlaybackManager != null)
            {
                RewardedVideoAdsPlaybackManager.OnNativeException();
            }
            
            // Send message to InterstitialAdsManager
            if (InterstitialAdsManager != null)
            {
                InterstitialAdsManager.OnNativeException(exception);
            }
        }
    }
    
}
