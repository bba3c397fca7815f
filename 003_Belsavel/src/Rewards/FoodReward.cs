/*
 * Reward that adds FOOD currency through CurrencyManager and shows only the number, so 40 displays
 * as "40".
 */
using Belsavel.CellBoard;
using Belsavel.Core;

namespace Belsavel.Rewards
{
	public class FoodReward : IReward
	{
		private int _food;

		public FoodReward(int food)
		{
			_food = food;
		}

		public void Apply()
		{
            Belsavel.Currency.CurrencyManager.Instance.AddCurrency(_food, Belsavel.Currency.CurrencyManager.CurrencyType.FOOD);
        }
		

        public string DisplaySpriteName()
        {
            return AppConstants.SharedConstants.Instance.QuestRewardIconFood;
		}
		
		public string DisplaySpriteNameLarge {get; set;}


        /// <summary>
        /// Reuses the quest icon as the interactive sprite, so both views show the same image.
        /// </summary>
        public string DisplayInteractiveSpriteName()
        {
            return DisplaySpriteName();
        }

		public string DisplayText()
		{
			return string.Format("{0}", _food);
		}

		public int Count()
		{
			return _food;
		}

		public string InteractiveSoundName { get; set; }
		
		public int RewardPositionCategory() 
		{ 
			return (int)CategoryType.Food;
		}
	}
}
