/*
 * Wraps the owned-babies game-context data as a lookup by babyId; each member does nothing or
 * returns null until HasData reports that data is present.
 */
using UnityEngine;
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Game
{
    public class OwnedBabies : GameContextModel<OwnedBabiesMessage, OwnedBabies>
    {   
        public UserBabyMessage UserBabyForBabyId(int babyId) {
            if(!HasData()) {
                return null;
            }
            return Data.data.GetValueOrDefault(babyId);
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
