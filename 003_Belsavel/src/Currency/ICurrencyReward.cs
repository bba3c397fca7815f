using Belsavel.Core;

namespace Belsavel.Currency
{
    /// <summary>
    /// A interface that represents a group of currency amounts to be rewarded, this is away to group currencies
    /// using Protocol Buffer's RecordMessages.
    /// </summary>
    public interface ICurrencyReward
    {
        /// <summary>
        /// A reward made of currency amounts; AddReward combines two rewards.
        /// </summary>
        ICurrencyAmount[] CurrencyAmounts { get; }

        ICurrencyReward AddReward(ICurrencyReward reward);
    }
}
