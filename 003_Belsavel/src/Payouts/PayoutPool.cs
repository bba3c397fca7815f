/*
 * Weighted payout pool. The payouts are held as a list, and SelectPayout seeds a
 * ModSeedRandomProvider with the hash provider's RandomSeed before WeightedSelection picks one.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.S8Linq;

namespace Belsavel.Payouts
{
    public class PayoutPool : IPayoutPool
    {
        List<IPayout> _payouts;
        IHashProvider _hashProvider;
        readonly IRandomProvider _randomProvider;

        public PayoutPool(IEnumerable<IPayout> payouts)
        {
            _payouts = payouts.ToList();
            _randomProvider = new ModSeedRandomProvider();
        }

        public PayoutPool(IEnumerable<IPayout> payouts, IHashProvider hashProvider): this(payouts)
        {
            SetHashProvider(hashProvider);
        }

        public void SetHashProvider(IHashProvider randomHashProvider)
        {
            _hashProvider = randomHashProvider;
        }

        public IList<IPayout> GetPayoutList()
        {
            return _payouts;
        }

        public IPayout SelectPayout()
        {
            // Without a hash provider there is no seed, so selection yields NullPayout.Instance.
            if (_hashProvider == null)
            {
                return NullPayout.Instance;
            }

            int hash = _hashProvider.RandomSeed;
            // Seeding happens on each call, so the seed the hash provider gives at that moment
            // drives this selection.
            _randomProvider.SetSeed(hash);
            IPayout payout = WeightedSelection.SelectRandomElement(_payouts, _randomProvider);
            // A null pick is replaced by NullPayout.Instance, so this method never returns null.
            return payout ?? NullPayout.Instance;
        }
    }
}
