/*
 * Supplies the numbers and text behind the replay-event progress bar. It reads the token count
 * from ReplayEventTokenManager, the cached progress from ReplayEventManager, and prize thresholds
 * from the event's reward keys, which are numeric strings. currentTokenOffset shifts the progress
 * used to choose the next prize, so callers set it before asking for thresholds or prize text.
 */
using UnityEngine;
using Belsavel.Core.Protobuf;
using Belsavel.Core;
using Belsavel.ReplayEvent;
using Belsavel.Game;
using Belsavel.Puzzle;

namespace Belsavel.Game
{
	public class LevelReplayEventViewController
	{
		public bool levelWin;
		public int currentTokenOffset;
		public IReplayEvent currentReplayEvent;

		private int InitialTokenCount()
		{
			return SoloRewardProgressCurrent() - currentTokenOffset;
		}

		/// <summary>
		/// Returns the index of the first key whose value is greater than InitialTokenCount, or the
		/// last index once every prize is passed. Example: keys "10", "20", "30" with initial count
		/// 15 returns 1. With no keys it returns -1.
		/// </summary>
		public int NextSoloPrizeIndex()
		{
			string[] prizeCountsString = currentReplayEvent.Rewards.tokenRewardsMessage.keys;
			for (int i = 0; i < prizeCountsString.Length; ++i)
			{
				if (InitialTokenCount() < int.Parse(prizeCountsString[i]))
				{
					return i;
				}
			}

			return prizeCountsString.Length - 1;
		}

		private int SoloRewardLoseMultiplier()
		{
			return currentReplayEvent.ReplayEventPayerBuckets.loseMultiplier;
		}

		private int SoloRewardWinMultiplier()
		{
			return currentReplayEvent.ReplayEventPayerBuckets.winMultiplier;
		}

		/// <summary>
		/// A won level uses the bucket's win multiplier and a lost level uses its lose multiplier.
		/// </summary>
		public int SoloRewardMultipler()
		{
			return levelWin ?
				SoloRewardWinMultiplier() :
				SoloRewardLoseMultiplier();
		}

		public int SoloRewardTokensCollected()
		{
			return ReplayEventTokenManager.Instance.tokensCollected;
		}

		public int SoloRewardProgressCurrent()
		{
			return ReplayEventManager.Instance.GetCachedReplayEventProgress(currentReplayEvent);
		}

		/// <summary>
		/// Gives the percentage toward the next threshold, capped at 100. Example: progress 15 with
		/// threshold 20 gives 75.
		/// </summary>
		public float SoloRewardProgressToNextPrize()
		{
			int progress = SoloRewardProgressCurrent();
			string[] prizeCountsString = currentReplayEvent.Rewards.tokenRewardsMessage.keys;
			string nextPrizeCountString = prizeCountsString[NextSoloPrizeIndex()];
			float nextPrizeCount = int.Parse(nextPrizeCountString);
			float progressToNextPrize = progress / nextPrizeCount;
			return 100.0f * Mathf.Min(progressToNextPrize, 1.0f);
		}

		public string NextPrizeThreshold()
		{
			string[] prizeCountsString = currentReplayEvent.Rewards.tokenRewardsMessage.keys;
			return prizeCountsString[NextSoloPrizeIndex()];
		}

		/// <summary>
		/// The prize number is 1-based. With next index 1 and three keys, the localized template is
		/// given 2 and 3.
		/// </summary>
		public string SoloRewardPrizeCompletionText()
		{
			string[] prizeCountsString = currentReplayEvent.Rewards.tokenRewardsMessage.keys;
			int prizeCount = prizeCountsString.Length;
			int prizeIndex = NextSoloPrizeIndex() + 1;
			string prizeMessageText = AppStrings.Instance.StringForKey("REPLAYEVENT:LEVEL_START:PRIZE");
			return string.Format(prizeMessageText, prizeIndex, prizeCount);
		}
	}
}
