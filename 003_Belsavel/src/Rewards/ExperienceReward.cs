/*
 * Reward that adds experience by incrementing UserInfo.Experience directly, not through
 * CurrencyManager.
 */
using Belsavel.Core;

namespace Belsavel.Rewards
{
	public class ExperienceReward : IReward
	{
		private int _exp;		
		public ExperienceReward(int exp)
		{
			_exp = exp;
		}
		
		public void Apply()
		{
			UserInfo.Instance.Experience += _exp;
		}

        public string DisplaySpriteName()
        {
            return AppConstants.SharedConstants.Instance.QuestRewardIconExp;
		}
		
		public string DisplaySpriteNameLarge {get; set;}


        public string DisplayInteractiveSpriteName()
        {
            return AppConstants.SharedConstants.Instance.InteractiveRewardIconExp;
        }

		public string DisplayText()
		{
            // Uses one localization key for every amount, unlike the cash and favor rewards, which
            // switch to a plural key above 1.
            return AppStrings.Instance.StringForKey("REWARDS:EXPERIENCE_REWARD_NAME", _exp);
		}
		
		public int Count()
		{
			return _exp;
		}

		public string InteractiveSoundName { get; set; }
		
		public int RewardPositionCategory() 
		{ 
			return (int)CategoryType.Exp;
		}
	}
}
