/*
 * Reward that grants FAVORPOINTS currency through CurrencyManager. It shows a localized label and
 * reports the raw amount as its count.
 */
using Belsavel.CellBoard;
using Belsavel.Core;

namespace Belsavel.Rewards
{
	public class FavorReward : IReward
	{
		private int _favor;

		public FavorReward(int favor)
		{
			_favor = favor;
		}

		public void Apply()
		{
            Belsavel.Currency.CurrencyManager.Instance.AddCurrency(_favor, Belsavel.Currency.CurrencyManager.CurrencyType.FAVORPOINTS);
        }

        public string DisplaySpriteName()
        {
            return AppConstants.SharedConstants.Instance.QuestRewardIconFavor;
		}
		
		public string DisplaySpriteNameLarge {get; set;}


        public string DisplayInteractiveSpriteName()
        {
            return AppConstants.SharedConstants.Instance.InteractiveRewardIconFavor;
        }

		public string DisplayText()
		{
			// Amounts above 1 select the plural key: 3 formats REWARDS:FAVOR_REWARD_NAME_PLURAL
			// with 3, while 1 uses the singular key.
			if (_favor > 1)
			{
                return AppStrings.Instance.StringForKey("REWARDS:FAVOR_REWARD_NAME_PLURAL", _favor);
			}
			return AppStrings.Instance.StringForKey("REWARDS:FAVOR_REWARD_NAME", _favor);
		}

		public int Count()
		{
			return _favor;
		}

		public string InteractiveSoundName { get; set; }
		
		public int RewardPositionCategory() 
		{ 
			return (int)CategoryType.Favor;
		}
	}
}
