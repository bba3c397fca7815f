/*
 * Game-side hooks for global events: reading the points earned in the game and in the current
 * match and the active multiplier, gaining points and changing the multiplier, building reward
 * lists from item quantity messages, and opening event and threshold reward dialogs. It is
 * IDisposable.
 */
using System;
using System.Collections.Generic;

using Belsavel.Rewards;
using Belsavel.Items;

namespace Belsavel.LimitedTimeEvents.GlobalEvents
{
	public interface IGlobalEventDelegate : IDisposable
	{		
        int GlobalEventPointsEarnedInGame { get; }		
        int GlobalEventPointsEarnedInMatch { get; }     
		int GlobalEventPointsMultiplier { get; }

		void GainGlobalEventPoints();

		bool TryUpdatePointsMultiplier(int newMultiplier);

        /// <summary>
        /// Both trailing parameters are optional; calls giving only the message pass false and
        /// null.
        /// </summary>
        List<IReward> CreateItemRewardList(ItemQuantityListMessage rewardMessage, bool applyItemRewards = false, List<int> multipliers = null);

        void ShowGlobalEventDialog (int eventId);
		void ShowThresholdRewardsDialog(List<Belsavel.Rewards.IReward> rewards, int prizeNumber, GlobalEventType eventType);

        void IncrementGlobalEventPointsEarnedInMatch(bool isNormalMatchedWithSpecial);
        
        int GetGlobalEventMultiplierForTier(int tier);
	}
}
