/*
 * Runs the interstitial ad lifecycle on callbacks forwarded by FyberAdsManager, using four flags
 * that all methods share: request pending, request valid, show pending and showing.
 * RequestInterstitialAd checks eligibility, the time period and duplicates, asks the SDK for an ad
 * and arms a request timeout. ProcessRequest then resolves that request from ad available, not
 * available, request failure, a native error or the timeout. ShowInterstitialAd plays a
 * still-fresh ad at once, or requests one and marks a show pending so that ProcessRequest starts
 * it when it arrives. A started show is ended by OnAdFinished, a show timeout or a native error,
 * and results go through NotifyDidShowInterstitial, which calls the one-shot delegate before the
 * DidShowInterstitial event.
 */
using System;
using System.Collections;
using Belsavel.Core;
using FyberPlugin;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.RewardedVideoAds
{
    public class FyberInterstitialAdsManager : IInterstitialAdsManager
    {
        /// <summary>
        /// How long a loaded ad stays usable after its request began, in the units of
        /// TimeUtils.Now; it is compared in CanShowInterstitialAd.
        /// </summary>
        public int requestCooldown;
        public int requestTimeout;
        public int showTimeout;
        /// <summary>
        /// Seconds given to the show when the app resumes during a show with no show timer running.
        /// </summary>
        public int multitaskTimeout = 1;

        private Ad _interstitialAd;
        private ICoroutineHelper _requestTimeoutCoroutine;
        private ICoroutineHelper _showTimeoutCoroutine;
        private ICoroutineHelper _autoRequestCoroutine;

        private bool _isRequestPending;
        /// <summary>
        /// True once the last request ended with an ad, and cleared when that ad is started, so
        /// each ad plays at most once.
        /// </summary>
        private bool _isRequestValid;
        private long _lastRequestTime;

        private bool _isShowPending;
        private bool _isShowing;

        public FyberInterstitialAdsManager()
        {
            WillShowInterstitial = new S8Event();
            DidShowInterstitial = new S8Event<bool>();
            requestTimeout = AppConstants.SharedConstants.Instance.InterstitialAdsRequestTimeout;
            requestCooldown = AppConstants.SharedConstants.Instance.InterstitialAdsRequestCooldown;
            showTimeout = AppConstants.SharedConstants.Instance.InterstitialAdsShowTimeout;
        }

        public S8Event WillShowInterstitial { get; set; }

        public S8Event<bool> DidShowInterstitial { get; set; }

        public IInterstitialAdsManagerDelegate Delegate { get; private set; }

        public bool SdkFailed { get; private set; }

        /// <summary>
        /// Stops any timers still running when the object is collected.
        /// </summary>
        ~FyberInterstitialAdsManager()
        {
            CancelAutoRequest();
            if (_requestTimeoutCoroutine != null)
            {
                _requestTimeoutCoroutine.Stop();
            }
            if (_showTimeoutCoroutine != null)
            {
                _showTimeoutCoroutine.Stop();
            }
        }

        /// <summary>
        /// Checks run in order: the feature is enabled, the minimum level is met (a MinLevel of 0
        /// or less turns this check off), payers are excluded only when NonPayerOnly is set, the
        /// next-available timestamp is non-negative, and the SDK has started. For example, MinLevel
        /// 5 with user level 3 gives false.
        /// </summary>
        public bool IsUserEligibaleForIntersitialAds
        {
            get
            {
                if (!InterstitialAdsConfig.Enabled)
                {
                    return false;
                }

                if(InterstitialAdsConfig.MinLevel > 0 && UserInfo.Instance.Level < InterstitialAdsConfig.MinLevel)
                {
                    return false;
                }

                if (UserInfo.Instance.IsPayer && InterstitialAdsConfig.NonPayerOnly)
                {
                    return false;
                }
                
                if(UserInfo.Instance.InterstitialAdsNextAvailableTimestamp < 0)
                {
                    return false;
                }

                if (!FyberAdsManager.Instance.SdkInitialized)
                {
                    return false;
                }

                return true;
            }
        }

        public bool IsInterstitialAdsAvaliableForPlacement(InterstitialAdsPlacement placement)
        {
            if (!IsUserEligibaleForIntersitialAds)
            {
                return false;
            }
            
            // InterstitialAdsPlacement.Generic excludes legacy InterstitialAdsConfig.InterstitialAdsPlacement
            if ((placement != InterstitialAdsPlacement.Generic) &&
                (placement != InterstitialAdsConfig.InterstitialAdsPlacement))
            {
                return false;
            }
            
            return true;
        }

        public bool RequestInterstitialAd()
        {
            if (!IsUserEligibaleForIntersitialAds)
            {
                return false;
            }
            
            if (!HasPassedTimePeriod())
            {
                return false;
            }
            
            // A fresh loaded ad makes a new request pointless, so this reports false rather than
            // replacing the ad.
            if (CanShowInterstitialAd)
            {
                return false;
            }

            // Only one request is in flight at a time.
            if (_isRequestPending)
            {
                return false;
            }

            _isRequestPending = true;
            // Freshness is counted from when the request started, not from when the ad arrived.
            _lastRequestTime = TimeUtils.Now;
            InterstitialRequester.Create().Request();

            // Stopping the old timer first keeps a stale timeout from failing this new request.
            if (_requestTimeoutCoroutine != null)
            {
                _requestTimeoutCoroutine.Stop();
            }
            _requestTimeoutCoroutine = CoroutineHelper.StartCoroutine(RequestTimeout());
            
            return true;
        }

        private bool CanShowInterstitialAd
        {
            get
            {
                if (_isRequestPending)
                {
                    return false;
                }

                if (!_isRequestValid)
                {
                    return false;
                }

                if (_isShowPending)
                {
                    return false;
                }

                // Example: requestCooldown 3600 and a request at 1000 keep the ad fresh until Now
                // reaches 4600, where 1000 <= 1000 makes it stale.
                if (_lastRequestTime <= TimeUtils.Now - requestCooldown)
                {
                    return false;
                }

                return true;
            }
        }

        public bool HasPassedTimePeriod()
        {
            return InterstitialAdsConfig.TimeRemaining <= 0;
        }
        
        private IEnumerator RequestTimeout()
        {
            yield return new WaitForSeconds(requestTimeout);
            // Read before ProcessRequest clears the pending show, so a show waiting on this
            // request is failed here.
            bool isShowPending = _isShowPending;
            ProcessRequest(false);
            _requestTimeoutCoroutine = null;
            if (isShowPending)
            {
                JalneLioInterstitialAdsTracker.LogInterstitialAd(JalneLioInterstitialAdsTracker.ActionType.RequestFailure, "Request Timeout");
                NotifyDidShowInterstitial(false);
            }
        }

        public void ShowInterstitialAd(InterstitialAdsPlacement placement = InterstitialAdsPlacement.Generic)
        {
            // Refusals are reported at once, to the delegate as well.
            if(!IsInterstitialAdsAvaliableForPlacement(placement) || !HasPassedTimePeriod())
            {
                NotifyDidShowInterstitial(false);
                return;
            }
            
            // Marked before the path is chosen, and StopShowInterstitial later records the flow
            // end.
            InterstitialAdsConfig.OnInterstitialFlowStartForPlacement(placement);
            
            // A fresh ad plays now. Otherwise a new request starts and the show waits on it with
            // the processing view up. If no request can start, the call fails unless a show is
            // already waiting.
            if (CanShowInterstitialAd)
            {
                ShowInterstitial();
                JalneLioInterstitialAdsTracker.LogInterstitialAd(JalneLioInterstitialAdsTracker.ActionType.Started);
            }
            else if (RequestInterstitialAd())
            {
                // ProcessRequest reads this flag to start the ad, or to drop the show, when the
                // request resolves.
                _isShowPending = true;
                JalneLioInterstitialAdsTracker.LogInterstitialAd(JalneLioInterstitialAdsTracker.ActionType.Started);
                ProcessingViewController.Present(new ProcessingViewController());
            }
            else if (!_isShowPending)
            {
                // A show already waiting on the pending request is not failed here: it keeps the
                // request, and this call hears its result through DidShowInterstitial.
                NotifyDidShowInterstitial(false);
            }
        }

        public void ShowInterstitialAdWithDelegate(IInterstitialAdsManagerDelegate delegate_, InterstitialAdsPlacement placement = InterstitialAdsPlacement.Generic)
        {
            // A show already waiting on its request keeps its delegate; this one is refused.
            if (_isShowPending)
            {
                // Checked before Delegate is replaced, so the waiting show's delegate still gets
                // its own result.
                delegate_.DidShowInterstitial(false);
                return;
            }
            Delegate = delegate_;
            ShowInterstitialAd(placement);
        }
        
        public void OnAdAvailable(Ad ad)
        {
            // Stored before ProcessRequest, which starts it at once if a show is waiting.
            _interstitialAd = ad;
            ProcessRequest(true);
        }

        public void OnAdNotAvailable(string errorMessage = null)
        {
            // log default message if errorMessage not specified
            if (String.IsNullOrEmpty(errorMessage))
            {
                errorMessage = "Ad Not Available";
            }

            _interstitialAd = null;
            // Captured because ProcessRequest clears it, so the failure is reported only for a
            // show that was waiting.
            bool isShowPending = _isShowPending;
            ProcessRequest(false);
            
            if(isShowPending)
            {
                NotifyDidShowInterstitial(false);
                JalneLioInterstitialAdsTracker.LogInterstitialAd(JalneLioInterstitialAdsTracker.ActionType.RequestFailure, errorMessage);
            }
        }

        public void OnRequestFail (RequestError error)
        {
            // FyberAdsManager forwards every request failure to both managers, so this one ignores
            // a failure when it has no request pending.
            if (_isRequestPending)
            {
                OnAdNotAvailable(error.Description);
            }
        }

        public void OnNativeException(string exception)
        {
            // Ignored when nothing is requested or showing.
            if (!_isRequestPending && !_isShowPending && !_isShowing)
            {
                return;
            }
            
            JalneLioInterstitialAdsTracker.LogInterstitialAd(JalneLioInterstitialAdsTracker.ActionType.Exception, exception);
            // Captured before ProcessRequest and StopShowInterstitial clear the flags, so a show
            // that was waiting or playing is reported as failed, once: its show timer is stopped.
            bool isShowActive = _isShowPending || _isShowing;
            _interstitialAd = null;
            ProcessRequest(false);
            StopShowInterstitial();            
            if (isShowActive)
            {
                if (_showTimeoutCoroutine != null)
                {
                    _showTimeoutCoroutine.Stop();
                    _showTimeoutCoroutine = null;
                }
                NotifyDidShowInterstitial(false);
            }
        }

        /// <summary>
        /// Resolves the pending request once, so calls that arrive after it was resolved or timed
        /// out change nothing. It stops the timeout, removes the processing view and records
        /// whether an ad came back. It then starts a waiting show or drops it, leaving the callers
        /// to report the failure.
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

            if (_isShowPending)
            {
                if (_isRequestValid)
                {
                    ShowInterstitial();
                }
                else
                {
                    _isShowPending = false;
                }
            }
        }
                
        private void ShowInterstitial()
        {
            // Validity is consumed before Start, so another show needs a new request.
            _isShowPending = false;
            _isRequestValid = false;
            _interstitialAd.Start();
            _isShowing = true;
            // This processing view stays up until StopShowInterstitial dismisses it.
            ProcessingViewController.Present(new ProcessingViewController());
            
            if (_showTimeoutCoroutine != null)
            {
                _showTimeoutCoroutine.Stop();
            }
            // OnAdStarted must arrive within showTimeout seconds, or the show is failed.
            _showTimeoutCoroutine = CoroutineHelper.StartCoroutine(ShowTimeout(showTimeout));
        }

        /// <summary>
        /// sdkFailed is true only on the resume path, and it sets SdkFailed, which nothing in this
        /// class resets.
        /// </summary>
        private IEnumerator ShowTimeout(int delay, bool sdkFailed = false)
        {
            yield return new WaitForSeconds(delay);
            if (sdkFailed)
            {
                SdkFailed = true;
            }
            JalneLioInterstitialAdsTracker.LogInterstitialAd(JalneLioInterstitialAdsTracker.ActionType.AdFailure, string.Format("Show Timeout - SDK Failed: {0}", sdkFailed));
            StopShowInterstitial();
            NotifyDidShowInterstitial(false);
            _showTimeoutCoroutine = null;
        }

        private void StopShowInterstitial()
        {
            // The flow end is recorded even when no show is active, before the early return.
            InterstitialAdsConfig.OnInterstitialFlowEnd();
            
            if (!_isShowing)
            {
                return;
            }
            
            ProcessingViewController.Dismiss();
            _isShowing = false;
        }

        public void OnAdStarted(Ad ad)
        {
            if (_showTimeoutCoroutine != null)
            {
                _showTimeoutCoroutine.Stop();
                _showTimeoutCoroutine = null;
            }
            
            // The last-seen time is taken when the ad starts, not when it finishes.
            InterstitialAdsConfig.UpdateInterstitialLastSeenTimestamp(TimeUtils.Now);
            
            _isShowing = true;
            WillShowInterstitial.Invoke();
        }

        public void OnAdFinished(AdResult result)
        {
            if (_showTimeoutCoroutine != null)
            {
                _showTimeoutCoroutine.Stop();
                _showTimeoutCoroutine = null;
            }

            // Only an OK status counts as success, and any other status logs the SDK message as
            // the failure reason.
            bool success = result.Status == AdStatus.OK;
            if (success)
            {
                JalneLioInterstitialAdsTracker.LogInterstitialAd(JalneLioInterstitialAdsTracker.ActionType.Success);
            }
            else
            {
                JalneLioInterstitialAdsTracker.LogInterstitialAd(JalneLioInterstitialAdsTracker.ActionType.AdFailure, result.Message);
            }
            // Listeners hear the result before StopShowInterstitial removes the processing view
            // and ends the flow.
            NotifyDidShowInterstitial(success);
            StopShowInterstitial();
        }
        
        private void NotifyDidShowInterstitial(bool result)
        {
            if (Delegate != null)
            {
                Delegate.DidShowInterstitial(result);
                // Cleared so that each delegate hears exactly one result.
                Delegate = null;
            }
            DidShowInterstitial.Invoke(result);
        }

        public void OnApplicationPause(bool pauseStatus)
        {
            if(pauseStatus)
            {
                // App paused, do nothing
                return;
            }
            
            if (!_isShowing)
            {
                // Already finished playing
                return;
            }
            
            // With no timer running, the show gets multitaskTimeout seconds (1 by default) for
            // OnAdStarted or OnAdFinished to arrive. This path is also taken after OnAdStarted has
            // cleared its timer.
            if (_showTimeoutCoroutine == null)
            {
                // OnAdStarted not called due to multitasking; Use multitaskTimeout value instead
                _showTimeoutCoroutine = CoroutineHelper.StartCoroutine(ShowTimeout(multitaskTimeout, true));
            }
        }

        private void CancelAutoRequest()
        {
            if (_autoRequestCoroutine != null)
            {
                _autoRequestCoroutine.Stop();
            }
        }

        /// <summary>
        /// A delay of zero or less requests now and leaves any scheduled request in place. A
        /// positive delay replaces the scheduled one, and a run that was stopped does nothing.
        /// </summary>
        public void StartAutoRequest(float delay)
        {
            if (delay <= 0)
            {
                RequestInterstitialAd();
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
                    RequestInterstitialAd();
                } );
            }
        }
    }
}
