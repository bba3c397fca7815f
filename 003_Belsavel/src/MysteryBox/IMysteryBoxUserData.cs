/*
 * Per-user mystery box counters: last free play time and counts of free and paid plays, all
 * settable.
 */
using Belsavel.Core;
using Belsavel.MysteryBox.Internal;
using Belsavel.Payouts;

namespace Belsavel.MysteryBox
{
    public interface IMysteryBoxUserData
    {
        long LastFreePlay { get; set; }

        int NumFreeTimesPlayed { get; set; }

        int NumPaidTimesPlayed { get; set; }
    }
}
