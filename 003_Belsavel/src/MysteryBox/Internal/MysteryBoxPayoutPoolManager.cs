/*
 * Chooses the payout for one mystery box play. The constructor builds a free pool and a paid pool,
 * which share one hash provider, plus a scripted outcome table. On each selection it first asks
 * the table whether the upcoming play number has a fixed payout id. If it does, the chosen pool
 * returns that id; otherwise the pool picks a payout on its own. The pools and the table are built
 * only in the constructor, so new box data needs a new instance.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Payouts;

namespace Belsavel.MysteryBox.Internal
{
    public class MysteryBoxPayoutPoolManager
    {
        private readonly IPayoutPool _freePayoutPool;
        private readonly IPayoutPool _paidPayoutPool;

        private MysteryBoxScriptedOutcome _scriptedOutcome;
        public MysteryBoxPayoutPoolManager(IMysteryBoxData mysteryBoxData, IHashProvider randomHashProvider)
        {
            _freePayoutPool = new PayoutPool(mysteryBoxData.FreePayouts, randomHashProvider);
            _paidPayoutPool = new PayoutPool(mysteryBoxData.PaidPayouts, randomHashProvider);

            _scriptedOutcome = new MysteryBoxScriptedOutcome(mysteryBoxData.FreeScriptedOutcome,
                                                             mysteryBoxData.PaidScriptedOutcome,
                                                             mysteryBoxData.OverallScriptedOutcome);
        }

        public IPayout SelectMysteryBoxPayout(int freeTimesPlayed, int paidTimesPlayed, PayoutPoolType payoutPoolType)
        {
            IPayoutPool payoutPool = SelectPool(payoutPoolType);

            if(_scriptedOutcome.HasScriptedOutcome(freeTimesPlayed, paidTimesPlayed, payoutPoolType))
            {
                int scriptedPayoutId = _scriptedOutcome.GetScriptedOutcome(freeTimesPlayed, paidTimesPlayed, payoutPoolType);
                return payoutPool.SelectPayout(scriptedPayoutId);
            }

            return payoutPool.SelectPayout();
        }

        public IList<IPayout> GetPayoutsInPool(PayoutPoolType payoutPoolType)
        {
            IPayoutPool payoutPool = SelectPool(payoutPoolType);
            return payoutPool.GetPayoutList();
        }

        /// <summary>
        /// Any pool type other than Free falls back to the paid pool, so an unexpected value never
        /// throws here.
        /// </summary>
        private IPayoutPool SelectPool(PayoutPoolType payoutPoolType)
        {
            if (payoutPoolType == PayoutPoolType.Free)
            {
                return _freePayoutPool;
            }
            else
            {
                return _paidPayoutPool;
            }
        }
    }
}
