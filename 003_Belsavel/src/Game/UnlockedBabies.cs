/*
 * Keeps the unlocked-babies game-context data keyed by babyId, with lookup, add and remove; each
 * member does nothing or returns null until HasData reports that data is present.
 */
using UnityEngine;
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Game
{
    public class UnlockedBabies : GameContextModel<UnlockedBabiesMessage, UnlockedBabies>
    {   
        public UserBabyMessage UserBabyForBabyId(int babyId) {
            if(!HasData()) {
                return null;
            }
            return Data.data.GetValueOrDefault(babyId);
        }
        
        /// <summary>
        /// Ignored before data has loaded.
        /// </summary>
        public void RemoveUnlockedBaby(int babyId) {
            if(!HasData()) {
                return;
            }
            Data.data.Remove(babyId);
        }

        //used to add a newbaby after a new baby has been presented
        public void AddBaby(UserBabyMessage baby) {
            if(!HasData()) {
                return;
            }
            // Stored under baby.babyId; no check for an existing entry is made here.
            Data.data.Add(baby.babyId, baby);
        }
        
        /// <summary>
        /// Returns null rather than an empty sequence before data arrives, so callers must check
        /// before iterating.
        /// </summary>
        public IEnumerable<UserBabyMessage> AllBabies {
            get {
                if(!HasData()) {
                    return null;
                }
                return Data.data.Values;
            }
        }

    }
}
