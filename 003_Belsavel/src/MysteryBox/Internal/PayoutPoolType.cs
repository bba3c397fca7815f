/*
 * Selects the free or paid payout pool.
 */
using Belsavel.Core;

namespace Belsavel.MysteryBox.Internal
{
    public enum PayoutPoolType
    {
        Free,
        Paid
    }
}
