/*
 * Stands in for a missing mystery box manager. Every member logs the call with S8Debug.LogMethod
 * and returns an inert value, such as level 0, no free play, an unavailable box, an empty payout
 * list, NullCurrencyCost or an invalid play result. MysteryBoxManagerFactory returns its single
 * instance for unregistered types, so callers can use a lookup result without null checks.
 */
using Belsavel.Core;
using System;
using System.Collections.Generic;
using Belsavel.Currency;
using Belsavel.Payouts;

namespace Belsavel.MysteryBox
{
    public class NullMysteryBoxManager : IHashProvider, IMysteryBoxManager
    {
        /// <summary>
        /// Created on first access to Instance and reused afterwards.
        /// </summary>
        private static NullMysteryBoxManager _instance;
        public static NullMysteryBoxManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new NullMysteryBoxManager();
                }
                return _instance;
            }
        }

        public MysteryBoxType MysteryBoxType
        {
            get
            {
                S8Debug.LogMethod();
                // This is the default MysteryBoxType with id 0, the same value as
                // MysteryBoxType.Invalid.
                return new MysteryBoxType();
            }
        }

        public int MinLevel
        {
            get
            {
                S8Debug.LogMethod();
                return 0;
            }
        }

        public bool SupportsPeriodicFreePlay
        {
            get
            {
                S8Debug.LogMethod();
                return false;
            }
        }

        public ICurrencyCost PlayCost
        {
            get
            {
                S8Debug.LogMethod();
                return NullCurrencyCost.Instance;
            }
        }

        public bool IsFreePlayAvailable
        {
            get
            {
                S8Debug.LogMethod();
                return false;
            }
        }

        public bool IsMysteryBoxAvailable
        {
            get
            {
                S8Debug.LogMethod();
                return false;
            }
        }

        public IList<IPayout> PayoutsInCurrentPool
        {
            get
            {
                S8Debug.LogMethod();
                // A new empty list on each read, so a caller that changes it does not affect later
                // reads.
                return new List<IPayout>();
            }
        }

        public long TimeToNextFreePlay
        {
            get
            {
                S8Debug.LogMethod();
                return 0;
            }
        }

        /// <summary>
        /// Handlers are neither stored nor ever invoked; subscribing and unsubscribing only log.
        /// </summary>
        public event Action OnMysteryBoxPlayed
        {
            add { S8Debug.LogMethod(); }
            remove { S8Debug.LogMethod(); }
        }

        public PlayMysteryBoxResult PlayMysteryBox(Dictionary<string, string> additionalLogData = null)
        {
            S8Debug.LogMethod();
            // Returns success false with NullPayout and empty lists, the same result
            // MysteryBoxManager gives when a play is not allowed.
            return PlayMysteryBoxResult.MakeInvalidResult();
        }

        public void AddChangeEventModifier(IMysteryBoxChangeEventModifier changeEventModifier)
        {
            S8Debug.LogMethod();
        }

        public string BaseHash
        {
            get
            {
                S8Debug.LogMethod();
                return string.Empty;
            }
        }
        public int RandomSeed
        {
            get
            {
                S8Debug.LogMethod();
                return 0;
            }
        }

    }
}
