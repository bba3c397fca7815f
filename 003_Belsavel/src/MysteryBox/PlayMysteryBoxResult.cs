/*
 * The fixed outcome of one play attempt: the chosen payout, the rewards granted, the pool it came
 * from and a success flag. MakeInvalidResult fills a failed attempt with NullPayout and empty
 * lists, so callers can read every field without null checks.
 */
using System.Collections.Generic;
using Belsavel.Payouts;
using Belsavel.Rewards;

namespace Belsavel.MysteryBox
{
    public struct PlayMysteryBoxResult
    {
        public readonly bool success;
        public readonly IPayout selectedPayout;
        public readonly IList<IRewardDescriptor> grantedRewards;
        public readonly IList<IPayout> payoutPool;

        public PlayMysteryBoxResult(IPayout selectedPayout, IList<IRewardDescriptor> grantedRewards, IList<IPayout> payoutPool, bool success)
        {
            this.success = success;
            this.selectedPayout = selectedPayout;
            this.grantedRewards = grantedRewards;
            this.payoutPool = payoutPool;
        }

        public static PlayMysteryBoxResult MakeInvalidResult()
        {
            return new PlayMysteryBoxResult(NullPayout.Instance, new List<IRewardDescriptor>(),
                                            new List<IPayout>(), false);
        }
    }
}
