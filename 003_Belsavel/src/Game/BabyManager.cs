/*
 * Answers questions about the player's babies by merging two record stores, OwnedBabies for
 * acquired babies and UnlockedBabies for unlocked ones, with the Babies meta data for locks,
 * rarity, weights and worlds. Acquiring or unlocking a baby writes to these stores, adds the id to
 * the public cached sets and marks the new-baby set for rebuilding. Marking a baby's dialog seen
 * sets bits in dialogSeenFlag that decide whether it still counts as new. Record lists can be
 * filtered on four yes/no/any criteria, meta babies drawn by weight, and acquiring broadcasts the
 * world's acquired count.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Events;

namespace Belsavel.Game
{
    public class BabyManager
    {
        /// <summary>
        /// Created on the first read of Instance.
        /// </summary>
        private static BabyManager _instance;

        /// <summary>
        /// Ids acquired or unlocked here whose dialog has not yet been marked seen;
        /// UpdateUserBabyDialogSeenFlag removes them.
        /// </summary>
        public HashSet<int> cachedAcquiredBabies = new HashSet<int>();
        public HashSet<int> cachedUnlockedBabies = new HashSet<int>();
        /// <summary>
        /// Ids acquired through AcquireBabyWithBabyId; nothing in this class removes them.
        /// </summary>
        public HashSet<int> newlyAcquiredBabiesOnMap = new HashSet<int>();

        public static BabyManager Instance
        {
            get
            {
                if (BabyManager._instance == null)
                {
                    BabyManager._instance = new BabyManager();
                }
                return BabyManager._instance;
            }
        }

        /// <summary>
        /// Starts dirty so the first AllNewBabyIds call builds the set.
        /// </summary>
        private bool _cachedNewBabiesDirty = true;
        private HashSet<int> _cachedNewBabies = new HashSet<int>();

        /// <summary>
        /// The owned record is checked first, so it wins when a baby has both; null when neither
        /// store has one.
        /// </summary>
        public UserBabyMessage UserBabyForBabyId(int babyId)
        {
            UserBabyMessage userBaby = Singleton<OwnedBabies>.Instance.UserBabyForBabyId(babyId);
            if (userBaby != null)
            {
                return userBaby;
            }

            userBaby = Singleton<UnlockedBabies>.Instance.UserBabyForBabyId(babyId);
            if (userBaby != null)
            {
                return userBaby;
            }

            return null;
        }

        /// <summary>
        /// Returns one record per meta baby of the world: the owned or unlocked record when one
        /// exists, otherwise a placeholder, so every baby of the world can be filtered. Records of
        /// babies from other worlds are skipped.
        /// </summary>
        public IEnumerable<UserBabyMessage> UserBabiesForWorld(int worldId)
        {
            IEnumerable<UserBabyMessage> _ownedBabies = Singleton<OwnedBabies>.Instance.AllBabies;
            IEnumerable<UserBabyMessage> _unlockedBabies = Singleton<UnlockedBabies>.Instance.AllBabies;
            List<MetaBabyMessage> cachedMetaBabies = Singleton<Babies>.Instance.BabiesForWorld(worldId);

            HashSet<int> setBabyIds = new HashSet<int>();
            Dictionary<int, UserBabyMessage> cachedUserBabies = new Dictionary<int, UserBabyMessage>();

            for (int i = 0; i < cachedMetaBabies.Count; i++)
            {
                setBabyIds.Add(cachedMetaBabies[i].id);
            }

            foreach (var baby in _ownedBabies)
            {
                if (!setBabyIds.Contains(baby.babyId))
                {
                    continue;
                }
                cachedUserBabies.Update(baby.babyId, baby);
            }

            foreach (var baby in _unlockedBabies)
            {
                if (!setBabyIds.Contains(baby.babyId))
                {
                    continue;
                }
                cachedUserBabies.Update(baby.babyId, baby);
            }

            foreach (var baby in setBabyIds)
            {
                // If we don't have a userBaby in the unlocked or owned set, we create a temporary UserBabyMessage for filtering purposes
                if (cachedUserBabies.ContainsKey(baby))
                {
                    continue;
                }
                cachedUserBabies.Add(baby, new UserBabyMessage(baby));
            }

            return cachedUserBabies.Values;
        }

        public bool IsBabyAcquired(int babyId)
        {
            return IsBabyAcquired(UserBabyForBabyId(babyId));
        }

        public bool IsBabyAcquired(UserBabyMessage userBaby)
        {
            if (userBaby == null)
            {
                return false;
            }

            return userBaby.acquired;
        }

        public bool IsBabyUnlocked(int babyId)
        {
            return IsBabyUnlocked(UserBabyForBabyId(babyId));
        }

        public bool IsBabyUnlocked(UserBabyMessage userBaby)
        {
            if (userBaby == null)
            {
                return false;
            }

            return userBaby.unlocked;
        }

        public bool IsBabyNew(int babyId)
        {
            return IsBabyNew(UserBabyForBabyId(babyId));
        }

        /// <summary>
        /// Bit 0x1 marks the acquired dialog as seen and bit 0x2 the unlocked one. Example: an
        /// acquired baby with flag 0x2 is still new, because bit 0x1 is clear.
        /// </summary>
        public bool IsBabyNew(UserBabyMessage userBaby)
        {
            if (userBaby == null)
            {
                return false;
            }

            if (IsBabyAcquired(userBaby) && ((userBaby.dialogSeenFlag & 0x1) == 0))
            {
                return true;
            }

            if (IsBabyUnlocked(userBaby) && ((userBaby.dialogSeenFlag & 0x2) == 0))
            {
                return true;
            }

            return false;
        }

        public void UpdateUserBabyDialogSeenFlag(int babyId)
        {
            UpdateUserBabyDialogSeenFlag(UserBabyForBabyId(babyId));
        }

        /// <summary>
        /// Sets the bit for each status the baby has now, so a status gained later makes the baby
        /// new again for that status only.
        /// </summary>
        public void UpdateUserBabyDialogSeenFlag(UserBabyMessage userBaby)
        {
            if (userBaby == null)
            {
                return;
            }

            if (userBaby.acquired)
            {
                userBaby.dialogSeenFlag |= 0x1;
            }

            if (userBaby.unlocked)
            {
                userBaby.dialogSeenFlag |= 0x2;
            }

            if (cachedUnlockedBabies.Contains(userBaby.babyId))
            {
                cachedUnlockedBabies.Remove(userBaby.babyId);
            }

            if (cachedAcquiredBabies.Contains(userBaby.babyId))
            {
                cachedAcquiredBabies.Remove(userBaby.babyId);
            }

            _cachedNewBabiesDirty = true;
        }

        /// <summary>
        /// When dirty, rebuilds the set from both stores; a baby listed in both is added once since
        /// it is a set.
        /// </summary>
        public HashSet<int> AllNewBabyIds()
        {
            if (_cachedNewBabiesDirty)
            {
                var allOwnedBabies = Singleton<OwnedBabies>.Instance.AllBabies.GetEnumerator();
                var allUnlockedBabies = Singleton<UnlockedBabies>.Instance.AllBabies.GetEnumerator();

                _cachedNewBabies = new HashSet<int>();

                while (allOwnedBabies.MoveNext())
                {
                    UserBabyMessage userBaby = allOwnedBabies.Current;
                    if (IsBabyNew(userBaby))
                    {
                        _cachedNewBabies.Add(userBaby.babyId);
                    }
                }

                while (allUnlockedBabies.MoveNext())
                {
                    UserBabyMessage userBaby = allUnlockedBabies.Current;
                    if (IsBabyNew(userBaby))
                    {
                        _cachedNewBabies.Add(userBaby.babyId);
                    }
                }
            }

            return _cachedNewBabies;
        }

        /// <summary>
        /// No and Yes must keep the values 0 and 1, because the filter compares their int value
        /// with a computed 0 or 1.
        /// </summary>
        public enum BabyFilter
        {
            BabyFilterNo,
            BabyFilterYes,
            BabyFilterUnspecified,
        }

        public List<UserBabyMessage> FilterUserBabiesForUserBabies(IEnumerable<UserBabyMessage> userBabies, BabyFilter isAcquired, BabyFilter isUnlocked, BabyFilter isRare, BabyFilter isNew)
        {
            var passingBabies = new List<UserBabyMessage>();

            foreach (var userBaby in userBabies)
            {
                if (!BabyMessagePassesFilter(userBaby, isAcquired, isUnlocked, isRare, isNew))
                {
                    continue;
                }

                passingBabies.Add(userBaby);
            }

            return passingBabies;
        }

        /// <summary>
        /// Same test as the record list above, but collects each passing baby's meta data.
        /// </summary>
        public List<MetaBabyMessage> FilterUserBabiesForMetaBabies(IEnumerable<UserBabyMessage> userBabies, BabyFilter isAcquired, BabyFilter isUnlocked, BabyFilter isRare, BabyFilter isNew)
        {
            var passingBabies = new List<MetaBabyMessage>();

            foreach (var userBaby in userBabies)
            {
                if (!BabyMessagePassesFilter(userBaby, isAcquired, isUnlocked, isRare, isNew))
                {
                    continue;
                }

                passingBabies.Add(Singleton<Babies>.Instance.BabyForBabyId(userBaby.babyId));
            }

            return passingBabies;
        }

        /// <summary>
        /// A criterion set to Unspecified is not checked. A baby counts as unlocked when its meta
        /// data is not locked or it has been unlocked, so a free baby passes a Yes unlocked filter
        /// even with only a placeholder record.
        /// </summary>
        private bool BabyMessagePassesFilter(UserBabyMessage userBaby, BabyFilter isAcquired, BabyFilter isUnlocked, BabyFilter isRare, BabyFilter isNew)
        {
            int acquiredFilter = IsBabyAcquired(userBaby) ? 1 : 0;

            if (isAcquired != BabyFilter.BabyFilterUnspecified && (int)isAcquired != acquiredFilter)
            {
                return false;
            }

            var meta = Singleton<Babies>.Instance.BabyForBabyId(userBaby.babyId);

            int unlockedFilter = (meta.locked && !IsBabyUnlocked(userBaby)) ? 0 : 1;
            if (isUnlocked != BabyFilter.BabyFilterUnspecified && (int)isUnlocked != unlockedFilter)
            {
                return false;
            }

            int rareFilter = meta.rare ? 1 : 0;
            if (isRare != BabyFilter.BabyFilterUnspecified && (int)isRare != rareFilter)
            {
                return false;
            }

            int newFilter = IsBabyNew(userBaby) ? 1 : 0;
            if (isNew != BabyFilter.BabyFilterUnspecified && (int)isNew != newFilter)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Weighted pick: with weights 3, 1 and 6 the total is 10, randInt 17 gives 7, and running
        /// totals 3, 4, 10 stop at the third baby. babies is enumerated twice, so it must yield the
        /// same sequence both times. Null input or a zero total gives null.
        /// </summary>
        public MetaBabyMessage SelectRandomBabyFromBabies(IEnumerable<MetaBabyMessage> babies, int randInt)
        {
            if (babies == null)
            {
                return null;
            }

            int totalWeight = TotalWeightForBabies(babies);
            if (totalWeight == 0)
            {
                return null;
            }

            int rand = randInt % totalWeight;
            int randTotal = 0;
            foreach (var baby in babies)
            {
                randTotal += baby.weight;
                if (rand < randTotal)
                {
                    return baby;
                }
            }

            return null;
        }

        private int TotalWeightForBabies(IEnumerable<MetaBabyMessage> babies)
        {
            int totalWeight = 0;
            foreach (var baby in babies)
            {
                totalWeight += baby.weight;
            }
            return totalWeight;
        }


        /// <summary>
        /// The gopher id is never acquirable. A baby is refused when already acquired, or when its
        /// meta data is locked and it has not been unlocked; with no meta data the answer is true.
        /// </summary>
        public bool CanAcquireBabyWithBabyId(int babyId)
        {
            if (babyId == RecipeManager.GOPHER_BABY_ID)
            {
                return false;
            }

            UserBabyMessage currentUserBaby = UserBabyForBabyId(babyId);
            bool alreadyAcquired = currentUserBaby != null && currentUserBaby.acquired;
            bool notYetUnlocked = currentUserBaby == null ? true : !currentUserBaby.unlocked;

            MetaBabyMessage babyMessage = Singleton<Babies>.Instance.BabyForBabyId(babyId);
            if (babyMessage != null)
            {
                if (alreadyAcquired || (babyMessage.locked && notYetUnlocked))
                {
                    return false;
                }
            }

            return true;
        }
        
        /// <summary>
        /// Returns false if already unlocked. Otherwise flags the existing record, or a new one
        /// when none exists, as unlocked and adds it to UnlockedBabies.
        /// </summary>
        public bool UnlockBabyWithBabyId(int babyId)
        {
            if (IsBabyUnlocked(babyId))
            {
                return false;
            }

            UserBabyMessage currentUserBaby = UserBabyForBabyId(babyId);
            if (currentUserBaby == null)
            {
                UserBabyMessage unlockedBaby = new UserBabyMessage();
                unlockedBaby.babyId = babyId;
                unlockedBaby.unlocked = true;
                Singleton<UnlockedBabies>.Instance.AddBaby(unlockedBaby);
            }
            else
            {
                currentUserBaby.unlocked = true;
                Singleton<UnlockedBabies>.Instance.AddBaby(currentUserBaby);
            }

            cachedUnlockedBabies.Add(babyId);
            _cachedNewBabiesDirty = true;

            return true;
        }

        /// <summary>
        /// Flags the record acquired and adds it to OwnedBabies, then removes any entry from
        /// UnlockedBabies for this id.
        /// </summary>
        public bool AcquireBabyWithBabyId(int babyId)
        {
            if (!CanAcquireBabyWithBabyId(babyId))
            {
                return false;
            }

            UserBabyMessage currentUserBaby = UserBabyForBabyId(babyId);
            if (currentUserBaby == null)
            {
                UserBabyMessage babyCopy = new UserBabyMessage();
                babyCopy.babyId = babyId;
                babyCopy.acquired = true;
                Singleton<OwnedBabies>.Instance.AddBaby(babyCopy);
            }
            else
            {
                currentUserBaby.acquired = true;
                Singleton<OwnedBabies>.Instance.AddBaby(currentUserBaby);
            }

            if (Singleton<UnlockedBabies>.Instance.UserBabyForBabyId(babyId) != null)
            {
                Singleton<UnlockedBabies>.Instance.RemoveUnlockedBaby(babyId);
            }

            // The cached sets and the dirty flag are updated before the meta lookup, so a baby
            // with no meta data is still recorded as acquired but sends no event.
            cachedAcquiredBabies.Add(babyId);
            newlyAcquiredBabiesOnMap.Add(babyId);
            _cachedNewBabiesDirty = true;

            var meta = Singleton<Babies>.Instance.BabyForBabyId(babyId);
            if (meta == null)
            {
                return true;
            }
            int worldId = meta.worldId;

            // Counts the world's records flagged acquired and broadcasts that count with the world
            // id turned into a string.
            var userBabies = UserBabiesForWorld(worldId).GetEnumerator();
            int babyCount = 0;
            while (userBabies.MoveNext())
            {
                UserBabyMessage userBaby = userBabies.Current;
                if (userBaby.acquired)
                {
                    ++babyCount;
                }
            }

            var collectBabiesEvent = new CollectBabiesEvent("" + worldId, babyCount);
            EventManager.BroadcastEvent(collectBabiesEvent);
            
            return true;
        }
    }
}
