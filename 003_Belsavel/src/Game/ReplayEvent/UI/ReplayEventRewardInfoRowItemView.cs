/*
 * One reward cell in a reward-info row. Configure turns a reward message into a sprite and a
 * label, or blanks the cell.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.Puzzle;

namespace Belsavel.Game.ReplayEvent.UI
{
    using Belsavel.Game.Rewards;

    public class ReplayEventRewardInfoRowItemView : MonoBehaviour, IConfigurable<PuzzleItemRewardMessage>
    {
        [SerializeField] Image _image;
        [SerializeField] FontController _label;

        public void Configure(PuzzleItemRewardMessage rewardMessage)
        {
            int itemQuantity = rewardMessage.itemQuantity;
            int itemId = rewardMessage.itemId;
            AppItemReward rewardItem = new AppItemReward(itemId);
            string spriteName = rewardItem.DisplaySpriteName();
            // The message quantity is multiplied by the item's own count. For example, 2 items
            // each worth 3 gives "x6".
            int count = itemQuantity * rewardItem.Count();

            // An empty sprite name, or a quantity of 0 or below, blanks both the image and the
            // label.
            if (!string.IsNullOrEmpty(spriteName)
             && itemQuantity > 0)
            {
                _image.AsyncLoadSprite(spriteName, null, true, true);

                // Item ids at or above 50000 show the total as a short time string instead of
                // "xN".
                if (itemId >= 50000)
                {
                    _label.text = TimeUtils.FormatShortTimeString(count);
                }
                else
                {
                    _label.text = string.Format("x{0}", count);
                }
            }
            else
            {
                _image.sprite = null;
                _label.text = string.Empty;
            }
        }
    };
}
