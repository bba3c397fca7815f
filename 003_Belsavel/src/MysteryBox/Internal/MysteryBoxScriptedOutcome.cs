/*
 * Maps the next play number to a fixed payout id. When the overall table has any entry, that table
 * alone is used and plays are counted across free and paid together. Otherwise the free or paid
 * table is used, together with that pool's own count. Callers check HasScriptedOutcome before
 * GetScriptedOutcome, because the dictionary indexer throws KeyNotFoundException for a missing
 * key.
 */
using System;
using System.Collections.Generic;

namespace Belsavel.MysteryBox.Internal
{
    public struct MysteryBoxScriptedOutcome
    {
        private Dictionary<int, int> _freeScriptedOutcome;
        private Dictionary<int, int> _paidScriptedOutcome;
        private Dictionary<int, int> _overallScriptedOutcome;

        public MysteryBoxScriptedOutcome(Dictionary<int, int> freeScriptedOutcome, Dictionary<int, int> paidScriptedOutcome,
                                         Dictionary<int, int> overallScriptedOutcome)
        {
            _freeScriptedOutcome = freeScriptedOutcome;
            _paidScriptedOutcome = paidScriptedOutcome;
            _overallScriptedOutcome = overallScriptedOutcome; 
        }

        public bool HasScriptedOutcome(int freeTimesPlayed, int paidTimesPlayed, PayoutPoolType payoutPoolType)
        {
            // The counts passed in are of finished plays, so one is added to key on the play about
            // to happen: with 2 free plays done, the free table is looked up at key 3.
            int timesPlayed = GetTimesPlayed(freeTimesPlayed, paidTimesPlayed, payoutPoolType) + 1;
            var scriptedOutcomeMap = GetScriptedOutcomeMap(payoutPoolType);

            return scriptedOutcomeMap.ContainsKey(timesPlayed);
        }

        public int GetScriptedOutcome(int freeTimesPlayed, int paidTimesPlayed, PayoutPoolType payoutPoolType)
        {
            int timesPlayed = GetTimesPlayed(freeTimesPlayed, paidTimesPlayed, payoutPoolType) + 1;
            var scriptedOutcomeMap = GetScriptedOutcomeMap(payoutPoolType);

            return scriptedOutcomeMap[timesPlayed];
        }

        private int GetTimesPlayed(int freeTimesPlayed, int paidTimesPlayed, PayoutPoolType payoutPoolType)
        {
            // A non-empty overall table switches counting to the sum of both kinds, so 2 free
            // plays plus 1 paid play gives 3 and the lookup key 4, whatever the pool type.
            if (_overallScriptedOutcome.Count > 0)
            {
                return freeTimesPlayed + paidTimesPlayed;
            }
            switch (payoutPoolType)
            {
                case PayoutPoolType.Free:
                    return freeTimesPlayed;
                case PayoutPoolType.Paid:
                    return paidTimesPlayed;
                default:
                    throw new Exception("Unsupported payout pool type");
            }
        }

        private Dictionary<int, int> GetScriptedOutcomeMap(PayoutPoolType payoutPoolType)
        {
            //either overall scripted outcome or free/paid

            if (_overallScriptedOutcome.Count > 0)
            {
                return _overallScriptedOutcome;
            }
            switch (payoutPoolType)
            {
                case PayoutPoolType.Free:
                    return _freeScriptedOutcome;
                case PayoutPoolType.Paid:
                    return _paidScriptedOutcome;
                default:
                    throw new Exception("Unsupported payout pool type");
            }
        }
    }
}
