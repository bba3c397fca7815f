using Belsavel.CellBoard;
using Belsavel.Core;

namespace Belsavel.Rewards
{
	/// <summary>
	/// Count and text come straight from the star amount, and the pickup reuses the quest icon.
	/// </summary>
	public class StarsReward : IReward
	{
		private int _stars;

		public StarsReward(int stars)
		{
			_stars = stars;
		}
		
		public void Apply()
		{
			throw new System.NotImplementedException("StarsReward#Apply is not implemented");
		}

        public string DisplaySpriteName()
        {
            return AppConstants.SharedConstants.Instance.QuestRewardIconStars;
		}
		
		public string DisplaySpriteNameLarge {get; set;}


        public string DisplayInteractiveSpriteName()
        {
            return DisplaySpriteName();
        }

		public string DisplayText()
		{
			// Example: 4 stars display as "4", and the floating text shows "+4".
			return string.Format("{0}", _stars);
		}

		public int Count()
		{
			return _stars;
		}

		public string InteractiveSoundName { get; set; }
		
		public int RewardPositionCategory() 
		{ 
			// stars are not currently used in the quests system
			// so we don't really know what to choose as a category
			return (int)CategoryType.Cash2;
		}
	}
}
