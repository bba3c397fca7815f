/*
 * Reward that grants an amount of the CASH2 currency through CurrencyManager when applied. It
 * reports that same amount as its count and display text, and uses the Cash2 position category.
 */
using Belsavel.CellBoard;
using Belsavel.Core;

namespace Belsavel.Rewards
{
	public class Cash2Reward : IReward
	{
		private int _cash2;
		public Cash2Reward(int cash2)
		{
			_cash2 = cash2;
		}
		
		public void Apply()
		{
            Belsavel.Currency.CurrencyManager.Instance.AddCurrency(_cash2, Belsavel.Currency.CurrencyManager.CurrencyType.CASH2);
        }

        public string DisplaySpriteName()
        {
            return AppConstants.SharedConstants.Instance.QuestRewardIconCash2;
		}
		
		public string DisplaySpriteNameLarge {get; set;}


        public string DisplayInteractiveSpriteName()
        {
            return AppConstants.SharedConstants.Instance.InteractiveRewardIconCash2;
        }

		public string DisplayText()
		{
			// The empty string concatenation adds nothing, so 250 displays as "250", with no unit
			// or localization.
			return string.Format("{0}"
								 + "", _cash2);
		}
		
		public int Count()
		{
			return _cash2;
		}

		public string InteractiveSoundName { get; set; }
		
		public int RewardPositionCategory() 
		{ 
			return (int)CategoryType.Cash2;
		}
	}
}
