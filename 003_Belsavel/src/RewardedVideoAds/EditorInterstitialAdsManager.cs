/*
 * Runs the interstitial ad flow with a debug message dialog where an ad would appear. The dialog
 * shows only when eligibility, placement and the time period all pass, and the flow first updates
 * the shared InterstitialAdsConfig state. If any check fails, false is reported at once. When the
 * dialog shows, true is reported only after it closes. Results reach DidShowInterstitial and, when
 * given through ShowInterstitialAdWithDelegate, a delegate that hears only one result.
 */
using System;
using Belsavel.Core;
using Belsavel.UI;

namespace Belsavel.RewardedVideoAds
{
	public class EditorInterstitialAdsManager : IInterstitialAdsManager
	{
		public EditorInterstitialAdsManager ()
		{
            WillShowInterstitial = new S8Event();
            DidShowInterstitial = new S8Event<bool>();
        }

        public S8Event WillShowInterstitial { get; set; }
        public S8Event<bool> DidShowInterstitial { get; set; }

        public bool SdkFailed { get { return false; } }

        public IInterstitialAdsManagerDelegate Delegate { get; private set; }

		/// <summary>
		/// The checks run in order: the feature is enabled; the user meets the minimum level;
		/// payers are excluded when NonPayerOnly is set; the next-available timestamp is not
		/// negative. A MinLevel of 0 or less turns the level check off. For example, MinLevel 5
		/// with a level-3 user gives false.
		/// </summary>
		public bool IsUserEligibaleForIntersitialAds {
			get {
                if (!InterstitialAdsConfig.Enabled)
                {
                    return false;
                }

                if (InterstitialAdsConfig.MinLevel > 0 && UserInfo.Instance.Level < InterstitialAdsConfig.MinLevel)
				{
					return false;
				}

                // Hide interstitial ads from payers
                if (UserInfo.Instance.IsPayer && InterstitialAdsConfig.NonPayerOnly)
				{
					return false;
				}

                if (UserInfo.Instance.InterstitialAdsNextAvailableTimestamp < 0)
                {
                    return false;
                }

				return true;
			}
		}

		public bool IsInterstitialAdsAvaliableForPlacement (InterstitialAdsPlacement placement)
		{
            if (!IsUserEligibaleForIntersitialAds)
            {
                return false;
            }

            // Generic passes with any configured placement; any other placement must match the
            // configured one exactly.
            if (placement != InterstitialAdsPlacement.Generic && placement != InterstitialAdsConfig.InterstitialAdsPlacement)
            {
                return false;
            }

			return true;
		}

        public bool HasPassedTimePeriod()
        {
            return InterstitialAdsConfig.TimeRemaining <= 0;
        }

		/// <summary>
		/// This only reports whether an ad could show now; nothing is loaded or shown.
		/// </summary>
		public bool RequestInterstitialAd ()
		{
            if (!IsUserEligibaleForIntersitialAds)
			{
				return false;
			}

            if (!HasPassedTimePeriod())
            {
                return false;
            }
			
			return true;
		}

        public void ShowInterstitialAd(InterstitialAdsPlacement placement = InterstitialAdsPlacement.Generic)
        {
            if (!IsInterstitialAdsAvaliableForPlacement(placement) || !HasPassedTimePeriod())
            {
                NotifyDidShowInterstitial(false);
                return;
            }

            // Flow start and the last-seen timestamp are recorded before WillShowInterstitial
            // fires, so listeners reading the config already see the new timestamp.
            InterstitialAdsConfig.OnInterstitialFlowStartForPlacement(placement);
			InterstitialAdsConfig.UpdateInterstitialLastSeenTimestamp(TimeUtils.Now);
            WillShowInterstitial.Invoke();

            ShowInterstitialMessage();
        }

        public void ShowInterstitialAdWithDelegate(IInterstitialAdsManagerDelegate delegate_, InterstitialAdsPlacement placement = InterstitialAdsPlacement.Generic)
        {
            // A later call replaces any delegate that is still waiting for a result.
            this.Delegate = delegate_;
            ShowInterstitialAd(placement);
        }

        private void NotifyDidShowInterstitial(bool result)
        {
            if (Delegate != null)
            {
                Delegate.DidShowInterstitial(result);
                // The delegate is told once and then cleared, while the DidShowInterstitial event
                // fires for every result.
                Delegate = null;
            }
            DidShowInterstitial.Invoke(result);
        }

        private void ShowInterstitialMessage()
        {
            // OnInterstitialFlowEnd runs as the dialog opens, before the user closes it; the true
            // result waits for InterstitialMessageClosed.
            InterstitialAdsConfig.OnInterstitialFlowEnd();

            MessageViewController messageVC;
            Action handler = InterstitialMessageClosed;
            messageVC = new MessageViewController("Interstitial Debug", "Interstitial Shown", "MessageDialog", null, 
                                                    null, handler, null, false, true, true);
            MessageViewController.Present(messageVC, ViewPresentation.Immediate);
        }

        private void InterstitialMessageClosed()
        {
            NotifyDidShowInterstitial(true);
        }
	}
}
