/*
 * Builds the promotion menu model from its protobuf message. It copies the animation timing and
 * frame list, then turns each item message into a PromotionAdMenuItem in the same order. A null
 * frame array or item array becomes an empty array, so after LoadFromMessage the caller can
 * iterate without null checks.
 */
namespace Belsavel.Ads
{
    public class PromotionAdMenu
    {
        public int AnimationRepeatDelay { get; private set; }
        public float NextFrameInterval { get; private set; }
        public string[] AnimationFrames { get; private set; }
        public PromotionAdMenuItem[] MenuItems { get; private set; }

        /// <summary>
        /// Leaves every property null or zero until LoadFromMessage is called.
        /// </summary>
        public PromotionAdMenu() {}
        public PromotionAdMenu(PromotionAdMenuMessage message)
        {
            LoadFromMessage(message);
        }

        public void LoadFromMessage(PromotionAdMenuMessage message)
        {
            AnimationRepeatDelay = message.animationRepeatDelay;
            NextFrameInterval = message.nextFrameInterval;
            AnimationFrames = message.animationFrames ?? new string[0];

            LoadMenuItems(message);
        }

        private void LoadMenuItems(PromotionAdMenuMessage message)
        {
            if(message.ads == null)
            {
                MenuItems = new PromotionAdMenuItem[0];
                return;
            }

            // The array is filled index for index, which keeps the item order of the message.
            MenuItems = new PromotionAdMenuItem[message.ads.Length];
            for(var index = 0; index < message.ads.Length; index++)
            {
                MenuItems[index] = new PromotionAdMenuItem(message.ads[index]);
            }
        }
    }
}
