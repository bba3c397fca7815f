/*
 * Hosts the two tabs of the replay event dialog, solo prizes and leaderboard, and switches between
 * them with toggles. Configure takes the controller, starts asynchronous loads of both tab
 * prefabs, asks the controller for leaderboard data and shows the days left. Each load callback
 * calls OnButtonTapped only once the other view exists, because showing a tab first hides both.
 * The leaderboard tab chooses between a coming-soon panel, a no-connection panel and the
 * leaderboard itself, and the leaderboard view is configured only the first time it can be shown.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.ReplayEvent;
using Belsavel.Core;
using Belsavel.UI;

namespace Belsavel.Game.ReplayEvent.UI {
	[System.Serializable]
	public class ReplayEventMainView : MonoBehaviour, ITutorialSpotlightProvider, IConfigurable<ReplayEventMainConfig> {
		
		ReplayEventMainViewController _controller;
		ReplayEventMainSoloPrizesView _soloPrizesView;
		ReplayEventMainLeaderboardView _leaderboardView;

		[SerializeField] GameObject _soloPrizes;
		[SerializeField] GameObject _leaderboard;
		[SerializeField] Toggle _soloPrizesToggle;
		[SerializeField] Toggle _leaderboardToggle;
		[SerializeField] FontController _remainingTimeText;
		[SerializeField] GameObject _comingSoon;
		[SerializeField] GameObject _noConnection;

		/// <summary>
		/// Set once the leaderboard view has been configured and the bucketed list selected, so
		/// later tab switches only show and refresh it.
		/// </summary>
		bool _isLeaderboardInitialized = false;

		public void Configure(ReplayEventMainConfig config) {
			_controller = config.controller;
			LoadLeaderboardView();
			LoadSoloPrizeView();
			GetLeaderboardData();

			_remainingTimeText.text = _controller.DaysRemainingInEvent();
		}

		void LoadSoloPrizeView() {
			AppPrefabLoader.InstantiateOnObject(_soloPrizes, "ContentReplayEventSoloPrizesView", delegate(GameObject loadedObject) {
				_soloPrizesView = loadedObject.GetComponent<ReplayEventMainSoloPrizesView>();
				if (_leaderboardView != null) {
					OnButtonTapped();	
				}
			});
		}

		void LoadLeaderboardView() {
			AppPrefabLoader.InstantiateOnObject(_leaderboard, "ContentReplayEventLeaderboardView", delegate(GameObject loadedObject) {
				_leaderboardView = loadedObject.GetComponent<ReplayEventMainLeaderboardView>();
				// The controller keeps this reference so it can refresh the leaderboard when data
				// arrives or a request fails.
				_controller.SetLeaderboardView(_leaderboardView);
				if (_soloPrizesView != null) {
					OnButtonTapped();	
				}
			});
		}

		void GetLeaderboardData() {
			_controller.GetLeaderboardData();
		}

		/// <summary>
		/// Same scheme as the solo-prizes spotlight, but around the leaderboard toggle at 1.5 times
		/// its screen size: a 120×60 pixel toggle gives 180×90.
		/// </summary>
		public ITutorialSpotlightFilter SpotlightFilterForType(TutorialHighlightType highlightType) {
			Canvas canvas = GetComponentInParent<Canvas>();
			switch (highlightType) {
				case TutorialHighlightType.TutorialHighlightTypeReplayEventLeaderboardHeader: {
					RectTransform toggleRectTransform = _leaderboardToggle.transform as RectTransform;
					Vector2 rewardPosition = RectTransformUtility.WorldToScreenPoint(canvas.worldCamera, toggleRectTransform.position);
					Vector3[] worldCorners = new Vector3[4];
					toggleRectTransform.GetWorldCorners(worldCorners);

					Vector2 cornerPosition1 = RectTransformUtility.WorldToScreenPoint(canvas.worldCamera, worldCorners[0]);
					Vector2 cornerPosition2 = RectTransformUtility.WorldToScreenPoint(canvas.worldCamera, worldCorners[2]);
					float height = 1.5f * Mathf.Abs(cornerPosition1.y - cornerPosition2.y);
					float width = 1.5f * Mathf.Abs(cornerPosition1.x - cornerPosition2.x);
					TutorialSpotlightFilterRectangle filter = new TutorialSpotlightFilterRectangle(width,
					                                               height,
					                                               width,
					                                               height,
					                                               rewardPosition
					                                               );
					return filter;
				}
				default:
					break;
			}

			return null;
		}

		/// <summary>
		/// Does nothing while the controller reports the world-map tutorial state.
		/// </summary>
		public void HideDialog() {
			if (!_controller.CanCloseDialog()) {
				return;
			}
	
			_controller.CloseDialog();
		}

		/// <summary>
		/// Solo prizes take priority if both toggles report on; the tutorial is notified only when
		/// the leaderboard is chosen.
		/// </summary>
		public void OnButtonTapped() {
			if (_soloPrizesToggle.isOn) {
				ShowSoloPrizeView();
			} else if (_leaderboardToggle.isOn) {
				ShowLeaderboardView();
				TutorialAction.OnReplayEventLeaderboardButtonPressed();
			}
		}

		/// <summary>
		/// Dereferences both subviews, which the load callbacks guarantee before the first call.
		/// </summary>
		void ResetAll() {
			_leaderboardView.gameObject.SetActive(false);
			_soloPrizesView.gameObject.SetActive(false);
			_comingSoon.SetActive(false);
			_noConnection.SetActive(false);
		}

		void ShowSoloPrizeView() {
			ResetAll();
			_soloPrizesView.gameObject.SetActive(true);
			// Reconfigured on every show, so the prize data is read again each time the tab opens.
			_soloPrizesView.Configure(new ReplayEventMainConfig {
				controller = _controller
			});

			// Opens the first chest's reward popup; Configure has just reset the popup index, so
			// this call opens it rather than toggling it closed.
			if (Tutorial.Instance.InTutorial) {
				_soloPrizesView.SetupPrizeInfoRewards(0);
			}
		}

		void ShowLeaderboardView() {
			ResetAll();
			if (Belsavel.Core.GameContextModel<AppConstantsMessage, AppConstants>.Instance.ReplayEventWeek < 2) {
				// Not enabled until third week
				_comingSoon.SetActive(true);
			} else if (!_controller.HasConnection() && !_controller.HasData()) {
				// Reached only when the last request failed and nothing is cached; cached data is
				// still shown while offline.
				_noConnection.SetActive(true);
			} else {
				if (!_isLeaderboardInitialized) {
					_leaderboardView.Configure(new ReplayEventMainConfig() {
						controller = _controller
					});

					LeaderboardType leaderboardType = LeaderboardType.Bucketed;
					_controller.ChangeLeaderboardType(leaderboardType);
					_isLeaderboardInitialized = true;
				}
				_leaderboardView.gameObject.SetActive(true);
				_leaderboardView.Refresh();
			}
		}

		/// <summary>
		/// Called by the controller after a failed request, so an open leaderboard tab can switch
		/// to the no-connection panel.
		/// </summary>
		public void RefreshOnError() {
			if (_leaderboardToggle.isOn) {
				ShowLeaderboardView();
			}
		}

		public void OnInfoButtonPressed() {
			_controller.ShowInfoView(ReplayEventInfoType.Leaderboard);
		}
	}
}
