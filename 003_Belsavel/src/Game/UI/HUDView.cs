using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.ReplayEvent;
using Belsavel.Puzzle;
using Belsavel.Reward;
using Belsavel.Membership;
using Belsavel.JalneLio;
using Belsavel.Currency;
using Belsavel.Levels;

namespace Belsavel.Game.UI
{
	/// <summary>
	/// HUD that polls HUDViewController every 0.8 s for energy, gems, replay event tokens and
	/// timers. It rebuilds the membership banners when the membership manager raises its events.
	/// </summary>
	public class HUDView : MonoBehaviour, ITutorialSpotlightProvider
	{
		/// <summary>
		/// The -1 start values differ from the first real count, so the first update writes each
		/// label. For league, the first check loads the medal sprites.
		/// </summary>
		int _cachedCurrency = -1;
		int _cachedEnergy = -1;
		int _cachedReplayEventTokens = -1;

		int _currentLeague = -1;

		[SerializeField]
		Button _energyButton;
		[SerializeField]
		Button _currencyButton;

		// text displays for timer, energy and currency
		[SerializeField]
		FontController _timerText;
		[SerializeField]
		FontController _energyAmountText;
		[SerializeField]
		FontController _currencyAmountText;

		// fields for the replay event tokens
		[SerializeField]
		FontController _replayEventNumberOfTokensText;
		[SerializeField]
		FontController _replayEventTimerText;
		[SerializeField]
		GameObject _replayEventInfoButtonView;
		[SerializeField]
		Button _replayEventLeaderboardLeagueButton;
		[SerializeField]
		GameObject _replayEventIneligibleButtonView;

		// banners
		[SerializeField]
		GameObject _membershipSaleBanner;
		[SerializeField]
		GameObject _membershipReadyBanner;

		// events
		CoroutineHelper _updateCoroutineHelper = null;
		CoroutineHelper _updateMembershipBannerCoroutineHelper = null;

		HUDViewController _controller;
		WaitForSeconds _waitForSeconds = null;
		IMembershipPackageManager _membershipManager;

		#region Unity lifecycle

		void OnDestroy()
		{
			if (_updateCoroutineHelper != null) {
				_updateCoroutineHelper.Stop();
				_updateCoroutineHelper = null;
			}

			if (_updateMembershipBannerCoroutineHelper != null) {
				_updateMembershipBannerCoroutineHelper.Stop();
				_updateMembershipBannerCoroutineHelper = null;
			}
			// Removes the handlers added in Configure, so the membership manager stops calling
			// into a destroyed view.
			_membershipManager.OnActiveMembershipExpired -= HandleMembershipExpired;
			_membershipManager.OnUserMembershipUpdated -= this.UpdateMembershipBanners;
		}

		#endregion

		// Set up the HUD view to track the correct amounts
		public void Configure(HUDViewController inputController)
		{
			_controller = inputController;

			// The labels are filled right away here; otherwise they would stay blank until the
			// first 0.8 s tick.
			UpdateEnergyAmount();
			UpdateCurrencyAmount();
			UpdateReplayTokenUI();
			UpdateTimerText();

			_updateCoroutineHelper = CoroutineHelper.StartCoroutine(UpdateHUD());

			// Instantiate our membership manager singleton and
			// events for updating our membership HUD buttons
			_membershipManager = MembershipPackageManagerFactory.GetMembershipPackageManager();
			_membershipManager.OnActiveMembershipExpired += HandleMembershipExpired;
			_membershipManager.OnUserMembershipUpdated += UpdateMembershipBanners;
		}

		// Coroutine to update the HUD displays after every update cycle at the frequency set by
		// the WaitForSeconds
		IEnumerator UpdateHUD()
		{
			// Created once and reused every tick rather than allocated per loop.
			_waitForSeconds = new WaitForSeconds(0.8f);

			while (true) {
				yield return _waitForSeconds;

				// The loop keeps running while the HUD is hidden. Updates are skipped until it is
				// active and enabled again.
				if (isActiveAndEnabled) {

					UpdateEnergyAmount();
					UpdateCurrencyAmount();
					UpdateReplayTokenUI();
					UpdateTimerText();
				}
			}
		}

		#region Value Updates

		int Currency {
			set {
				if (value != _cachedCurrency) {
					_cachedCurrency = value;
					_currencyAmountText.text = _cachedCurrency.ToString();
				} 
			}
		}

		int Energy {
			set {
				// Unlike the other setters, this one rewrites the label every tick. Infinite
				// energy can turn on or off without the count changing.
				if (value != _cachedEnergy) {
					_cachedEnergy = value;
				} 

				// the value of energy can be set infinity (to -1), unlimited time energy package, 
				// so making sure we display the infinity symbol instead of -1
				if (_controller.IsInfiniteEnergyActive()) {
					_energyAmountText.text = "∞";
				} else {
					_energyAmountText.text = _cachedEnergy.ToString();
				}
			}
		}

		int ReplayEventTokens {
			set {
				if (value != _cachedReplayEventTokens) {
					_cachedReplayEventTokens = value;
					_replayEventNumberOfTokensText.text = _cachedReplayEventTokens.ToString();
				} 
			}
		}
			
		void UpdateEnergyAmount()
		{
			Energy = _controller.GetCurrentEnergy();
		}

		void UpdateCurrencyAmount()
		{
			Currency = _controller.GetCurrentCurrency();
		}
			
		// Update the number of replay event tokens and the leaderboard button for the User.
		void UpdateReplayTokenUI()
		{
			var highestLevel = GameContextModel<ILevelDataDictionaryMessage, PuzzleLevelDataDictionary>.Instance.FurthestLevelInNormalWorld(PuzzleLevelProgressDictionary.Instance);
			// Eligibility compares the furthest normal-world level with ReplayEventMinLevel. For
			// ineligible players, the token count, event timer and league button are left
			// untouched.
			var userEligibleForEvent = highestLevel >= AppConstants.Instance.ReplayEventMinLevel;

			_replayEventInfoButtonView.SetActive(userEligibleForEvent);
			_replayEventIneligibleButtonView.SetActive(!userEligibleForEvent);

			if (userEligibleForEvent) {
				ReplayEventTokens = _controller.GetCurrentNumberOfReplayEventTokens();
				UpdateReplayEventTimerText();
				UpdateReplayEventLeagueButton();
			}
		}


		// Updated the timer text on the HUD View
		void UpdateTimerText()
		{
			// The timer is hidden only when energy is full and no infinite energy package is
			// running.
			bool shouldDisplayTimer = (_controller.IsInfiniteEnergyActive() || !_controller.IsEnergyFull());

			if (shouldDisplayTimer) {
				_timerText.gameObject.SetActive(true);
                _timerText.text = _controller.GetFormattedEnergyCountdownString();
            } else {
                _timerText.gameObject.SetActive(false);
            }			
		}

		// Update the timer for the replay event
		void UpdateReplayEventTimerText()
		{
			if (ReplayEventManager.Instance.GetCurrentReplayEvent() != null) {
				
				_replayEventTimerText.text = _controller.GetFormattedReplayEventCountdownString();

			} else {
				// The previous Replay Event has ended and we are currently waiting for the response
				// to the GetReplayEventMessage call (in order to the new Replay Event object) so make the 'Replay Event Ended' string show up
				// instead of the countdown timer until we reset the endTime
				_replayEventTimerText.text = AppStrings.Instance.StringForKey("REPLAYEVENT:HUD:TIMER_NO_EVENT_TEXT");
			}
		}

        // Update the particular league button based on the user's current league
        void UpdateReplayEventLeagueButton()
        {
            var currentLeague = UserReplayEventLeaderboardInfo.Instance.getUserLeague();
            // Sprites load only when the league changes. The cached league updates even if the
            // event lacks either icon key, so the old sprites stay until the next league change.
            if (currentLeague != _currentLeague) {

                _currentLeague = currentLeague;

                // For league 2 these are "hud_medal_button_up_league_2" and
                // "hud_medal_button_down_league_2", looked up in the event's icon names.
                string leagueUpKey = string.Format("hud_medal_button_up_league_{0}", currentLeague);
                string leagueDownKey = string.Format("hud_medal_button_down_league_{0}", currentLeague);

                var replayEvent = ReplayEventManager.Instance.GetCurrentReplayEvent();

                if (replayEvent != null && replayEvent.DisplayInfo != null && replayEvent.DisplayInfo.iconNames != null &&
                    replayEvent.DisplayInfo.iconNames.data.ContainsKey(leagueUpKey) &&
                    replayEvent.DisplayInfo.iconNames.data.ContainsKey(leagueDownKey)) {
									_replayEventLeaderboardLeagueButton.AsyncLoadSprites(replayEvent.DisplayInfo.iconNames.data[leagueUpKey], 
                                                                         replayEvent.DisplayInfo.iconNames.data[leagueDownKey]);
                }
            }
        }
			
		#endregion

		#region Membership package banner updates

		private void HandleMembershipExpired(IMembershipPackage membership)
		{
			UpdateMembershipBanners();
		}

		public void UpdateMembershipBanners()
		{
			// Resetting the banner and cancelling any pending refresh first means each call
			// rebuilds the state from scratch. At most one delayed refresh is ever pending.
			_membershipReadyBanner.SetActive(false);

			if (_updateMembershipBannerCoroutineHelper != null) {
				_updateMembershipBannerCoroutineHelper.Stop();
				_updateMembershipBannerCoroutineHelper = null;
			}

			if (_controller.ShouldShowMembershipReadyBanner()) {

				var now = TimeUtils.Now;
				// Grab the package with the shortest cooldown remaining and check if its active
				var membershipPackage = _membershipManager.MembershipPackageWithShortestCoolDownRemaining(now);
				var cooldownRemaining = _membershipManager.CollectionCooldownTimeRemaining(membershipPackage, now);

				// Activity is tested at now + 5, so a package expiring within that margin shows no
				// ready banner. While it is cooling down, the method schedules itself to run again
				// when the cooldown ends.
				if (_membershipManager.IsMembershipPackageActive(membershipPackage, now + 5)) {
					if (_membershipManager.IsMembershipReadyToCollect(membershipPackage, now)) {
						_membershipReadyBanner.SetActive(true);
					} else if (cooldownRemaining > 0) {

						// Set up a coroutine to update when it's time to reset the banner
						_updateMembershipBannerCoroutineHelper = CoroutineHelper.DoAfterDelay(cooldownRemaining, (_) => UpdateMembershipBanners());
					}
				}
			}

			// The sale banner needs both the controller's flag and a membership that can be bought
			// at this moment.
			_membershipSaleBanner.SetActive(_controller.ShouldShowMembershipSaleBanner() && _membershipManager.CanPurchaseMembership(TimeUtils.Now));
		}

		#endregion

		#region HUD button listeners

		public void OnCurrencyButtonPressed()
		{
			JalneLioIAPTracker.TrackPageView("HomeViewController", "HUDDirectIAP",
				"GemHUDClicked");
			_controller.ShowCurrencyStore();
		}

		public void OnEnergyButtonPressed()
		{
			JalneLioIAPTracker.TrackPageView("HomeViewController", "HUDEnergyStore",
                "EnergyHUDClicked");
			_controller.ShowEnergyStore();
		}

		public void OnReplayEventButtonPressed()
		{
			_controller.ShowReplayEventInfoDialog();
		}
			
		#endregion

		#region ITutorialSpotlightProvider implementation

		public ITutorialSpotlightFilter SpotlightFilterForType(TutorialHighlightType highlightType)
		{
			var canvas = this.GetComponentInParent<Canvas>();
			switch(highlightType) {
				case TutorialHighlightType.TutorialHighlightTypeReplayEventButton:
					var rectTransform = _replayEventInfoButtonView.transform as RectTransform;
					var spotlightCenterScreenPoint = rectTransform.GetScreenCenter(canvas.worldCamera);
					// Only the replay event highlight is supported: a fixed-size ellipse centred
					// on the event info button. Every other type returns null.
					return new TutorialSpotlightFilterEllipse(100.0f, 100.0f, 100.0f, 100.0f, spotlightCenterScreenPoint);
			}
			return null;
		}

		#endregion
	}
}
