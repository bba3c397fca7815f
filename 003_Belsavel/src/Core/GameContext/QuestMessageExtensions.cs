/*
 * Turns a QuestMessage's reward group into an ICurrencyReward, using the shared NullCurrencyReward
 * instance when the group is null.
 */
namespace Belsavel.Core.GameContext
{
	using Belsavel.Currency;

	public static class QuestMessageExtensions
	{
		public static ICurrencyReward GetCurrencyReward(this QuestMessage message) 
		{ 
			if (message.rewardCurrencyGroup == null)
			{
				return NullCurrencyReward.Instance; 
			}
			else 
			{
				return new GameCurrencyReward(message.rewardCurrencyGroup); 
			}
		}
	}
}
