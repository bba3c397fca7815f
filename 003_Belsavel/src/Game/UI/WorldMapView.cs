/*
 * Shows the world map header (energy, currency, an energy timer, the inbox badge and the
 * collections tag) and forwards its button presses to the WorldMapViewController given in
 * Configure. Configure fills the header once. A coroutine started in Start then refreshes energy,
 * the timer and the collections tag every 0.8 seconds. The inbox badge is refreshed from gifting
 * data whenever login, logout, social or profile events fire, or when the game context reports a
 * News change. Subscriptions made in Awake and the polling coroutine are both torn down in
 * OnDestroy.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Game;
using Belsavel.Social;
using Belsavel.UI;
using System.Collections;
using System.Collections.Generic;
using System;

namespace Belsavel.Game.UI {		
	public class WorldMapView : MonoBehaviour, ITutorialSpotlightProvider {
		public GameObject QuestSliderHolder {
			get {
				return _questSliderHolder;
			}
		}

		[SerializeField] private Button _energyButton;
		[SerializeField] private Button _currencyButton;
		[SerializeField] private FontController _timerText;
		[SerializeField] private FontController _energyAmountText;
		[SerializeField] private FontController _currencyAmountText;
		[SerializeField] private GameObject _questSliderHolder;
		[SerializeField] private GameObject _inboxGameObject;
		[SerializeField] private GameObject _inboxCountGameObject;
		[SerializeField] private FontController _inboxCount;
		[SerializeField] private GameObject _collectionsButton;
		[SerializeField] private GameObject _collectionsNewTag;
		[SerializeField] private GameObject _mimiMapButton;

		private CoroutineHelper _updateHeaderCoroutineHelper;
		private WorldMapViewController _controller;
		private WaitForSeconds _waitForSeconds;

		/// <summary>
		/// Both caches start at -1 so the first non-negative amount is written to its label.
		/// </summary>
		private int _cachedCurrency = -1;
		private int _cachedEnergy = -1;

		/// <summary>
		/// Write-only: the label text changes only when the value differs, so the 0.8 second
		/// polling does not rewrite identical text.
		/// </summary>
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
				if (value != _cachedEnergy) {
					_cachedEnergy = value;
					_energyAmountText.text = _cachedEnergy.ToString(); 
				}
			}
		}

		#region Unity Boilerplate

		/// <summary>
		/// These are static events that outlive this component, so every handler added here is
		/// removed again in OnDestroy.
		/// </summary>
		void Awake() {
			FBLoginLinker.OnServerFBLoginSuccess += Storm8FBLoginSuccess;
			FBLogoutLinker.OnServerFBLogoutSuccess += Storm8FBLogoutSuccess;
			GameContextController.OnGameContextUpdated += HandleOnGameContextUpdated;
			FBGiftingModel.SocialChanged += UpdateFBButtons;
			Soomla.Profile.ProfileEvents.OnSoomlaProfileInitialized += UpdateFBButtons;
		}

		void Start() {
			UpdateFBButtons();
			_updateHeaderCoroutineHelper = CoroutineHelper.StartCoroutine(UpdateHeader());
		}

		void OnDestroy() {
			FBLoginLinker.OnServerFBLoginSuccess -= Storm8FBLoginSuccess;
			FBLogoutLinker.OnServerFBLogoutSuccess -= Storm8FBLogoutSuccess;
			GameContextController.OnGameContextUpdated -= HandleOnGameContextUpdated;
			FBGiftingModel.SocialChanged -= UpdateFBButtons;
			Soomla.Profile.ProfileEvents.OnSoomlaProfileInitialized -= UpdateFBButtons;
			
			// Stopping the helper ends the polling loop, so it no longer reads through the
			// controller after the view is destroyed.
			if (_updateHeaderCoroutineHelper != null) { 	
				_updateHeaderCoroutineHelper.Stop();
				_updateHeaderCoroutineHelper = null;
			}
		}

		#endregion
		/// <summary>
		/// The controller calls this again on every game context update, so currency, energy, the
		/// timer and the minimap button are all re-read each time.
		/// </summary>
		public void Configure(WorldMapViewController inputController) {
			_controller = inputController;
			_mimiMapButton.SetActive(inputController.ShouldShowMinimapButton());

			Currency = _controller.GetCurrentCurrency();
			UpdateEnergyAmount();
			UpdateTimerText();
		}

		/// <summary>
		/// Loops until stopped in OnDestroy, and each tick reads through the controller set in
		/// Configure. The WaitForSeconds is created once and reused on every pass.
		/// </summary>
		IEnumerator UpdateHeader() {
			_waitForSeconds = new WaitForSeconds(0.8f);

			while (true) {
				yield return _waitForSeconds;
				
				UpdateEnergyAmount();
				UpdateTimerText();
				// The tag is shown while BabyManager reports at least one new id.
				_collectionsNewTag.SetActive(BabyManager.Instance.AllNewBabyIds().Count > 0);
			}
		}
		
		private void UpdateEnergyAmount() {
			Energy = _controller.GetCurrentEnergy();

			// With infinite energy the number is replaced by the infinity sign. The cache is reset
			// to -1 so that the next normal tick writes the number back, even if the amount is
			// unchanged.
			if(_controller.IsInfiniteEnergyActive()) {
				_energyAmountText.text = "∞";
				_cachedEnergy = -1;
			}
		}

		private void UpdateTimerText()
		{
			// The timer is visible while infinite energy runs (showing its remaining time) or
			// while energy is below the maximum. It hides only when energy is full and no infinite
			// period is active.
			if(_controller.IsInfiniteEnergyActive() || !_controller.IsEnergyFull()) {
				_timerText.gameObject.SetActive(true);
				_timerText.text = _controller.GetFormattedEnergyCountdownString();
			} else {
				_timerText.gameObject.SetActive(false);
			}
		}

		#region Callbacks
		public void OnCurrencyButtonPressed()
		{
			_controller.ShowCurrencyStore();
		}

		public void OnEnergyButtonPressed()
		{
			_controller.ShowEnergyStore();
		}

		public void OnFacebookButtonPressed()
		{
			_controller.PressedFacebookButton();
		}

		public void OnInboxButtonPressed()
		{
			_controller.PressedInboxButton();
		}

		public void OnSaleButtonPressed()
		{
			_controller.ShowSaleDialog();
		}

		public void OnCollectionsButtonPressed() {
			Singleton<ApplicationController>.Instance.OpenCollectionsBook();
		}

		public void OnMinimapButtonPressed() {
			_controller.ShowMiniMapDialog();
		}
		#endregion
		#region Notifications

		/// <summary>
		/// Only a change to the News key refreshes the inbox badge; other keys are ignored here.
		/// </summary>
		void HandleOnGameContextUpdated (Dictionary<string, object> updatedKeys)
		{
			if (updatedKeys.ContainsKey("News"))
			{
				UpdateFBButtons();
			}
		}
		
		
		void Storm8FBLoginSuccess (string[] _appRequestIds)
		{
			UpdateFBButtons();
		}

		void Storm8FBLogoutSuccess ()
		{
			UpdateFBButtons();
		}

		void UpdateFBButtons ()
		{
			
			var requests = Singleton<FBGiftingModel>.Instance.RequestEntries();
			var resends = Singleton<FBGiftingModel>.Instance.AcceptAndResendGiftEntries();
			// The badge counts requests plus resend entries, capped by the configured maximum: 3
			// requests and 4 resends with a cap of 5 show 5.
			var totalInboxCount = Math.Min(requests.Count + resends.Count, Singleton<AppConstants>.Instance.FacebookDialogConstants.maxInboxMessages);
			
			// A zero total hides the count object instead of showing 0.
			if ( totalInboxCount > 0 )
			{
				_inboxCountGameObject.SetActive(true);
				_inboxCount.text = totalInboxCount.ToString();
			}
			else
			{
				_inboxCountGameObject.SetActive(false);
			}
		}
		#endregion
		#region ITutorialSpotlightProvider implementation
		/// <summary>
		/// Only the collections button type yields a filter; every other type returns null.
		/// </summary>
		public ITutorialSpotlightFilter SpotlightFilterForType(TutorialHighlightType highlightType)
		{
			var canvas = GetComponentInParent<Canvas>();
			
			switch(highlightType) {

			case TutorialHighlightType.TutorialHighlightTypeCollectionsButton:
				{
					RectTransform shiniesRectTransform = _collectionsButton.transform as RectTransform;
					// The center is taken in screen space through the parent canvas camera, so the
					// ellipse lines up with the button as drawn.
					Vector2 shiniesRectTrasformCenter = shiniesRectTransform.GetScreenCenter(canvas.worldCamera);
					var shiniesFilter = new TutorialSpotlightFilterEllipse(100, 100, 100, 100, shiniesRectTrasformCenter);
					return shiniesFilter;
				}
			}
			
			return null;
		}
		#endregion

	}
}
