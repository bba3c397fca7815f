/*
 * Fills the solo-prize tab of the replay event dialog from a ReplayEventMainViewController.
 * Configure stores the controller, and Setup then reads header sprites, slider position, token
 * count, reward text, threshold labels, the next prize's rewards and chest states from it.
 * SetupRewards clears a container and loads one prefab per reward asynchronously; it serves both
 * the next-prize strip and the prize-info popup. SetupPrizeInfoRewards toggles that popup, using
 * _currentPrizeInfoIndex to tell a repeat tap on the same chest from a tap on another. The view
 * also supplies a tutorial spotlight around the rewards area.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

using Belsavel.UI;
using Belsavel.PuzzleGame;
using Belsavel.Core;


namespace Belsavel.Game.ReplayEvent.UI {
	public class ReplayEventMainSoloPrizesView : MonoBehaviour, ITutorialSpotlightProvider, IConfigurable<ReplayEventMainConfig> {
		[SerializeField] GameObject _rewardsContainer;
		[SerializeField] AnimatedSlider _tokenProgress;
		[SerializeField] FontController _indicatorText;
		[SerializeField] GameObject _nextPrizeContainer;
		[SerializeField] GameObject _prizeInfoContainer;
		[SerializeField] GameObject _prizeInfoDescription;
		[SerializeField] FontController[] _progressNumbers;
		[SerializeField] GameObject[] _rewardsClosedChests;
		[SerializeField] GameObject[] _rewardsOpenedChests;
		[SerializeField] FontController _rewardDescriptionText;
		[SerializeField] Image _titleBackground;
		[SerializeField] Image _titleMedal;

		ReplayEventMainViewController _controller = null;
		int _currentPrizeInfoIndex = 0;
		/// <summary>
		/// Slider positions on a 0 to 100 scale, one per chest; the controller indexes this array
		/// by chest index, so it needs at least as many entries as there are token thresholds.
		/// </summary>
		[SerializeField] float[] _prizeImageSliderThresholds; 
		/// <summary>
		/// Setup reads everything through _controller, so the controller has to be stored before it
		/// runs.
		/// </summary>
		public void Configure(ReplayEventMainConfig config) {
			this._controller = config.controller;
			Setup();
		}

		public void Setup() {
			SetupHeader();
			SetupProgressBar();
			SetupIndicatorText();
			SetupRewardDescription();
			SetupProgressNumbers(_controller.TokenRewardThresholds());
			SetupRewards(_controller.NextSoloPrizeIndex(), _nextPrizeContainer, "ContentReplayNextPrizeItemView");
			SetupChests();
			// -1 matches no chest, so the next SetupPrizeInfoRewards call with any real index
			// opens the popup rather than closing it.
			_currentPrizeInfoIndex = -1;
		}

		private void SetupHeader() {
			_titleBackground.AsyncLoadSprite(_controller.GetLeagueHeaderImage(), null, true);
			_titleMedal.AsyncLoadSprite(_controller.GetLeagueMedalImage(), null, true);
		}

		private void SetupProgressBar() {
			_tokenProgress.Reset();
			_tokenProgress.SetSliderValue(_controller.SoloRewardProgressCompletion(_prizeImageSliderThresholds), true);
		}

		private void SetupChests() {
			// Chests below the next prize index are shown open: with next index 2, chests 0 and 1
			// are open and the rest closed. _rewardsClosedChests is indexed with the same i, so it
			// must be at least as long as _rewardsOpenedChests.
			int indexOfNextChest = _controller.NextSoloPrizeIndex();
			for (int i = 0; i < _rewardsOpenedChests.Length; ++i) {
				if (i < indexOfNextChest) {
					_rewardsOpenedChests[i].SetActive(true);
					_rewardsClosedChests[i].SetActive(false);
				} else {
					_rewardsOpenedChests[i].SetActive(false);
					_rewardsClosedChests[i].SetActive(true);
				}
			}
		}

		private void SetupIndicatorText() {
			_indicatorText.text = string.Format("{0}", _controller.SoloRewardProgress());
		}

		private void SetupRewardDescription() {
			_rewardDescriptionText.text = _controller.SoloPrizeRewardDescriptionText();
		}

		/// <summary>
		/// Threshold strings go into the labels in order; keys beyond the label count are dropped,
		/// and labels beyond the key count keep their old text.
		/// </summary>
		private void SetupProgressNumbers(string[] keys) {
			for (int i = 0; i < keys.Length; ++i) {
				if (i >= _progressNumbers.Length) {
					break;
				}
				_progressNumbers[i].text = keys[i];
			}
		}

		/// <summary>
		/// Tapping the chest already shown hides the popup and forgets the index; tapping another
		/// chest shows the popup if it is hidden and rebuilds it for that chest.
		/// </summary>
		public void SetupPrizeInfoRewards(int index) {
			if (index == _currentPrizeInfoIndex) {
				if (_prizeInfoContainer.activeInHierarchy) {
					SetVisibilityForPrizeInfo(false);
				}
				_currentPrizeInfoIndex = -1;
			} else {
				if (!_prizeInfoContainer.activeInHierarchy) {
					SetVisibilityForPrizeInfo(true);
				}
				_currentPrizeInfoIndex = index;
				SetupRewards(index, _prizeInfoContainer, "ContentReplayPrizeInfoItemView");
			}
		}

		void SetVisibilityForPrizeInfo(bool shouldShow) {
			_prizeInfoContainer.SetActive(shouldShow);
			_prizeInfoDescription.SetActive(shouldShow);
		}

		/// <summary>
		/// Clears the container and clamps the index to the last threshold, so an index past the
		/// end shows the final prize; then loads one prefab per reward of that threshold.
		/// </summary>
		public void SetupRewards(int index, GameObject horizontalLayoutGroupObject, string prefabName) {
			ClearNextRewardContainerChildren(horizontalLayoutGroupObject);
			
		    string[] thresholds = _controller.TokenRewardThresholds();
		    if (index >= thresholds.Length) {
				index = thresholds.Length-1;
			}
		    string nextKey = thresholds[index];

		    List<Rewards.AppItemReward> rewards = _controller.RewardsForThreshold(nextKey);
		    for (int i = 0; i < rewards.Count; ++i) {
		        // Declared inside the loop, so each asynchronous callback keeps its own reward
		        // instead of the last one.
		        Rewards.AppItemReward reward = rewards[i];
		        AppPrefabLoader.InstantiateOnObject(horizontalLayoutGroupObject, prefabName, delegate(GameObject loadedObject) {
		      		FontController text = loadedObject.GetComponentInChildren<FontController>();
					string quantityText = string.Format("x{0}", reward.Count());

					// Special case for time
					if (reward.BonusTypeOfItem() == BonusType.BonusTypeInfiniteEnergy) {
						// For this bonus type the count is a duration in seconds, shown as whole
						// hours rounded down: 5400 seconds becomes 1.
						int seconds = reward.Count();
						TimeSpan delta = new TimeSpan(0, 0, seconds);
						quantityText = AppStrings.Instance.StringForKey("TIME:H", Mathf.FloorToInt((float)delta.TotalHours));
					}

		            text.text = quantityText;
		            Image imageObject = loadedObject.GetComponentInChildren<Image>();
		            imageObject.AsyncLoadSprite(reward.DisplaySpriteName(), null, true);
		        });
		    }
		}

		/// <summary>
		/// Unity's Destroy takes effect at the end of the frame, so the children still count here;
		/// walking from the last child to the first keeps every index valid.
		/// </summary>
		private void ClearNextRewardContainerChildren(GameObject horizontalLayoutGroupObject) {
			for (int i = horizontalLayoutGroupObject.transform.childCount - 1; i >= 0; --i) {
				GameObject.Destroy(horizontalLayoutGroupObject.transform.GetChild(i).gameObject);
			}
		}

		public void OnInfoButtonPressed() {
			_controller.ShowInfoView(ReplayEventInfoType.SoloPrize);
		}
		
		/// <summary>
		/// Ignored during the tutorial and before Configure has supplied a controller.
		/// </summary>
		public void OnButtonClick() {
			if (_controller != null && !Tutorial.Instance.InTutorial) {
				_controller.CloseDialog();
			}
		}
		
		/// <summary>
		/// Only the rewards highlight is handled. The spotlight is centered on the container's
		/// position in screen space and sized at twice its on-screen bounds, measured from the
		/// bottom-left and top-right world corners; a 100×50 pixel container gives a 200×100
		/// rectangle. Other types return null.
		/// </summary>
		public ITutorialSpotlightFilter SpotlightFilterForType(TutorialHighlightType highlightType) {
			Canvas canvas = GetComponentInParent<Canvas>();
			switch (highlightType) {
				case TutorialHighlightType.TutorialHighlightTypeReplayEventRewards: {
					RectTransform rewardRectTransform = _rewardsContainer.transform as RectTransform;
					Vector2 rewardPosition = RectTransformUtility.WorldToScreenPoint(canvas.worldCamera, rewardRectTransform.position);
					Vector3[] worldCorners = new Vector3[4];
					rewardRectTransform.GetWorldCorners(worldCorners);

					Vector2 cornerPosition1 = RectTransformUtility.WorldToScreenPoint(canvas.worldCamera, worldCorners[0]);
					Vector2 cornerPosition2 = RectTransformUtility.WorldToScreenPoint(canvas.worldCamera, worldCorners[2]);
					float height = 2 * Mathf.Abs(cornerPosition1.y - cornerPosition2.y);
					float width = 2 * Mathf.Abs(cornerPosition1.x - cornerPosition2.x);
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
	}
}
