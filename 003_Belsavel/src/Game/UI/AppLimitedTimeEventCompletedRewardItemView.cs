/*
 * One reward cell. The item is loaded by id from the config, the quantity label is blanked for
 * Card bonus items and otherwise set from a localized string with the quantity, and the icon loads
 * asynchronously. Index is read by the controller's OnSetupElement to choose this cell's reward.
 */
using Belsavel.Core;
using Belsavel.Items;
using Belsavel.UI;
using Belsavel.Game.Items;

using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.UI
{
    public class AppLimitedTimeEventCompletedRewardItemView : MonoBehaviour, IConfigurable<AppLimitedTimeRewardItemViewConfig>, ICollectionViewElement
    {
        [SerializeField]
        private Image               _iconSprite;
        [SerializeField]
        private FontController      _itemQuantity;
        
        public void Configure(AppLimitedTimeRewardItemViewConfig config)
        {
            IAppItem item = ItemFactory.LoadById<IAppItem>(config.ItemId);
            // Compares the enum's name as a string, so renaming the Card member would silently
            // change which items hide their quantity.
            if (item.BonusType.ToString() == "Card")
            {
                _itemQuantity.text = string.Empty;
            }
            else
            {
                _itemQuantity.text = AppStrings.Instance.StringForKey("LimitedTimeReward:X", config.ItemQuantity);
            }
            _iconSprite.AsyncLoadSprite(config.GetIconName());
        }
        
        public int Index
        {
            get;
            set;
        }
        
    }
}
