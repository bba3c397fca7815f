/*
 * Drives the HUD button for the current limited-time event. Configure subscribes three handlers to
 * static manager events: ReConfigLTEHUD for a new event id, UpdateLTEHUD for a new show state, and
 * ReConfigKOTHLTEHUD for king-of-the-hill bracket changes. Each handler can end in
 * UpdateLTEButtonState, which shows the enter or leave group and loads either a static sprite or
 * an animated prefab for it. SetupHUDTimer picks between countdown labels and a current-king
 * banner. Taps and countdown expiry go out through LimitedTimeEventHUDViewController. A new id
 * must arrive through ReConfigLTEHUD before UpdateLTEHUD can redraw anything.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.Game;
using Belsavel.Game.LimitedTimeEvents;
using Belsavel.LimitedTimeEvents;
using Belsavel.LimitedTimeEvents.KingOfTheHill;
using Belsavel.Protobuf;
using Belsavel.UI;

namespace Belsavel.Game.UI
{
	public class LimitedTimeEventHUDView : MonoBehaviour, ILimitedTimeEventHUDIconViewDataSource, IConfigurable<LimitedTimeEventHUDViewController>
	{
		[SerializeField]
		private GameObject _enterLTWGameObject;

		[SerializeField]
		private GameObject _leaveLTWGameObject;

		[SerializeField]
		private GameObject _animatedExitButtonHolder;

		[SerializeField]
		private GameObject _animatedEnterButtonHolder;

		[SerializeField]
		private Button _staticExitEventButton;

		[SerializeField]
		private Button _staticEnterEventButton;

		[SerializeField]
		private GameObject _enterHUDNormalTimer;

		[SerializeField]
		private CountdownLabel _enterButtonTimerText;

		[SerializeField]
		private GameObject _enterHUDCurrentKingBanner;
		
		[SerializeField]
		private FontController _enterHUDKingText;

		[SerializeField]
		private GameObject _leaveHUDNormalTimer;
		
		[SerializeField]
		private CountdownLabel _leaveButtonTimerText;
		
		[SerializeField]
		private GameObject _leaveHUDCurrentKingBanner;
		
		[SerializeField]
		private FontController _leaveHUDCurrentKingText;
		
		/// <summary>
		/// 48 hours times 3600 seconds; SetupTimeFormat uses it as the cut-over point between the
		/// two king-of-the-hill time formats.
		/// </summary>
		private const long SECONDS_IN_TWO_DAYS = 172800L;
		
		private LimitedTimeEventHUDViewController _controller = null;

		/// <summary>
		/// -1 means no event has been assigned yet; ReConfigLTEHUD replaces it with the first id it
		/// receives.
		/// </summary>
		private int _eventId = -1;

		public int EventId
		{
			get
			{
				return _eventId;
			}
		}

		private bool _hasActivateEvent = false;

		/// <summary>
		/// These guards stop a second sprite load from starting while one is still pending; the
		/// load callback clears them whether or not the load succeeded.
		/// </summary>
		private bool _loadingEnterButtonSprite = false;

		private bool _loadingExitButtonSprite = false;

		/// <summary>
		/// This is written by UpdateLTEHUD on every call and read by UpdateLTEButtonState to choose
		/// which button group is visible.
		/// </summary>
		private LimitedTimeEventHUDState _showState;

		/// <summary>
		/// These hold the buttons taken from instantiated animated prefabs. While one is non-null,
		/// its prefab is not loaded again; RemoveExistingHUDButton clears them so the next event
		/// can load its own prefab.
		/// </summary>
		private Button _animatedExitEventButton;

		private Button _animatedEnterEventButton;

		private bool _isKingOfTheHillEvent = false;

		private bool _isGlobalEvent = false;

		/// <summary>
		/// This returns the global event's goal image name only when the current event is a global
		/// event; every other event kind gets an empty string.
		/// </summary>
		public string GoalTypeImage
		{
			get
			{
				if (_isGlobalEvent ) {
					return AppLimitedTimeEventUtil.GlobalEventGoalTypeImageNameByEventId(_eventId);
				}
				return string.Empty;
			}
		}

		#region view lifecycle
		/// <summary>
		/// The view starts hidden and subscribes to the manager events through Configure; it
		/// becomes visible only when UpdateLTEButtonState receives a state other than None.
		/// </summary>
		private void Awake()
		{
			_controller = new LimitedTimeEventHUDViewController(this);
			Configure(_controller);
			this.gameObject.SetActive(false);
		}
		
		private void OnDestroy()
		{
			// These unsubscriptions mirror the four subscriptions in Configure, so the static
			// events do not keep calling a destroyed view.
			AppLimitedTimeEventManager.OnLimitedTimeEventUpdated -= UpdateLTEHUD;
			AppLimitedTimeEventManager.OnLimitedTimeEventChanged -= ReConfigLTEHUD;
			KingOfTheHillEventManager.OnCurrentKingChanged -= ReConfigKOTHLTEHUD;
			KingOfTheHillEventManager.OnKingOfTheHillHUDTimerUpdate -= ReConfigKOTHLTEHUD;
		}
		#endregion
		
		private void UpdateEnterHUDButtonImage(int eventId)
		{
			bool animated = AppLimitedTimeEventUtil.IsIconAnimatedById(eventId);
			
			// Update static HUD Icon
			if (animated == false) {
				// While a sprite load is pending, the sprite is not requested again, but the
				// static button is still switched on below.
				if (_loadingEnterButtonSprite == false) { 
					string name = AppLimitedTimeEventUtil.GetLimitedTimeEventWorldIconById( eventId );
					if (string.IsNullOrEmpty(name) == false) {
						_loadingEnterButtonSprite = true;
						_staticEnterEventButton.image.AsyncLoadSprite(name, delegate(bool loaded) {
							_loadingEnterButtonSprite = false;
						}, true, true);
					}
				}
				_staticEnterEventButton.gameObject.SetActive( true );
				_animatedEnterButtonHolder.SetActive( false );
			
			} else {
	
				// Update animated HUD Icon
				if( _animatedEnterEventButton == null )
				{
					// The prefab is requested only when no animated button exists yet, and a null
					// path leaves the holder empty but still activates it.
					string prefabPath = AppLimitedTimeEventUtil.GetLimitedTimeEventWorldEnterIconPrefabById(eventId);
					if(prefabPath != null) {
	
						AppPrefabLoader.InstantiateOnObject(_animatedEnterButtonHolder, prefabPath, delegate(GameObject loadedObject) {
						
							// Two loads can be in flight before either finishes. The first
							// callback keeps its button, and any later one destroys its copy. For
							// the enter icon, the prefab's LimitedTimeEventHUDIconView also gets
							// this view as its data source.
							if(_animatedEnterEventButton == null) {
	
								_animatedEnterEventButton = loadedObject.GetComponent<Button>();
								if(_animatedEnterEventButton != null) {
									_animatedEnterEventButton.onClick.AddListener(EnterSpecialWorldTapped);
								}
							
								loadedObject.SetActive(true);

								LimitedTimeEventHUDIconView hudIconView = loadedObject.GetComponent<LimitedTimeEventHUDIconView>();
								if(hudIconView != null) {
									LimitedTimeEventHUDIconViewConfig config = new LimitedTimeEventHUDIconViewConfig();
									config.DataSource = this;
									hudIconView.Configure(config);
								}
							} else {
								GameObject.Destroy(loadedObject);
							}
						});
					}
				}
				_staticEnterEventButton.gameObject.SetActive( false );
				_animatedEnterButtonHolder.SetActive( true );
			}
		}
	
		private void UpdateExitHUDButtonImage(int eventId)
		{
			// This mirrors UpdateEnterHUDButtonImage but uses the exit-icon lookups. It wires taps
			// to LeaveSpecialWorldTapped and does not configure a LimitedTimeEventHUDIconView on
			// the loaded prefab.
			bool animated = AppLimitedTimeEventUtil.IsExitIconAnimatedById(eventId);
			
			// Update static HUD Icon
			if (animated == false) {
				if (_loadingExitButtonSprite == false) { 
					string name = AppLimitedTimeEventUtil.GetLimitedTimeEventWorldExitIconById( eventId );
					if (string.IsNullOrEmpty(name) == false) {
						_loadingExitButtonSprite = true;
						_staticExitEventButton.image.AsyncLoadSprite(name, delegate(bool loaded) {
							_loadingExitButtonSprite = false;
						}, true, true);
					}
				}
				_staticExitEventButton.gameObject.SetActive( true );
				_animatedExitButtonHolder.SetActive( false );

			} else {
				// Update animated HUD Icon
				if( _animatedExitEventButton == null )
				{
					string prefabPath = AppLimitedTimeEventUtil.GetLimitedTimeEventWorldExitIconPrefabById(eventId);
					if(prefabPath != null) {
						
						AppPrefabLoader.InstantiateOnObject(_animatedExitButtonHolder, prefabPath, delegate(GameObject loadedObject) {
							
							if(_animatedExitEventButton == null) {
								
								_animatedExitEventButton = loadedObject.GetComponent<Button>();
								if(_animatedExitEventButton != null) {
									_animatedExitEventButton.onClick.AddListener(LeaveSpecialWorldTapped);
								}
							
								loadedObject.SetActive(true);

							} else {
								//if the prefab gets loaded too late
								GameObject.Destroy(loadedObject);
							}
						});
					}
				}
				_staticExitEventButton.gameObject.SetActive( false );
				_animatedExitButtonHolder.SetActive( true );
			}
		}

		private void SetupHUDTimer(int eventId)
		{
			// The timer is hidden only when this is a king-of-the-hill event and the player is the
			// current king; in that case the king banner is shown instead, so exactly one of the
			// two is visible.
			bool showTimer = !(_isKingOfTheHillEvent && KingOfTheHillEventManager.Instance.IsCurrentKing());

			SetupCountdownTimer(eventId, showTimer);
		    SetupBannerText(!showTimer);
		}

	    private void SetupCountdownTimer(int eventId, bool show)
	    {
	        // Each serialized reference is null-checked, so a prefab that lacks a timer or banner
	        // object still works.
	        if (_leaveHUDNormalTimer != null) {
	            _leaveHUDNormalTimer.SetActive(show);
	        }

	        if (_enterHUDNormalTimer != null) {
	            _enterHUDNormalTimer.SetActive(show);
	        }

	        // Hidden timers are not restarted, so no end-time callback is set up while the king
	        // banner is showing.
	        if (!show) {
	            return;
	        }

	        // Both labels get the same remaining time and format, and both call
	        // HandleEventEndTimeReached when they reach zero.
	        long secondsLeft = AppLimitedTimeEventUtil.GetRemainingTimeForEvent(eventId);

	        CountdownLabel.TimeFormatDelegate timeFormat = SetupTimeFormat(secondsLeft);

	        if (_enterButtonTimerText != null) {
	            _enterButtonTimerText.SetupCountdown(
	                secondsLeft, 
	                timeFormat, 
	                null, 
	                HandleEventEndTimeReached);
	            _enterButtonTimerText.RestartCountdown();
	        }

	        if (_leaveButtonTimerText != null) {
	            _leaveButtonTimerText.SetupCountdown(
	                secondsLeft, 
	                timeFormat, 
	                null, 
	                HandleEventEndTimeReached);
	            _leaveButtonTimerText.RestartCountdown();
	        }
		}

	    private void SetupBannerText(bool show)
	    {
	        if (_leaveHUDCurrentKingBanner != null) {
	            _leaveHUDCurrentKingBanner.SetActive(show);
	        }

	        if (_enterHUDCurrentKingBanner != null) {
	            _enterHUDCurrentKingBanner.SetActive(show);
	        }
	    }

	    /// <summary>
	    /// For king-of-the-hill, 200000 seconds left is more than 172800, so the day-or-hours
	    /// format is used, while 100000 seconds gets the capped D:H:M:S format. Every other event
	    /// always uses the plain D:H:M:S format.
	    /// </summary>
	    private CountdownLabel.TimeFormatDelegate SetupTimeFormat(long secondsLeftInEvent)
	    {
	        if (_isKingOfTheHillEvent) {
                if (secondsLeftInEvent > SECONDS_IN_TWO_DAYS){
		            return TimeUtils.FormatTwoDigitDHOrHMSString;
		        } else {
		            return TimeUtils.FormatTwoDigitDHMSCappedCountdownString;
		        }
	        } else {
	            return TimeUtils.FormatTwoDigitDHMSString;
	        }
	    }

		/// <summary>
		/// The HUD is hidden before the manager is told the event ended; the id passed on is read
		/// back from EventId.
		/// </summary>
		private void HandleEventEndTimeReached()
		{
			this.gameObject.SetActive(false);
		    _controller.HandleEventEndTimeReached();
		}
		


		#region controller
		public void Configure(LimitedTimeEventHUDViewController inputController)
		{
			_controller = inputController;
			
			// These subscriptions are not guarded against repeats, so each call to Configure adds
			// another set of handlers.
			AppLimitedTimeEventManager.OnLimitedTimeEventUpdated += UpdateLTEHUD;
			AppLimitedTimeEventManager.OnLimitedTimeEventChanged += ReConfigLTEHUD;
			KingOfTheHillEventManager.OnCurrentKingChanged += ReConfigKOTHLTEHUD;
            KingOfTheHillEventManager.OnKingOfTheHillHUDTimerUpdate += ReConfigKOTHLTEHUD;
		} 
		#endregion


		private void UpdateLTEButtonState()
		{
			// None hides the whole HUD and skips all button updates.
			if (_showState == LimitedTimeEventHUDState.None) {
				if (null != this.gameObject) {
					this.gameObject.SetActive(false);
				}
				return;
			}
			
			if (null != this.gameObject) {
				this.gameObject.SetActive(true);
			}
			
			// Locked hides both the enter and leave groups but still refreshes the enter icon, so
			// it is already loaded when the state becomes CanParticipate.
			if (_showState == LimitedTimeEventHUDState.Locked) {
				_enterLTWGameObject.SetActive( false );
				_leaveLTWGameObject.SetActive( false );
				
				UpdateEnterHUDButtonImage(_eventId);
				
			} else if (_showState == LimitedTimeEventHUDState.CanParticipate) {
				_enterLTWGameObject.SetActive( true );
				_leaveLTWGameObject.SetActive( false );
				
				UpdateEnterHUDButtonImage(_eventId);
				
			} else if (_showState == LimitedTimeEventHUDState.InSpecialWorld) {
				_enterLTWGameObject.SetActive( false );
				_leaveLTWGameObject.SetActive( true );
				
				UpdateExitHUDButtonImage(_eventId);
			}
		}

	    private void ReConfigKOTHLTEHUD(KingOfTheHillBracket bracket)
	    {
	        // Both king-of-the-hill events are routed here; a bracket for a different promotion
	        // event is ignored.
	        if (bracket.PromotionEventId == _eventId) {
	            SetupHUDTimer(_eventId);
	            UpdateLTEButtonState();
	        }
	    }

		private void ReConfigLTEHUD(int eventId)
		{
			if (eventId == _eventId) {
				//we dont need to update
				return;
			}

			// Remove existing child button
			RemoveExistingHUDButton();

			// The old animated buttons are destroyed first so that the update below loads the
			// prefabs for the new id instead of reusing the previous event's buttons.
			_eventId = eventId;

			// The event-kind flags must be set before SetupHUDTimer, because the timer, time
			// format and GoalTypeImage all read them.
			_isKingOfTheHillEvent = AppLimitedTimeEventUtil.IsKingOfTheHillEventByEventId(eventId);
			_isGlobalEvent = AppLimitedTimeEventUtil.IsGlobalEventByEventId(eventId);

	        SetupHUDTimer(_eventId);
			UpdateLTEButtonState();
		}

		private void UpdateLTEHUD(bool forceUpdate, LimitedTimeEventHUDState showState)
		{
			bool changed = showState != _showState;
			// The new state is stored even when no redraw happens, so a later forced update draws
			// the latest state.
			_showState = showState;
			
			SpecialWorldEvent lte = LimitedTimeEventListFactory.GetEventById(_eventId) as SpecialWorldEvent;
			// It redraws on a forced update or a changed state when the current id resolves to a
			// SpecialWorldEvent, so with _eventId -1 nothing is redrawn.
			if ((forceUpdate || changed) && null != lte)
			{
				UpdateLTEButtonState();
			}
		}

		
		/// <summary>
		/// Only the animated buttons are destroyed here; the static buttons keep their last sprite
		/// until the next load replaces it.
		/// </summary>
		private void RemoveExistingHUDButton()
		{
			if (_animatedEnterEventButton != null) {
				GameObject.Destroy(_animatedEnterEventButton.gameObject);
				_animatedEnterEventButton = null;
			}
			
			if (_animatedExitEventButton != null) {
				GameObject.Destroy(_animatedExitEventButton.gameObject);
				_animatedExitEventButton = null;
			}
		}

		/// <summary>
		/// These handlers are attached to the animated buttons' onClick and pass along the id that
		/// is current when the tap happens.
		/// </summary>
		public void EnterSpecialWorldTapped()
		{
			_controller.EnterSpecialWorldTapped(_eventId);
		}
		
		public void LeaveSpecialWorldTapped()
		{
			_controller.LeaveSpecialWorldTapped(_eventId);
		}
	}
}
