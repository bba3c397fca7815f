using Belsavel.Rewards;

namespace Belsavel.Payouts
{
    /// <summary>
    /// A keeper for generating an image and displayText for a given reward group.
    /// </summary>
    public static partial class PayoutMediaHelper
    {
    }
}
