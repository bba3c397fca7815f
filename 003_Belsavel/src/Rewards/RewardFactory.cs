/*
 * Turns a reward descriptor into a list of concrete rewards, one for each positive field. Board
 * items that carry a reward definition are converted into currency or experience rewards. Callers
 * such as InteractiveRewardManager obtain an IRewardFactory through RewardFactoryManager and spawn
 * one object per returned reward.
 */
using Belsavel.Core;
using Belsavel.Crafting;
using Belsavel.Items;
using System.Collections.Generic;


using Belsavel.CellBoard;
using Belsavel.CellBoard.Orders.InGame;
using Belsavel.CellBoard.Random;
using Belsavel.Orders;

namespace Belsavel.Rewards
{
    public class RewardFactory : IRewardFactory
    {
        public RewardFactory()
        {
        }

        /// <summary>
        /// Fields are checked in a fixed order (cash, cash2, experience, favor, food, stars,
        /// energy, unlock item, item, unlock craft, unlock expansion), which sets the list order.
        /// Zero or negative values are skipped, so an all-zero descriptor yields an empty list,
        /// never null.
        /// </summary>
        public List<IReward> MakeRewardsWithDescriptor(IRewardDescriptor descriptor)
        {
            List<IReward> rewards = new List<IReward>();

            if (descriptor.Cash > 0)
            {
                rewards.Add(new CashReward(descriptor.Cash));
            }

            if (descriptor.Cash2 > 0)
            {
                rewards.Add(new Cash2Reward(descriptor.Cash2));
            }

            if (descriptor.Experience > 0)
            {
                rewards.Add(new ExperienceReward(descriptor.Experience));
            }
            
            if (descriptor.FavorPoints > 0)
            {
                rewards.Add(new FavorReward(descriptor.FavorPoints));
            }
            
            if (descriptor.Food > 0)
            {
                rewards.Add(new FoodReward(descriptor.Food));
            }
            
            if (descriptor.Stars > 0)
            {
                rewards.Add(new StarsReward(descriptor.Stars));
            }
            
            if (descriptor.Energy > 0)
            {
                rewards.Add(new EnergyReward(descriptor.Energy));
            }
			
            if (descriptor.UnlockItemId > 0)
            {
                rewards.Add(new UnlockItemReward(descriptor.UnlockItemId));
            }

            // Item rewards go through RewardForItem, so an item id may come back as a currency
            // reward; ItemQuantity is not checked for being positive.
            if (descriptor.ItemId > 0)
            {
                IReward itemReward = RewardForItem(descriptor.ItemId, descriptor.ItemQuantity, descriptor.ApplyItemReward, descriptor.CheckStorageCapacity);
                if (itemReward != null)
                {
                    rewards.Add(itemReward);
                }
            }
			
            if (descriptor.UnlockCraftId > 0)
            {
                rewards.Add(new UnlockCraftReward(descriptor.UnlockCraftId));
            }

            if (descriptor.UnlockExpansionId > 0)
            {
                rewards.Add(new UnlockExpansionReward(descriptor.UnlockExpansionId));
            }
            
            return rewards;
        }

        public IReward RewardForItem(int itemId, int itemQuantity, bool applyItemReward, bool checkStorageCapacity) 
        {
            // An id that CellBoardItemList does not know still produces a plain ItemReward.
            ICellBoardItemMessage cellBoardItemMessage = CellBoardItemList.Instance.LoadById(itemId);

            if (cellBoardItemMessage == null)
            {
                return new ItemReward(itemId, itemQuantity, applyItemReward, checkStorageCapacity);
            }
            else
            {
                RewardItemMessage rewardItem = cellBoardItemMessage.CellBoardItem.rewardItem;
                if (rewardItem != null)
                {
                    // Quantity scales the per-item value: 3 items with rewardValue 20 and a cash
                    // loot type produce CashReward(60).
                    int rewardValue = itemQuantity*rewardItem.rewardValue;
                    switch (rewardItem.rewardType)
                    {
                        // Converted rewards ignore applyItemReward and checkStorageCapacity, since
                        // they no longer go through board storage.
                        case RewardItemMessage.ItemRewardType.ITEM_REWARD_TYPE_LOOT_CASH:
                            return new CashReward(rewardValue);
                        case RewardItemMessage.ItemRewardType.ITEM_REWARD_TYPE_LOOT_FAVOR:
                            return new FavorReward (rewardValue);
                        case RewardItemMessage.ItemRewardType.ITEM_REWARD_TYPE_LOOT_ENERGY:
                            return new EnergyReward(rewardValue);
                        case RewardItemMessage.ItemRewardType.ITEM_REWARD_TYPE_LOOT_FOOD:
                            return new FoodReward(rewardValue);
                        case RewardItemMessage.ItemRewardType.ITEM_REWARD_TYPE_LOOT_EXP:
                            return new ExperienceReward(rewardValue);
                        // Any reward type not listed breaks out of the switch and falls through to
                        // the plain ItemReward at the end.
                        default:
                            break;
                    }
                }
                else
                {
                    return new ItemReward(itemId, itemQuantity, applyItemReward, checkStorageCapacity);
                }
            }
            return new ItemReward(itemId, itemQuantity, applyItemReward, checkStorageCapacity);
        }
    }
}
