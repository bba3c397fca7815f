/*
 * Shows the replay-event token progress after a level as a bar with a "progress/threshold" label
 * and a token counter. SetupInitialReplayProgressBar builds the LevelReplayEventViewController and
 * has to run first, because every later method reads _controller. UpdateReplayProgressBar then
 * runs the animation. It can show a multiplier banner first, then counts the displayed tokens up
 * to awardedTokenCount. After that it flies tokens toward the bar, and OnTokenAnimationProgress
 * moves the bar forward once per token. When the tokens finish, the caller's callback runs. The
 * per-token callbacks use _currentTokenCount, _thresholdTokenCount and awardedTokenCount, which
 * setup stores.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.ReplayEvent;
using Belsavel.ReplayEvent.UI;
using Belsavel.Rewards;
using Belsavel.Rewards.FlyingObject;
using FlyingObjectViewController = Belsavel.UI.FlyingObjectViewController;

namespace Belsavel.Game
{
	public class LevelReplayEventView : MonoBehaviour
	{
		[SerializeField]
		private GameObject _replayEventProgressBarContainer;

		[SerializeField]
		private RectTransform _replayEventProgressBarTokenImage;

		[SerializeField]
		private FontController _replayEventProgressBarProgressText;

		[SerializeField]
		private Slider _replayEventProgressBar;

		[SerializeField]
		private FontController _replayEventProgressBarPrizeNumberText;

		[SerializeField]
		private GameObject _replayEventRewardTokenView;

		[SerializeField]
		private RectTransform _replayEventRewardTokenImage;

		[SerializeField]
		private FontController _replayEventRewardTokenText;

		[SerializeField]
		private FontController _replayEventMultiplierText;

		[SerializeField]
		private TweenController _replayEventMultiplierController;

		private int _displayTokenCount;
		private int _currentTokenCount;
		private int _thresholdTokenCount;
		private WaitForSeconds _waitForAnimateTokenCount;
		public int awardedTokenCount;
		private Action _onFlyingTokenAnimationCompleteCallback;
		private LevelReplayEventViewController _controller;
		private FlyingObjectViewController _flyingObjectViewController;

		/// <summary>
		/// Dismisses a flying-token presentation that may still be running when this view is
		/// destroyed.
		/// </summary>
		private void OnDestroy()
		{
			if (_flyingObjectViewController != null)
			{
				_flyingObjectViewController.Dismiss();
			}
		}

		public void Hide()
		{
			_replayEventProgressBarContainer.SetActive(false);
			if (_replayEventRewardTokenView != null)
			{
				_replayEventRewardTokenView.SetActive(false);
			}
		}

		public void SetupInitialReplayProgressBar(IReplayEvent currentReplayEvent, bool win = false)
		{
			_controller = new LevelReplayEventViewController
			{
				levelWin = win,
				currentReplayEvent = currentReplayEvent
			};
			// Setting the offset to collected × multiplier makes the controller's
			// InitialTokenCount (progress minus offset) the progress before this level's tokens,
			// so the "next prize" is picked from that earlier progress.
			_controller.currentTokenOffset = _controller.SoloRewardTokensCollected() * _controller.SoloRewardMultipler();

			_replayEventProgressBarContainer.SetActive(true);
			int tokensCollected = _controller.SoloRewardTokensCollected();
			if (_replayEventRewardTokenView != null)
			{
				_replayEventRewardTokenView.SetActive(tokensCollected > 0);
			}
			int multiplier = _controller.SoloRewardMultipler();
			// The counter starts at the raw token count, but awardedTokenCount is the multiplied
			// count. With 3 tokens and multiplier 2, the coroutine counts the display from 3 up to
			// 6.
			_displayTokenCount = tokensCollected;
			SetupReplayProgressBarAmount(tokensCollected * multiplier);
		}

		public void SetupReplayProgressBarAmount(int awardedTokenCount)
		{
			_replayEventProgressBarPrizeNumberText.text = _controller.SoloRewardPrizeCompletionText();
			_currentTokenCount = _controller.SoloRewardProgressCurrent();
			// Prize thresholds are stored as strings. int.Parse throws if a key is not numeric.
			_thresholdTokenCount = int.Parse(_controller.NextPrizeThreshold());
			this.awardedTokenCount = awardedTokenCount;

			if (_replayEventRewardTokenText != null)
			{
				_replayEventRewardTokenText.text = string.Format("x{0}", _displayTokenCount);
			}
			// The bar first shows the progress before the award. Example: progress 25, awarded 6,
			// threshold 30 gives 19/30 and a slider value of about 63.3.
			int progressOffset = _controller.SoloRewardProgressCurrent() - awardedTokenCount;
			_replayEventProgressBar.value = 100.0f * progressOffset / _thresholdTokenCount;
			_replayEventProgressBarProgressText.text = string.Format("{0}/{1}", progressOffset, _thresholdTokenCount);
		}

		public void UpdateReplayProgressBar(Action onFlyingTokenAnimationCompleteCallback)
		{
			_replayEventProgressBarContainer.SetActive(true);
			_replayEventRewardTokenView.SetActive(true);
			_onFlyingTokenAnimationCompleteCallback = onFlyingTokenAnimationCompleteCallback;
			// With no awarded tokens the animation is skipped and the completion path runs at
			// once.
			if (awardedTokenCount > 0)
			{
				StartCoroutine(AnimateCollectedTokenCount());
			}
			else
			{
				OnCollectedTokenAnimationComplete();
			}
		}

		private IEnumerator AnimateCollectedTokenCount()
		{
			int multiplier = _controller.SoloRewardMultipler();
			// The banner is only shown, and held for 1.5 s, when the multiplier is above 1. In
			// every case it ends up hidden before counting starts.
			if (multiplier > 1)
			{
				_replayEventMultiplierController.gameObject.SetActive(true);
				_replayEventMultiplierText.text = string.Format("{0}X", multiplier);
				_replayEventMultiplierController.Play();
				yield return new WaitForSeconds(1.5f);
			}
			_replayEventMultiplierController.gameObject.SetActive(false);

			_waitForAnimateTokenCount = new WaitForSeconds(0.05f);

			// Adds one to the counter every 0.05 s. If the display already equals or exceeds the
			// awarded count, no ticks happen.
			while (_displayTokenCount < awardedTokenCount)
			{
				++_displayTokenCount;
				_replayEventRewardTokenText.text = string.Format("x{0}", _displayTokenCount);
				yield return _waitForAnimateTokenCount;
			}
			// After counting, the flying tokens are launched. Their completion hides the counter
			// and fires the stored callback.
			AnimateTokenProgress(OnCollectedTokenAnimationComplete);
		}

		public void AnimateTokenProgress(Action tokenCompleteCallback)
		{
			AnimateTokenProgress(_replayEventRewardTokenImage, tokenCompleteCallback);
		}

		/// <summary>
		/// Flies awardedTokenCount tokens from the given rect to the bar's token image, each
		/// lasting 0.5 s and spaced 0.05 s apart. Each arrival reports its index to
		/// OnTokenAnimationProgress. The controller is kept so OnDestroy can dismiss it.
		/// </summary>
		public void AnimateTokenProgress(RectTransform startImageRectTransform, Action tokenCompleteCallback)
		{
			IFlyingObjectConfig flyingObjectConfig =
				new FlyingObjectConfig
				{
					prefabName = "ContentReplayFlyingToken",
					startWorldPosition = (Vector2)startImageRectTransform.position,
					startSize = startImageRectTransform.rect.size,
					targetWorldPosition = (Vector2)_replayEventProgressBarTokenImage.position,
					targetSize = _replayEventProgressBarTokenImage.rect.size,
					count = awardedTokenCount,
					duration = 0.5f,
					delay = 0.05f,
					progressCallback = OnTokenAnimationProgress,
					completionCallback = tokenCompleteCallback
				};
			_flyingObjectViewController = new FlyingObjectViewController(flyingObjectConfig);
			FlyingObjectViewController.Present(_flyingObjectViewController);
		}

		private void OnTokenAnimationProgress(int index)
		{
			// This is the progress before the award plus the tokens landed so far. Example:
			// current 25, awarded 6, index 0 gives 20.
			int progressOffset = _currentTokenCount - awardedTokenCount + index + 1;
			// Only moving strictly past the threshold advances the prize. The new offset makes
			// InitialTokenCount equal progressOffset, so the next key above it becomes the
			// threshold, and the prize label is refreshed.
			if (progressOffset > _thresholdTokenCount)
			{
				_controller.currentTokenOffset = _controller.SoloRewardTokensCollected() * _controller.SoloRewardMultipler() - (index + 1);
				_thresholdTokenCount = int.Parse(_controller.NextPrizeThreshold());
				_replayEventProgressBarPrizeNumberText.text = _controller.SoloRewardPrizeCompletionText();
			}
			_replayEventProgressBarProgressText.text = string.Format("{0}/{1}", progressOffset, _thresholdTokenCount);
			float progress = 100.0f * progressOffset / _thresholdTokenCount;
			_replayEventProgressBar.value = progress;
		}

		/// <summary>
		/// Hides the token counter and then invokes the callback, if one was stored.
		/// </summary>
		private void OnCollectedTokenAnimationComplete()
		{
			if (_replayEventRewardTokenView != null)
			{
				_replayEventRewardTokenView.SetActive(false);
			}
			if (_onFlyingTokenAnimationCompleteCallback != null)
			{
				_onFlyingTokenAnimationCompleteCallback();
			}
		}
	}
}
