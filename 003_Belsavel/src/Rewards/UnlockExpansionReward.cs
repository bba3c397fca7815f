/*
 * Reward that unlocks an expansion by its key when SharedExpansionList knows the id, and does
 * nothing otherwise.
 */
using Belsavel.CellBoard;
using Belsavel.Core;
using Belsavel.Events;

namespace Belsavel.Rewards
{
	public class UnlockExpansionReward : IReward
	{
		private int _expansionId;


		public UnlockExpansionReward(int expansionId)
		{
			_expansionId = expansionId;
		}

		public void Apply()
		{
			IExpansionMessage expansionMessage = SharedExpansionList.Instance.GetExpansionById(_expansionId);
			
			if (expansionMessage != null)
			{
				UserInfo.Instance.UnlockItem(expansionMessage.BaseExpansion.GetExpansionKey());
			}
		}

        public string DisplaySpriteName()
        {
            return AppConstants.SharedConstants.Instance.QuestRewardIconExpansion;
		}
		
		public string DisplaySpriteNameLarge {get; set;}


        public string DisplayInteractiveSpriteName()
        {
            return DisplaySpriteName();
        }

		public string DisplayText()
		{
			// The text is the raw expansion id, so 12 shows "12", not a name.
			return string.Format("{0}", _expansionId);
		}

		public int Count()
		{
			// Count is fixed at 1, whatever the id.
			return 1;
		}

		public string InteractiveSoundName { get; set; }
		
		public int RewardPositionCategory() 
		{ 
			return (int)CategoryType.Expansion;
		}
	}
}
