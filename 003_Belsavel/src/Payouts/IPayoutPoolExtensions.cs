using Belsavel.S8Linq;

namespace Belsavel.Payouts
{
    public static class IPayoutPoolExtensions
    {
        /// <summary>
        /// Look up a payout by its id
        /// </summary>
        public static IPayout SelectPayout(this IPayoutPool payoutPool, int payoutId)
        {
            // If ids repeat, the first match wins. With no match the result is
            // NullPayout.Instance, never null.
            IPayout payout = payoutPool.GetPayoutList().FirstOrDefault(p => p.PayoutId == payoutId);
            return payout ?? NullPayout.Instance;
        }
    }
}
