/*
 * Static mystery box configuration: id, minimum level, time interval and free trial count,
 * periodic free play flag, play cost, separate free and paid payout lists, and three int-to-int
 * scripted outcome maps for free, paid and overall plays.
 */
using System.Collections;
using System.Collections.Generic;

using Belsavel.Currency;
using Belsavel.Payouts;

namespace Belsavel.MysteryBox
{
    public interface IMysteryBoxData
    {
        int MysteryBoxId { get; }

        int MinLevel { get; }

        long TimeInterval { get; }

        int NumFreeTrials { get; }

        bool SupportsPeriodicFreePlay { get; }

        ICurrencyCost PlayCost { get; }

        IList<IPayout> FreePayouts { get; }

        IList<IPayout> PaidPayouts { get; }

        Dictionary<int, int> FreeScriptedOutcome {get;}

        Dictionary<int, int> PaidScriptedOutcome {get;}

        Dictionary<int, int> OverallScriptedOutcome {get;}
    }
}
