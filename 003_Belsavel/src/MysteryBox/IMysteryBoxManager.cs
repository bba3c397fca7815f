/*
 * Player-facing mystery box operations: box type, level gate, free play timing and availability,
 * play cost, the current payout pool, and a play call returning a PlayMysteryBoxResult. Change
 * event modifiers can be registered, a played event is exposed, and it provides hashes as an
 * IHashProvider.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Belsavel.Core;
using Belsavel.Currency;
using Belsavel.Payouts;

namespace Belsavel.MysteryBox
{
	public interface IMysteryBoxManager : IHashProvider
    {
        event Action OnMysteryBoxPlayed;

        MysteryBoxType MysteryBoxType { get; }

        int MinLevel { get; }

        bool SupportsPeriodicFreePlay { get; }

        long TimeToNextFreePlay { get; }

        ICurrencyCost PlayCost { get; }

        bool IsFreePlayAvailable { get; }

        bool IsMysteryBoxAvailable { get; }

        IList<IPayout> PayoutsInCurrentPool { get; }

        /// <summary>
        /// additionalLogData may be omitted, in which case null is passed.
        /// </summary>
        PlayMysteryBoxResult PlayMysteryBox(Dictionary<string, string> additionalLogData = null);

        void AddChangeEventModifier(IMysteryBoxChangeEventModifier changeEventModifier);
    }
}
