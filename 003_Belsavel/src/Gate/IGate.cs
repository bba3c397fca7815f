/*
 * Read-only gate definition keyed by source id: required gems, friends, maturity time and currency
 * cost.
 */
using Belsavel.Currency;
using Belsavel.Social;

namespace Belsavel.Gate
{
    public interface IGate
    {
        int SourceId { get; }
        int RequiredGems { get; }
        int RequiredFriends { get; }
        int MaturityTime { get; }
        ICurrencyCost CurrencyCost { get; }
    }
}
