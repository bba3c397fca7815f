/*
 * Reward that grants CASH currency through CurrencyManager on Apply and shows a localized label
 * carrying the amount.
 */
using Belsavel.CellBoard;
using Belsavel.Core;

namespace Belsavel.Rewards
{
	public class CashReward : IReward
	{
		private int _cash;
		public CashReward(int cash)
		{
			_cash = cash;
		}
		
		public void Apply()
		{
            Belsavel.Currency.CurrencyManager.Instance.AddCurrency(_cash, Belsavel.Currency.CurrencyManager.CurrencyType.CASH);
        }

        public string DisplaySpriteName()
        {
            return AppConstants.SharedConstants.Instance.QuestRewardIconCash;
		}
		
		public string DisplaySpriteNameLarge {get; set;}


        public string DisplayInteractiveSpriteName()
        {
            return AppConstants.SharedConstants.Instance.InteractiveRewardIconCash;
        }

		public string DisplayText()
		{
			// Only amounts above 1 use the plural key: 5 looks up REWARDS:CASH_REWARD_NAME_PLURAL
			// with 5 as its argument, while 1, 0 and negative amounts use the singular key.
			if (_cash > 1)
			{
                return AppStrings.Instance.StringForKey("REWARDS:CASH_REWARD_NAME_PLURAL", _cash);
			}
			return AppStrings.Instance.StringForKey("REWARDS:CASH_REWARD_NAME", _cash);
		}
		
		public int Count()
		{
			return _cash;
		}

		public string InteractiveSoundName { get; set; }
		
		public int RewardPositionCategory() 
		{ 
			return (int)CategoryType.Cash;
		}
	}
}
