/*
 * Reward that unlocks a craft for the player by its craft key and lets other code react to it or
 * change its sprite through two static hooks. Apply unlocks the craft when CraftList knows the id,
 * then always calls UnlockCraftRewardHook. The sprite is the thumbnail of the item the craft
 * produces, passed through displaySpriteNameHook before it is returned.
 */
using System;
using Belsavel.CellBoard;
using Belsavel.CellBoard.BoardBlocks;
using Belsavel.Core;
using Belsavel.Events;
using Belsavel.Crafting;
using Belsavel.Items;

namespace Belsavel.Rewards
{
	public class UnlockCraftReward : IReward
	{
        /// <summary>
        /// Static and shared by every instance. It starts as a no-op so Apply can call it without a
        /// null check; assigning null would make Apply throw.
        /// </summary>
        public static Action<UnlockCraftReward> UnlockCraftRewardHook = _ => {};
		int _craftId;


		public UnlockCraftReward(int craftId)
		{
			_craftId = craftId;
		}
		
		public int CraftId
		{
			get
			{
				return _craftId;
			}
		}
		
		public void Apply()
		{
			ICraftMessage craftMessage = CraftList.Instance.LoadById(_craftId);
			
			if (craftMessage != null)
			{
				UserInfo.Instance.UnlockItem(craftMessage.BaseCraft.GetCraftKey());
			}

            // Runs even when the craft id is unknown and nothing was unlocked.
            UnlockCraftRewardHook(this);
		}

        /// <summary>
        /// Static. The found thumbnail, or an empty string when the craft, its product or the
        /// product's board item is missing, goes to GetValue, whose result is what
        /// DisplaySpriteName returns.
        /// </summary>
        public static IHook<UnlockCraftReward, string> displaySpriteNameHook = new NullHook<UnlockCraftReward, string>();
        public string DisplaySpriteName()
        {
            // Get the thumbnail for the item made by this craft.
            string thumbnail = string.Empty;

            ICraftMessage craftMessage = CraftList.Instance.LoadById(_craftId);
            if (craftMessage != null)
            {
                var productMessage = craftMessage.BaseCraft.product;
                if (productMessage != null)
                {
                    int itemCraftedId = productMessage.itemId;
                    ICellBoardItemMessage item = CellBoardItemList.Instance.LoadById(itemCraftedId);
                    if (item != null)
                    {
                        thumbnail = item.CellBoardItem.thumbnail;
                    }
                }
            }
            return displaySpriteNameHook.GetValue(this, thumbnail);
        }
		
		public string DisplaySpriteNameLarge {get; set;}


        public string DisplayInteractiveSpriteName()
        {
            return DisplaySpriteName();
        }

		public string DisplayText()
		{
            ICraftMessage craftMessage = CraftList.Instance.LoadById(_craftId);
            if (craftMessage != null)
            {
                // Shows the craft's name, or an empty string when CraftList does not know the id.
                return string.Format("{0}", craftMessage.BaseCraft.name);
            }

            return string.Empty;
		}

		public int Count()
		{
			// Always one unlock per reward.
			return 1;
		}

		public string InteractiveSoundName { get; set; }
		
		public int RewardPositionCategory() 
		{ 
			return (int)CategoryType.Expansion;
		}
	}
}
