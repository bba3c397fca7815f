/*
 * Runs the rewarded video lifecycle with the same request and play state machine as the
 * interstitial manager. RequestVideo asks the SDK and arms a timeout, ProcessRequest resolves that
 * request once, and PlayVideo plays a still-fresh video or requests one and marks a play pending.
 * A video is available only when the SDK has started and the user-views cooldown has run out, and
 * placements are filtered by the config. Unlike the interstitial manager, ProcessRequest itself
 * fails a waiting play and shows an error dialog. Only an OK finish with the fully-watched message
 * counts as success, and it records the seen timestamp that starts the next cooldown.
 */
using System;
using System.Collections;
using Belsavel.Core;
using FyberPlugin;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.RewardedVideoAds
{
    /// <summary>
    /// Playback manager for the Rewarded Video Ad feature.
    /// The manager listens for Rewarded Video Ad events sent from the Fyber SDK,
    /// and shows the video accordingly.
    /// </summary>
    /// 
    public class FyberRewardedAdsPlaybackManager : IRewardedVideoAdsPlaybackManager
    {
        /// <summary>
        /// The only OK result message that counts as a completed view; see OnAdFinished.
        /// </summary>
        private static string kAdFinishedPlayingResponse = "CLOSE_FINISHED";

        public string failedMessageDialogHeader;
        public string failedMessageDialogMessage;
        /// <summary>
        /// Shown instead of the generic message when SdkFailed is set.
        /// </summary>
        public string sdkFailedMessageDialogMessage;
        /// <summary>
        /// How long a loaded video stays usable after its request began, in the units of
        /// TimeUtils.Now; it is compared in CanPlayVideo.
        /// </summary>
        public int requestCooldown;
        public int requestTimeout;
        public int playTimeout;
        public int multitaskTimeout;
        
        private bool _isRequestPending;
        private bool _isRequestValid;
        private long _lastRequestTime;
        private bool _isPlayPending;
        private bool _isPlaying;
        private Ad _videoAd;
        private ICoroutineHelper _requestTimeoutCoroutine;
        private ICoroutineHelper _playTimeoutCoroutine;
        private ICoroutineHelper _autoRequestCoroutine;
        private IRewardedVideoAdsConfig _config;

        /// <summary>
        /// A config can be injected, and null falls back to the one from the factory.
        /// </summary>
        public FyberRewardedAdsPlaybackManager(IRewardedVideoAdsConfig config = null)
        {
            _config = config ?? RewardedVideoAdsConfigFactory.GetRewardedVideoAdsConfig();
            
            WillPlayVideo = new S8Event();
            DidPlayVideo = new S8Event<bool>();
            failedMessageDialogHeader = AppStrings.Instance.StringForKey("COMMON:FAIL");
            failedMessageDialogMessage = AppStrings.Instance.StringForKey("REWARDED_VIDEO_ADS:ERROR_MESSAGE");
            sdkFailedMessageDialogMessage = AppStrings.Instance.StringForKey("REWARDED_VIDEO_ADS:SDK_FAILED");
            requestCooldown = AppConstants.SharedConstants.Instance.RewardedVideoAdsRequestCooldown;
            requestTimeout = AppConstants.SharedConstants.Instance.RewardedVideoAdsRequestTimeout;
            playTimeout = AppConstants.SharedConstants.Instance.RewardedVideoAdsPlayTimeout;
            multitaskTimeout = AppConstants.SharedConstants.Instance.RewardedVideoAdsMultitaskTimeout;
        }

        public S8Event WillPlayVideo { get; set; }
        public S8Event<bool> DidPlayVideo { get; set; }

        public IRewardedVideoAdsPlaybackManagerDelegate Delegate { get; private set; }
        
        public bool SdkFailed { get; private set; }
        
        ~FyberRewardedAdsPlaybackManager()
        {
            CancelAutoRequest();
            if (_requestTimeoutCoroutine != null)
            {
                _requestTimeoutCoroutine.Stop();
            }
            if (_playTimeoutCoroutine != null)
            {
                _playTimeoutCoroutine.Stop();
            }
        }

        public void OnApplicationPause(bool pauseStatus)
        {
            if(pauseStatus)
            {
                // App paused, do nothing
                return;
            }
            
            if (!_isPlaying)
            {
                // Already finished playing
                return;
            }
            
            // With no timer running, the video gets multitaskTimeout seconds for OnAdStarted or
            // OnAdFinished, and a timeout here marks the SDK as failed. This path is also taken
            // after OnAdStarted has cleared its timer.
            if (_playTimeoutCoroutine == null)
            {
                // OnAdStarted not called due to multitasking; Use multitaskTimeout value instead
                _playTimeoutCoroutine = CoroutineHelper.StartCoroutine(PlayTimeout(multitaskTimeout, true));
            }
        }
        
        private bool IsVideoAvailable()
        {
            // Without a started SDK nothing counts as available, so no request is made and
            // PlayVideo fails at once.
            if (!FyberAdsManager.Instance.SdkInitialized)
            {
                return false;
            }

            IRewardedVideoAdsUserViews userViews = RewardedVideoAdsUserViewsFactory.GetRewardedVideoAdsUserViews();
            if (userViews.SecondsUntilNextVideo() > 0)
            {
                return false;
            }

            return true;
        }

        public bool IsVideoAvailableForPlacement(RewardedVideoAdsPlacement placement)
        {
            if (!IsVideoAvailable())
            {
                return false;
            }
            
            if (!_config.IsPlacementAvailable(placement))
            {
                return false;
            }
            return true;
        }

        public void RequestVideo()
        {
            if (!IsVideoAvailable())
            {
                return;
            }

            // A fresh loaded video is kept rather than replaced.
            if (CanPlayVideo())
            {
                return;
            }

            // Only one request is in flight, and a play that finds one pending waits on it.
            if (_isRequestPending)
            {
                return;
            }

            _isRequestPending = true;
            // Freshness counts from the start of the request.
            _lastRequestTime = TimeUtils.Now;
            RewardedVideoRequester.Create().NotifyUserOnCompletion(false).Request();

            if (_requestTimeoutCoroutine != null)
            {
                _requestTimeoutCoroutine.Stop();
            }
            _requestTimeoutCoroutine = CoroutineHelper.StartCoroutine(RequestVideoTimeout());
        }

        private bool CanPlayVideo()
        {
            if (_isRequestPending)
            {
                return false;
            }

            if (!_isRequestValid)
            {
                return false;
            }

            if (_isPlayPending)
            {
                return false;
            }

            // Example: requestCooldown 600 and a request at 1000 keep the video playable until Now
            // reaches 1600.
            if (_lastRequestTime <= TimeUtils.Now - requestCooldown)
            {
                return false;
            }
            return true;
        }

        private IEnumerator RequestVideoTimeout()
        {
            yield return new WaitForSeconds(requestTimeout);
            // A play waiting on this request is failed and shown the error dialog by
            // ProcessRequest.
            ProcessRequest(false);
            _requestTimeoutCoroutine = null;
        }

        public void OnAdAvailable(Ad ad)
        {
            _videoAd = ad;
            ProcessRequest(true);
        }

        public void OnAdNotAvailable()
        {
            _videoAd = null;
            ProcessRequest(false);
        }

        public void OnRequestFail (RequestError error)
        {
            // Every request failure reaches both managers, so this one acts only when it has a
            // request pending.
            if (_isRequestPending)
            {
                _videoAd = null;
                ProcessRequest(false);
            }
        }

        public void OnNativeException()
        {
            if (!_isRequestPending && !_isPlayPending && !_isPlaying)
            {
                return;
            }
            
            // Captured before StopPlayVideo clears it, so a video that was playing is reported as
            // failed, once: its play timer is stopped. A waiting play is failed by ProcessRequest.
            bool isPlaying = _isPlaying;
            _videoAd = null;
            ProcessRequest(false);
            StopPlayVideo();
            if (isPlaying)
            {
                if (_playTimeoutCoroutine != null)
                {
                    _playTimeoutCoroutine.Stop();
                    _playTimeoutCoroutine = null;
                }
                NotifyDidPlayVideo(false);
            }
        }

        /// <summary>
        /// Runs only while a request is pending, so late callbacks change nothing. It stops the
        /// timeout, removes the processing view and records the outcome. A waiting play then
        /// starts, or it fails with its result reported and an error dialog presented.
        /// </summary>
        private void ProcessRequest(bool valid)
        {
            if (!_isRequestPending)
            {
                return;
            }

            if (_requestTimeoutCoroutine != null)
            {
                _requestTimeoutCoroutine.Stop();
            }
            ProcessingViewController.Dismiss();
            _isRequestPending = false;
            _isRequestValid = valid;

            if (_isPlayPending)
            {
                if (_isRequestValid)
                {
                    StartPlayVideo();
                }
                else
                {
                    // The error text depends on SdkFailed, which only a timeout on the resume path
                    // sets.
                    _isPlayPending = false;
                    NotifyDidPlayVideo(false);
                    MessageViewController messageError = new MessageViewController(
                        failedMessageDialogHeader,
                        SdkFailed ? sdkFailedMessageDialogMessage : failedMessageDialogMessage,
                        "MessageDialog",
                        null,
                        null,
                        null,
                        null,
                        true,
                        true,
                        true);
                    MessageViewController.Present(messageError);
                }
            }
        }

        public void PlayVideoWithDelegate(IRewardedVideoAdsPlaybackManagerDelegate delegate_)
        {
            // A play already waiting on its request keeps its delegate; this one is refused.
            if (_isPlayPending)
            {
                // Checked before Delegate is replaced, so the waiting play's delegate still gets
                // its result.
                delegate_.DidPlayVideo(false);
                return;
            }
            Delegate = delegate_;
            PlayVideo();
        }

        public void PlayVideo()
        {
            if (!IsVideoAvailable())
            {
                // A cooldown still running or an unstarted SDK fails the play at once, without a
                // dialog.
                NotifyDidPlayVideo(false);
                return;
            }

            if (CanPlayVideo())
            {
                StartPlayVideo();
            }
            else
            {
                // Set before RequestVideo so that the resolved request starts this play.
                // RequestVideo either starts a request or returns because one is already pending,
                // and this play then joins that one.
                _isPlayPending = true;
                RequestVideo();
                ProcessingViewController.Present(new ProcessingViewController());
            }
        }

        private void StartPlayVideo()
        {
            _isPlayPending = false;
            // Validity is consumed before Start, so each loaded video plays at most once.
            _isRequestValid = false;
            _videoAd.Start();
            _isPlaying = true;
            ProcessingViewController.Present(new ProcessingViewController());

            if (_playTimeoutCoroutine != null)
            {
                _playTimeoutCoroutine.Stop();
            }
            // OnAdStarted must arrive within playTimeout seconds, or the play fails.
            _playTimeoutCoroutine = CoroutineHelper.StartCoroutine(PlayTimeout(playTimeout));
        }

        private IEnumerator PlayTimeout(int delay, bool sdkFailed = false)
        {
            yield return new WaitForSeconds(delay);
            if (sdkFailed)
            {
                // Stays true, since nothing in this class resets it.
                SdkFailed = true;
            }
            StopPlayVideo();
            NotifyDidPlayVideo(false);
            _playTimeoutCoroutine = null;
        }

        private void StopPlayVideo()
        {
            if (!_isPlaying)
            {
                return;
            }
            
            ProcessingViewController.Dismiss();
            _isPlaying = false;
        }

        public void OnAdStarted(Ad ad)
        {
            if (_playTimeoutCoroutine != null)
            {
                _playTimeoutCoroutine.Stop();
                _playTimeoutCoroutine = null;
            }

            _isPlaying = true;
            WillPlayVideo.Invoke();
        }

        public void OnAdFinished(AdResult result)
        {
            if (_playTimeoutCoroutine != null)
            {
                _playTimeoutCoroutine.Stop();
            }

            // Example: status OK with message CLOSE_FINISHED succeeds and records a view. OK with
            // any other message, or any status other than OK, fails and records nothing.
            bool bSuccess = true;
            if (result.Status == AdStatus.OK)
            {
                if (result.Message == kAdFinishedPlayingResponse)
                {
                    IRewardedVideoAdsUserViews userViews = RewardedVideoAdsUserViewsFactory.GetRewardedVideoAdsUserViews();
                    // Recording here means the cooldown starts only after a completed view.
                    userViews.AddSeenVideoTimestamp ((int) TimeUtils.Now);
                }
                else
                {
                    bSuccess = false;
                }
            }
            else
            {
                bSuccess = false;
            }
            // Listeners hear the result before the processing view is removed.
            NotifyDidPlayVideo(bSuccess);
            StopPlayVideo(); 
        }
        
        private void NotifyDidPlayVideo(bool result)
        {
            if (Delegate != null)
            {
                Delegate.DidPlayVideo(result);
                // Cleared so that each delegate hears one result.
                Delegate = null;
            }

            DidPlayVideo.Invoke(result);
        }
        
        private void CancelAutoRequest()
        {
            if (_autoRequestCoroutine != null)
            {
                _autoRequestCoroutine.Stop();
            }
        }

        /// <summary>
        /// A delay of zero or less requests now and leaves a scheduled request in place. A positive
        /// delay replaces the scheduled request, and a run that was stopped does nothing.
        /// </summary>
        public void StartAutoRequest(float delay)
        {
            if (delay <= 0)
            {
                RequestVideo();
            }
            else
            {
                CancelAutoRequest();
                _autoRequestCoroutine = CoroutineHelper.DoAfterDelay(delay, (manuallyStopped) =>
                {
                    if (manuallyStopped)
                    {
                        return;
                    }
                    RequestVideo();
                } );
            }
        }
    }
}
