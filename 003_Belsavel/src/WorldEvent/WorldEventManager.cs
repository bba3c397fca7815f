using System;
using System.Collections.Generic;
using UnityEngine;

using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.CellBoard;
using Belsavel.Currency;
using Belsavel.Items;
using Belsavel.Events;
using Belsavel.Rewards;
using Belsavel.WorldEvent.ChangeEvents;

namespace Belsavel.WorldEvent {

	/// <summary>
	/// Tracks the player's count of the event item, grants each user threshold's prize and records
	/// every purchase and prize as a change event.
	/// </summary>
	public class WorldEventManager : IDisposable, IGameContextModel, IEventListener<GainItemEvent>, IWorldEventManager {
		const string kUserWorldEventGCModelKey = "UserWorldEvent";
		
		private IWorldEventModel _activeWorldEvent = null;

		[SerializeField]
		private UserWorldEvent _userWorldEvent = null;
		public UserWorldEvent UserWorldEvent {
			get { return _userWorldEvent; }
		}

		//
		// ActiveWorldEvent is the server's singular understanding of a World Event.  
		// However, for purposes of playback/demo, we need the ability to change it after the fact.
		//
		public IWorldEventModel ActiveWorldEvent {
			// Every public entry point treats null as "no event", so an expired, not yet started
			// or below-level event behaves exactly like a missing one.
			get {
				if (_activeWorldEvent == null) { //no world event
					return null;
				}
				
				if (_activeWorldEvent.BaseWorldEvent == null) { //no base world event data
					return null;
				}
				
				if (!_activeWorldEvent.BaseWorldEvent.IsActive()) { //world event data isn't started or is over AccumulationTime
					return null;
				}
				
				return _activeWorldEvent;
			}
			set {
				_activeWorldEvent = value;
			}
		}
		
		
		/// <summary>
		/// The OnGameContextUpdated subscription keeps this instance referenced until Dispose
		/// detaches it.
		/// </summary>
		public WorldEventManager () {
			AttachToEvents();
		}

		public void Dispose () {
			DetachFromEvents();
		}

		//
		// World Event Meta Data (status)
		//
		public virtual bool IsWorldEventActive (int worldEventId) {
			IWorldEventModel worldEvent = ActiveWorldEvent;
			if (worldEvent == null) {
				return false;
			}
			
			return worldEventId == worldEvent.BaseWorldEvent.Id;
		}
		
		/// <summary>
		/// Returns the first threshold the count is strictly below. With thresholds {10, 25, 50}
		/// and a count of 25 this is index 2. Returns null once every threshold is reached.
		/// </summary>
		public int? GetNextThresholdIndex () {
			IWorldEventModel worldEvent = ActiveWorldEvent;
			if (worldEvent == null) {
				return null;
			}
			
			int[] userThresholds = worldEvent.BaseWorldEvent.UserThresholds;
			for (int i = 0; i < userThresholds.Length; ++i) {
				int threshold = userThresholds[i];
				if (UserWorldEvent.UserCount < threshold) {
					return i;
				}
			}
			
			return null;
		}
		
		public int? GetNextThreshold () {
			IWorldEventModel worldEvent = ActiveWorldEvent;
			if (worldEvent == null) {
				return null;
			}
			
			int? nextThresholdIndex = GetNextThresholdIndex();
			if (nextThresholdIndex.HasValue) {
				return worldEvent.BaseWorldEvent.UserThresholds[nextThresholdIndex.Value];
			}
			
			return null;
		}		
		
		//
		// World Event User Progress
		//
		protected virtual void IncrementWorldEventUserCount (int increment) {
			// The count must be raised before rewards are checked, because FindRewards reads
			// UserCount.
			_userWorldEvent.UserCount += increment;
			TryGiveUserRewardsForActiveWorldEvent();
		}
		
		public int GetNumberOfResourceNeededToThreshold (int threshold) {
			return Math.Max(threshold - _userWorldEvent.UserCount, 0);
		}

		/// <summary>
		/// Prorates the cost of the current threshold span by what is still missing. With
		/// thresholds {10, 25}, schedule {20, 30} and a count of 15, the span is 25 - 10 = 15 and
		/// 10 are missing, so the cost is ceil(10 * 30 / 15) = 20. Reads _activeWorldEvent
		/// directly, so it needs a model with BaseWorldEvent set even when the event is no longer
		/// active.
		/// </summary>
		public int GetFavorCostToBuyResourceNeededToNextThreshold () {
			int userCount = _userWorldEvent.UserCount;
			
			int[] userThresholds = _activeWorldEvent.BaseWorldEvent.UserThresholds;
			int[] instantCompleteFavorSchedule = _activeWorldEvent.BaseWorldEvent.InstantCompleteFavorSchedule;

			int previousThreshold = 0;
			for (int i = 0; i < userThresholds.Length; ++i) {
				int threshold = userThresholds[i];
				
				if (userCount < threshold) { //user is below this threshold
					int totalFavorCost = 0;
					if (instantCompleteFavorSchedule.Length > i) {
						totalFavorCost = instantCompleteFavorSchedule[i];
					}
					else { //use the dynamically loaded item to figre out the cost
						ICellBoardItem worldEventItem = ItemFactory.LoadById<ICellBoardItem>(_activeWorldEvent.BaseWorldEvent.ItemId);
						totalFavorCost = worldEventItem.FavorCost * (threshold - previousThreshold);
					}
						
					// The float cast keeps the fraction until CeilToInt rounds up. The divisor is
					// at least 1, because the previous threshold is at or below the count and the
					// count is below this one.
					return Mathf.CeilToInt((float)(threshold - userCount) * totalFavorCost / (threshold - previousThreshold));
				}
				previousThreshold = threshold;
			}
			
			return 0; //user has hit max threshold
		}

		private bool CanBuyWorldEventResource (IWorldEventModel worldEvent, int itemId, int quantity, int favorCost, bool isBuyThreshold) {
			if (worldEvent == null) {
				return false;
			}
			
			if (itemId != worldEvent.BaseWorldEvent.ItemId) { //can't buy non world event resource
				return false;
			}
			
			if (quantity <= 0) { //can't buy items they wouldn't get anything
				return false;
			}
			
			if (!LegacyCurrencyManagerFactory.GetCurrencyManager().CheckIfUserCanAfford(favorCost, CurrencyType.Favor)) {
				return false;
			}
			
			return true;
		}
		
		/// <summary>
		/// Only buying up to the next threshold is supported. The quantity is exactly what closes
		/// the gap, so the purchase lands on that threshold.
		/// </summary>
		public virtual bool BuyWorldEventResource (bool isBuyThreshold) {
			IWorldEventModel worldEvent = ActiveWorldEvent;
			if (worldEvent == null) {
				return false;
			}
			
			int itemId = worldEvent.BaseWorldEvent.ItemId;
			int quantity = 0;
			int favorCost = 0;
			
			if (isBuyThreshold) {
				int? nextThreshold = GetNextThreshold();
				if (!nextThreshold.HasValue) {
					return false;
				}
				
				favorCost = GetFavorCostToBuyResourceNeededToNextThreshold();
				quantity = GetNumberOfResourceNeededToThreshold(nextThreshold.Value);
			}
			else { 
				return false; //buying a single resource is not supported
			}
			
			return BuyWorldEventResource(itemId, quantity, favorCost, isBuyThreshold);
		}
		
		public bool BuyWorldEventResource (int itemId, int quantity, int favorCost, bool isBuyThreshold) {
			long now = TimeUtils.Now; // its okay for the client to get time offline, since we do all our accumulating here, we don't want to sync the server for world event packet spam.

			IWorldEventModel worldEvent = ActiveWorldEvent;
			if (!CanBuyWorldEventResource(worldEvent, itemId, quantity, favorCost, isBuyThreshold)) {
				return false;
			}
			
			// Recomputed after the checks so the recorded threshold matches the count at the
			// moment of purchase.
			int? nextThreshold = GetNextThreshold();			
			if (!nextThreshold.HasValue) {
				return false;
			}
			
			// The change event is queued before favor is spent and items are stored, so the server
			// record precedes the local effects.
			BuyWorldEventResourceChangeEventMessage changeMessage = new BuyWorldEventResourceChangeEventMessage(worldEvent.BaseWorldEvent.Id, itemId, quantity, nextThreshold.Value, favorCost, isBuyThreshold);
			changeMessage.ChangeEventMessage.time = now;
			ChangeEventController.Instance.AddChangeEvent(changeMessage);
			
			LegacyCurrencyManagerFactory.GetCurrencyManager().SpendCurrency(favorCost, CurrencyType.Favor);
			BoardStorageManager.Instance.StoreBoardItem(itemId, quantity, false, true);

			// The count is not raised here. It rises when OnEventReceived handles this broadcast,
			// and that call also grants any prizes reached.
			EventManager.Broadcast<GainItemEvent>(new GainItemEvent(itemId, quantity));

			return true;
		}
		
		//
		// World Event Rewards
		//
		public void TryGiveUserRewardsForActiveWorldEvent () {
			// Uses the fields directly rather than ActiveWorldEvent, so the model and
			// _userWorldEvent must already be set.
			Dictionary<int, WorldEventItemReward> rewardsToGive = FindRewards(
				_userWorldEvent.UserCount,
				_activeWorldEvent.BaseWorldEvent.UserThresholds,
				_activeWorldEvent.BaseWorldEvent.UserRewards,
				_userWorldEvent.CompletedUserRewards
			);
			
			GiveRewards(rewardsToGive, _activeWorldEvent, _userWorldEvent.CompletedUserRewards, _userWorldEvent.UserCount);
		}

		/// <summary>
		/// Walks thresholds in order and consumes a copy of the completed quantities, because
		/// completed prizes for the same key are summed into one entry. Example: thresholds 0 and 1
		/// both give 5 of item 7, and 8 of item 7 are completed. Threshold 0 uses 5, leaving 3.
		/// Threshold 1 then gets 5 - 3 = 2.
		/// </summary>
		private Dictionary<int, WorldEventItemReward> FindRewards (int userCount, int[] userThresholds, WorldEventItemReward[] userRewards, Dictionary<string, WorldEventItemReward> completedRewards) {
			//Do not mutate CompletedRewards.  Still using them to display
			Dictionary<string, WorldEventItemReward> remainingRewards = new Dictionary<string, WorldEventItemReward>();
			foreach (var kvp in completedRewards) {
				remainingRewards[kvp.Key] = kvp.Value.Clone();
			}
			
			Dictionary<int, WorldEventItemReward> rewardsToGive = new Dictionary<int, WorldEventItemReward>();
			for (int i = 0; i < userThresholds.Length; ++i) {
				int threshold = userThresholds[i];
				if (userCount < threshold) { //Its impossible to already have complete this reward, nothing will be found for thresholds above user count
					continue;
				}
				
				// Thresholds with no matching reward entry are skipped, not treated as errors.
				if (userRewards.Length <= i) { //Ignore this reward, Server has no clue what it is
					continue;
				}
				WorldEventItemReward targetReward = userRewards[i];

				WorldEventItemReward remainingReward = remainingRewards.GetValueOrDefault(targetReward.ItemRewardKey, null);
				if (remainingReward == null) { //Reward was never completed, give out the whole thing
					rewardsToGive.Add(i, targetReward);
				}
				else if (remainingReward.ItemQuantity < targetReward.ItemQuantity) { //Reward was only partially completed, give out the difference
					WorldEventItemRewardMessage rewardMessage = new WorldEventItemRewardMessage(targetReward.ItemId, (targetReward.ItemQuantity - remainingReward.ItemQuantity), targetReward.IsUnlock);
					rewardsToGive.Add(i, new WorldEventItemReward(rewardMessage));
				}
				else { //Reward was already completed from a partially completed reward, reduce all the remainingRewards by targetRewardQuantity
					remainingReward.ItemQuantity -= targetReward.ItemQuantity;
					remainingRewards[targetReward.ItemRewardKey] = remainingReward;
				}
			}
			
			return rewardsToGive;
		}

		// handles both User attainment rewards, as well as community attainment rewards.
		private void GiveRewards (Dictionary<int, WorldEventItemReward> rewardsToGive, IWorldEventModel worldEvent, Dictionary<string, WorldEventItemReward> completedRewards, int userCount, bool forCommunity = false) {
			// Each prize is applied, recorded for the server, then merged into completedRewards.
			// That merge is what stops a later call from granting it again.
			long now = TimeUtils.Now; // its okay for the client to get time offline, since we do all our accumulating here, we don't want to sync the server for world event packet spam.

			// sucks but its easier to keep track of BaseWorldEvent rather than keep passing it back and forth in the functions.
			BaseWorldEvent baseEvt = worldEvent.BaseWorldEvent;
			foreach (var o in rewardsToGive) {
				int rewardIndex = o.Key;
				WorldEventItemReward reward = o.Value;
				
				ApplyRewardDescriptor(reward.GetReward());
				
				// The threshold stays 0 when the index has no matching threshold entry.
				int threshold = 0;
				if (forCommunity) {
					if (baseEvt.CommunityThresholds.Length > rewardIndex) {
						threshold = baseEvt.CommunityThresholds[rewardIndex];
					}
				}
				else {
					if (baseEvt.UserThresholds.Length > rewardIndex) {
						threshold = baseEvt.UserThresholds[rewardIndex];
					}
				}
				
				WorldEventItemRewardMessage rewardMsg = new WorldEventItemRewardMessage(reward.ItemId, reward.ItemQuantity, reward.IsUnlock);
				ReceiveWorldEventPrizeChangeEventMessage changeMessage = new ReceiveWorldEventPrizeChangeEventMessage(baseEvt.Id, rewardMsg, threshold, userCount, forCommunity);
				changeMessage.ChangeEventMessage.time = now;
				ChangeEventController.Instance.AddChangeEvent(changeMessage);
				
				// Mutates the map passed in, which is the cached map the caller took from
				// UserWorldEvent. The hook runs only when the merge succeeds.
				if (_userWorldEvent.GainCompletedRewards(completedRewards, rewardMsg)) {
					HandleGainCompletedReward(rewardIndex);
				}				
			}
		}

		/// <summary>
		/// Override hook, called once for each prize merged into the completed map.
		/// </summary>
		protected virtual void HandleGainCompletedReward (int completedRewardIndex) {
		}
		
		private void ApplyRewardDescriptor (IRewardDescriptor rewardDescriptor) {
			List<IReward> rewards = RewardFactoryManager.GetFactory().MakeRewardsWithDescriptor(rewardDescriptor);

			for (int i = 0; i < rewards.Count; i++) {
				rewards[i].Apply();
			}
		}			

			
		//
		// Listen to Events
		//
		public void AttachToEvents () {
			EventManager.AttachListener<GainItemEvent>(this);
			
			GameContextController.OnGameContextUpdated += HandleGameContextUpdated;
		}

		/// <summary>
		/// Only the event's item counts, and its quantity is added as given.
		/// </summary>
		public void OnEventReceived (GainItemEvent gainItemEvent) {
			if (ActiveWorldEvent == null) {
				return;
			}
			
			if (gainItemEvent.ItemId == ActiveWorldEvent.BaseWorldEvent.ItemId) {
				IncrementWorldEventUserCount(gainItemEvent.Quantity);
				return;
			}
		}
		
		public void DetachFromEvents () {
			EventManager.DetachListener<GainItemEvent>(this);
			
			GameContextController.OnGameContextUpdated -= HandleGameContextUpdated;
		}
		
		private void HandleGameContextUpdated (Dictionary<string, object> keys) {
			// Only reacts when the update includes the "ActiveWorldEvent" key.
			if (keys.ContainsKey("ActiveWorldEvent")) {
				HandleWorldEventUpdated();
			}
		}

		protected virtual void HandleWorldEventUpdated () {
		}


		//
		// IGameContextModel
		//	
		public void InitGameContextModel (IGameContextController gcController) {
			// Until this runs, _userWorldEvent is null and every count or reward method fails.
			_userWorldEvent = new UserWorldEvent();
			_userWorldEvent.InitGameContextModel(gcController, kUserWorldEventGCModelKey, CacheDataType.User, true);
		}
	}

}
