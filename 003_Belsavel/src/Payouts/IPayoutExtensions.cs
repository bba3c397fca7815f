namespace Belsavel.Payouts
{
    public static class IPayoutExtensions
    {
        // Null and the shared NullPayout are not valid payouts.
        public static bool IsValid(this IPayout payout)
        {
            return payout != null && !(payout is NullPayout);
        }
    }
}
