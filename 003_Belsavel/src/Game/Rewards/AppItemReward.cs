/*
 * An item reward that can be applied once and merged with another reward for the same item. Apply
 * and Count both load the item by id and scale the held quantity by the item's own Quantity. Apply
 * then credits puzzle boosters, gems or infinite energy by bonus type. Count reports the same
 * amount for display, with infinite energy multiplied by BonusAmount. Add builds a new reward
 * holding the summed quantities.
 */
using Belsavel.Core;
using Belsavel.Energy;
using Belsavel.Game.Items;
using Belsavel.Items;
using Belsavel.Puzzle;
using S8Protobuf;
using Belsavel.Currency;

namespace Belsavel.Game.Rewards
{
    public class AppItemReward :
        Belsavel.Rewards.ICombinableReward
    {
        private int _itemId;
        private int _itemQuantity;
        /// <summary>
        /// Apply clears this, so a later call does nothing; a false value from the start skips the
        /// grant entirely.
        /// </summary>
        private bool _applyItemReward;

        /// <summary>
        /// Shorthand for a quantity of one that will be applied.
        /// </summary>
        public AppItemReward(int itemId) : this(itemId, 1, true)
        {
        }
        
        public AppItemReward(int itemId, int quantity, bool applyItemReward = true)
        {
            _itemId = itemId;
            _itemQuantity = quantity;
            _applyItemReward = applyItemReward;
        }
        
        public void Apply()
        {
            if (!_applyItemReward) 
            {
                return;
            }
            
            IAppItem appItem = ItemFactory.LoadById<IAppItem>(_itemId);
            // Example: 2 rewards of an item whose Quantity is 3 give 6.
            int amount = _itemQuantity * appItem.Item.Quantity;
            
            switch (appItem.BonusType)
            {
                case BonusType.BonusTypePreGameBomb:
                case BonusType.BonusTypePreGameCrossBlast:
                case BonusType.BonusTypePreGameRainbow:
                case BonusType.BonusTypeTileRemover:
                case BonusType.BonusTypeCrossBlaster:
                case BonusType.BonusTypeTypeDestroyer:
                    // The bonus type's int value is passed as the puzzle item key.
                    PuzzleUserInfo.Instance.AddItem((int)appItem.BonusType, amount);
                    break;
                case BonusType.BonusTypeGems:
                    LegacyCurrencyManagerFactory.GetCurrencyManager().
                        AddCurrency(amount, CurrencyType.GEM);
                    break;
                case BonusType.BonusTypeInfiniteEnergy:
                    // The duration is amount times BonusAmount, matching Count and the time shown
                    // by DisplayText.
                    EnergyManager.Instance.StartInfiniteEnergy(amount * appItem.Item.BonusAmount, false);
                    break;
                // Other bonus types grant nothing, yet the reward is still marked applied below.
                default:
                    break;
            }
            _applyItemReward = false;
        }

        
        /// <summary>
        /// Returns null when the other reward is not an AppItemReward or holds a different item.
        /// Otherwise it returns a new reward with the quantities summed (2 plus 3 gives 5) that
        /// keeps this reward's apply flag, so merging an already applied reward yields one that
        /// will not apply.
        /// </summary>
        public Belsavel.Rewards.IReward Add(Belsavel.Rewards.IReward otherReward)
        {
            AppItemReward item = otherReward as AppItemReward;
            
            if (item == null)
            {
                return null;
            }
            
            if (item._itemId != _itemId)
            {
                return null;
            }
            
            return new AppItemReward(_itemId, _itemQuantity + item._itemQuantity, _applyItemReward);
        }   
        
        public string InteractiveSoundName
        {
            get;
            set;
        }

        public string DisplaySpriteName()
        {
            IAppItem appItem = ItemFactory.LoadById<IAppItem>(_itemId);
            // The bonus type's int value selects the icon from the item icon mapping.
            return Belsavel.Core.GameContextModel<AppConstantsMessage,AppConstants>.Instance.ItemIconMapping.GetValueOrDefault((int)appItem.BonusType);
        }
        
        public string DisplaySpriteNameLarge
        {
            get;
            set;
        }
        
        public string DisplayInteractiveSpriteName()
        {
            return string.Empty;
        }

        public string DisplayText()
        {
            // A count of 6 shows as x6; infinite energy instead shows its duration through
            // FormatShortTimeString.
            string displayText = string.Format("x{0}", Count());
            
            BonusType bonusType = BonusTypeOfItem();
            
            if(bonusType == BonusType.BonusTypeInfiniteEnergy)
            {
                int amount = Count();
                displayText = TimeUtils.FormatShortTimeString(amount);
            }
            
            return displayText;
        }
        
        public virtual string DisplayPrefabName()
        {
            return string.Empty;
        }

        public string DisplayValueKey()
        {
            return string.Empty;
        }

        public int ItemId
        {
            get { return _itemId; }
        }

        public int Count()
        {
            IAppItem appItem = ItemFactory.LoadById<IAppItem>(_itemId);
            int amount = _itemQuantity * appItem.Item.Quantity;
            
            switch (appItem.BonusType)
            {
                case BonusType.BonusTypePreGameBomb:
                case BonusType.BonusTypePreGameCrossBlast:
                case BonusType.BonusTypePreGameRainbow:
                case BonusType.BonusTypeTileRemover:
                case BonusType.BonusTypeCrossBlaster:
                case BonusType.BonusTypeTypeDestroyer:
                case BonusType.BonusTypeGems:
                    return amount;
                case BonusType.BonusTypeInfiniteEnergy:
                    return amount * appItem.Item.BonusAmount;
                // Bonus types that Apply does not handle count as 0.
                default:
                    return 0;
            }
        }
        
        public int RewardPositionCategory()
        {
            return 0;
        }

        public BonusType BonusTypeOfItem()
        {
            IAppItem appItem = ItemFactory.LoadById<IAppItem>(_itemId);
            return appItem.BonusType;
        }
    }
}
