/*
 * Reward that adds its amount to the player's energy through EnergyManager and shows the bare
 * number as text, so 10 displays as "10".
 */
using Belsavel.CellBoard;
using Belsavel.Core;
using Belsavel.Energy;

namespace Belsavel.Rewards
{
	public class EnergyReward : IReward
	{
		private int _energy;

		public EnergyReward(int energy)
		{
			_energy = energy;
		}

		public void Apply()
		{
            EnergyManager.Instance.AddToEnergy(_energy, true);
		}

        public string DisplaySpriteName()
        {
            return AppConstants.SharedConstants.Instance.QuestRewardIconEnergy;
		}
		
		public string DisplaySpriteNameLarge {get; set;}


        /// <summary>
        /// Has no separate interactive icon; the quest reward icon is reused.
        /// </summary>
        public string DisplayInteractiveSpriteName()
        {
            return DisplaySpriteName();
        }

		public string DisplayText()
		{
			return string.Format("{0}", _energy);
		}

		public int Count()
		{
			return _energy;
		}

		public string InteractiveSoundName { get; set; }
		
		public int RewardPositionCategory() 
		{ 
			return (int)CategoryType.Energy;
		}
	}
}
