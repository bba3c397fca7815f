/*
 * Models a world event and a player's progress in it, as thin wrappers over message objects.
 * BaseWorldEvent exposes a WorldEventMessage read-only and converts its reward arrays into
 * WorldEventItemReward wrappers on first use. UserWorldEvent holds the per-user count and builds
 * keyed dictionaries of completed rewards from its stored data, dropping them whenever that data
 * updates. WorldEventItemReward wraps one reward entry, gives it a key per item and unlock flag,
 * and can merge quantities of matching rewards. WorldEventModel builds a BaseWorldEvent from its
 * data on demand and discards it on each data update.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Rewards;

namespace Belsavel.WorldEvent {

    public class BaseWorldEvent {
        /// <summary>
        /// Scalar accessors read this message on every call; only the two reward arrays are
        /// converted once and then cached.
        /// </summary>
        private WorldEventMessage _worldEventMessage;
        private WorldEventItemReward[] _cachedUserRewards;
		private WorldEventItemReward[] _cachedCommunityRewards;

        public BaseWorldEvent (WorldEventMessage message) {
            _worldEventMessage = message;
        }
		
        public int Id {
            get { return _worldEventMessage.id; }
        }
        
		public int ItemId {
            get { return _worldEventMessage.itemId; }
        }

        public int TaskType {
            get { return _worldEventMessage.taskType; }
        }
		
        public int MinLevel {
            get { return _worldEventMessage.minLevel; }
        }
		
        public long StartTime {
			get { return _worldEventMessage.startTime; }
        }
		
        public long EndAccumulationTime {
            get { return _worldEventMessage.endAccumulationTime; }
        }
		
        public int[] UserThresholds {
            get { return _worldEventMessage.userThresholds; }
        }
		
        public WorldEventItemReward[] UserRewards {
            get {
				// After the first successful build, this same array is returned on every later
				// call. While the message array is null, null is returned and nothing is cached,
				// so the next call tries again.
				if (_cachedUserRewards != null) {
					return _cachedUserRewards;
				}
				
				if (_worldEventMessage.userRewards == null) {
					return null;
				}
				
				int userRewardsLength = _worldEventMessage.userRewards.Length;
				_cachedUserRewards = new WorldEventItemReward[userRewardsLength];
				
				for (int i = 0; i < userRewardsLength; i++) {
					WorldEventItemRewardMessage userReward = _worldEventMessage.userRewards[i];
					_cachedUserRewards[i] = new WorldEventItemReward(userReward);
				}
				
				return _cachedUserRewards;
				
            }
		}

        public int[] InstantCompleteFavorSchedule {
            get { return _worldEventMessage.instantCompleteFavorSchedule; }
        }

        public string Name {
            get { return _worldEventMessage.eventName; }
        }

        public string DescriptionText {
            get { return _worldEventMessage.worldEventDescriptionText; }
        }

        public string HeaderImageName {
            get { return _worldEventMessage.headerImageName; }
        }
		
        public string BackgroundImageName {
            get { return _worldEventMessage.backgroundImageName; }
        }
		
		public int EntryCount {
			get { return _worldEventMessage.entryCount; }
		}
		
		public long EndRewardTime {
			get { return _worldEventMessage.endRewardTime; }
		}
		
		public int[] CommunityThresholds {
            get { return _worldEventMessage.communityThresholds; }
        }
		
        public WorldEventItemReward[] CommunityRewards {
            get {
				if (_cachedCommunityRewards != null) {
					return _cachedCommunityRewards;
				}
				
				// Follows the same build-once pattern as UserRewards, but draws on the community
				// entries.
				if (_worldEventMessage.communityRewards == null) {
					return null;
				}
				
				int communityRewardsLength = _worldEventMessage.communityRewards.Length;
				_cachedCommunityRewards = new WorldEventItemReward[communityRewardsLength];
				
				for (int i = 0; i < communityRewardsLength; i++) {
					WorldEventItemRewardMessage communityReward = _worldEventMessage.communityRewards[i];
					_cachedCommunityRewards[i] = new WorldEventItemReward(communityReward);
				}
				
				return _cachedCommunityRewards;
				
            }
		}
		
		/// <summary>
		/// The start and end bounds are strict. With StartTime 100 and EndAccumulationTime 200, a
		/// Now of exactly 100 or 200 counts as inactive. Players below MinLevel never see the event
		/// as active, whatever the time.
		/// </summary>
		public bool IsActive () {
			return 
				this.StartTime < TimeUtils.Now
				&& this.EndAccumulationTime > TimeUtils.Now 
				&& (this.MinLevel <= UserInfo.Instance.Level);
		}
	}

    public class UserWorldEvent : GameContextModel<UserWorldEventMessage> {
		/// <summary>
		/// These fields are lazy views of the data's reward arrays, keyed by ItemRewardKey.
		/// HandleDataUpdated nulls all four so each getter rebuilds from the newer data.
		/// </summary>
		Dictionary<string, WorldEventItemReward> _completedUserRewardsMap;
		Dictionary<string, WorldEventItemReward> _previousCompletedUserRewardsMap;
		
		Dictionary<string, WorldEventItemReward> _completedCommunityRewardsMap;
		Dictionary<string, WorldEventItemReward> _previousCompletedCommunityRewardsMap;

		//
		// MAIN GETTERS
		//
		public int UserCount {
            // Reads and writes go straight to the stored data message, so an increment changes
            // Data itself, not a copy held here.
            get { return Data.userCount; }
			set { Data.userCount = value; }
        }
		
        public Dictionary<string, WorldEventItemReward> CompletedUserRewards {
            get { 
				// The map is built once per data version. A new key added to the returned
				// dictionary is not written back into Data.completedUserRewards and is lost when
				// the data next updates.
				if (_completedUserRewardsMap == null) {
					_completedUserRewardsMap = MakeCompletedRewardsMap(Data.completedUserRewards);
				}
				return _completedUserRewardsMap; 
            }
        }
		
		public int PreviousWorldEventId {
			get { return Data.previousWorldEventId; }
		}
		
		public int PreviousUserCount {
			get { return Data.previousUserCount; }
		}
		
		public Dictionary<string, WorldEventItemReward> PreviousCompletedUserRewards {
			get { 
				if(_previousCompletedUserRewardsMap == null) {
					_previousCompletedUserRewardsMap = MakeCompletedRewardsMap(Data.previousCompletedUserRewards);
				}
				return _previousCompletedUserRewardsMap; 
			}
		}
		
		public Dictionary<string, WorldEventItemReward> CompletedCommunityRewards {
			get { 
				if (_completedCommunityRewardsMap == null) {
					_completedCommunityRewardsMap = MakeCompletedRewardsMap(Data.completedCommunityRewards);
				}
				return _completedCommunityRewardsMap; 
			}
		}
		
		public Dictionary<string, WorldEventItemReward> PreviousCompletedCommunityRewards {
			get { 
				if(_previousCompletedCommunityRewardsMap == null) {
					_previousCompletedCommunityRewardsMap = MakeCompletedRewardsMap(Data.previousCompletedCommunityRewards);
				}
				return _previousCompletedCommunityRewardsMap; 
			}
		}

		//
		// REWARD HANDLING
		//
		private Dictionary<string, WorldEventItemReward> MakeCompletedRewardsMap (WorldEventItemRewardMessage[] completedRewardMessages) {
			// Null input gives an empty map rather than null. When two entries share a key, the
			// later one replaces the earlier one: entries for item 5 with quantities 2 and 3 leave
			// a single entry of 3.
			Dictionary<string, WorldEventItemReward> completedRewardsMap = new Dictionary<string, WorldEventItemReward>();
			if (completedRewardMessages == null) {
				return completedRewardsMap;
			}
			
			for (int i = 0; i < completedRewardMessages.Length; i++) {
				WorldEventItemReward existingCompleteReward = new WorldEventItemReward(completedRewardMessages[i]);
				completedRewardsMap[existingCompleteReward.ItemRewardKey] = existingCompleteReward;
			}
			
			return completedRewardsMap;
		}
		
		/// <summary>
		/// If the key already exists, the gained quantity is added in place to the existing reward
		/// in the map. Otherwise the new wrapper is stored under its key. It returns false only
		/// when Add refuses the merge.
		/// </summary>
		public bool GainCompletedRewards (Dictionary<string, WorldEventItemReward> completedRewardsMap, WorldEventItemRewardMessage gainingRewardMessage) {
			WorldEventItemReward gainingReward = new WorldEventItemReward(gainingRewardMessage);
			string gainingRewardKey = gainingReward.ItemRewardKey;
			if (completedRewardsMap.ContainsKey(gainingRewardKey)) {
				WorldEventItemReward existingCompleteReward = completedRewardsMap[gainingRewardKey];
				if (!existingCompleteReward.Add(gainingReward)) { //this should never happen
					return false;
				}
			}
			else {
				completedRewardsMap[gainingRewardKey] = gainingReward;
			}
			
			return true;
		}
		
        /// <summary>
        /// The maps are dropped rather than refreshed, so any entries added to the old dictionaries
        /// since the last update are discarded here.
        /// </summary>
        protected override void HandleDataUpdated (UserWorldEventMessage data) {
			_completedUserRewardsMap = null;
			_previousCompletedUserRewardsMap = null;
			
			_completedCommunityRewardsMap = null;
			_previousCompletedCommunityRewardsMap = null;
        }
    }

    public class WorldEventItemReward {
		private const string kItemUnlockRewardKeyPrefix = "unlock:";
		
		WorldEventItemRewardMessage _message;

        public WorldEventItemReward (WorldEventItemRewardMessage message) {
            _message = message;
        }

        public int ItemId {
            get {
				return _message.itemId;
			}
		}
		
        public int ItemQuantity {
			get {
				return _message.itemQuantity;
			}
			set {
				_message.itemQuantity = value;
			}
		}
		
		public bool IsUnlock {
            get {
				return _message.isUnlock;
			}
		}
		
		/// <summary>
		/// The key separates unlocking an item from receiving it. Item 12 gives "12" for a plain
		/// reward and "unlock:12" for an unlock, so both can coexist in one completed-rewards map.
		/// </summary>
		public string ItemRewardKey {
            get {
				if (IsUnlock) {
					return kItemUnlockRewardKeyPrefix + _message.itemId; 
				}
				return _message.itemId.ToString();
			}
		}
		
		public IRewardDescriptor GetReward () {
			// UnlockItemId carries the item id only for unlock rewards and is 0 otherwise, while
			// ItemId and ItemQuantity are always copied.
			return new RewardDescriptor() {
				UnlockItemId = IsUnlock ? _message.itemId : 0,
				ItemId = _message.itemId,
				ItemQuantity = _message.itemQuantity,
				CheckStorageCapacity = false  // we don't check storage capacity for reward on world event, because otherwise someone can skip a milestone by not making space.
			};
		}
		
		//
		// SYSTEM
		//		
		public bool Add (WorldEventItemReward otherReward) {
			// Only a reward with the same item id and the same unlock flag merges. For example, 3
			// of item 7 plus 4 of item 7 leaves this reward at 7. A null or mismatching reward
			// leaves it unchanged and returns false.
			if (otherReward == null) {
				return false;
			}
			
			if (otherReward.ItemId != this.ItemId || otherReward.IsUnlock != this.IsUnlock) {
				return false;				
			}
			
			this.ItemQuantity += otherReward.ItemQuantity;
			return true;
		}
		
		/// <summary>
		/// The clone gets a freshly constructed message holding the current values, so lowering the
		/// clone's ItemQuantity does not change this reward.
		/// </summary>
		public WorldEventItemReward Clone () {
			WorldEventItemRewardMessage messageClone = new WorldEventItemRewardMessage(this.ItemId, this.ItemQuantity, this.IsUnlock);
			return new WorldEventItemReward(messageClone);
		}
    }

	[Serializable]
	public class WorldEventModel : GameContextModel<WorldEventMessage>, IWorldEventModel {
		private BaseWorldEvent _cachedBaseWorldEvent;
		
		public BaseWorldEvent BaseWorldEvent {
            get {
				// This stays null while Data is null, so callers must handle a null
				// BaseWorldEvent. Once Data exists, one wrapper is built and reused until
				// HandleDataUpdated clears it.
				if (_cachedBaseWorldEvent == null && Data != null) {
					_cachedBaseWorldEvent = new BaseWorldEvent(Data);
				}
				return _cachedBaseWorldEvent;
			}
        }
		
		/// <summary>
		/// Dropping the wrapper also drops its cached reward arrays, because the next access builds
		/// a fresh BaseWorldEvent around the new message.
		/// </summary>
		protected override void HandleDataUpdated (WorldEventMessage data) {
			_cachedBaseWorldEvent = null;
        }
    }

}
