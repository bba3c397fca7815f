using System.Collections.Generic;

using Belsavel.Rewards;

namespace Belsavel.Loot
{
	public class LootDropHandlerFactory : ILootDropHandlerFactory
	{
		private InteractiveRewardLootDropHandler _interactiveRewardLootDropHandler;

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="LootDropHandlerFactory"/> class.
		/// </summary>
		public LootDropHandlerFactory()
		{
		}

		#endregion

		#region ILootDropHandlerFactory implementation

		/// <summary>
		/// Applies the reward.
		/// </summary>
		/// <param name="dropRewards">Drop rewards.</param>
		/// <param name="lootDropChangeEvent">Loot drop change event.</param>
		/// <param name="itemLootId">Item loot identifier.</param>
		public void ApplyReward(List<IRewardDescriptor> dropRewards, ILootDropChangeEvent lootDropChangeEvent, int itemLootId)
		{
			// The handler is created on first use and reused for every later call; itemLootId is
			// not used.
			if (_interactiveRewardLootDropHandler == null)
			{
				_interactiveRewardLootDropHandler = new InteractiveRewardLootDropHandler();
			}

			// A null lootDropChangeEvent throws here, before any reward is shown.
			_interactiveRewardLootDropHandler.ApplyReward(dropRewards, lootDropChangeEvent.DropPosition());
		}

		#endregion
	}
}
