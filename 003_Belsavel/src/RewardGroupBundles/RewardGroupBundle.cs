/*
 * Wraps one RewardGroupBundleMessage as an IRewardGroupBundle, passing its fields straight through
 * and building the RewardGroup once in the constructor.
 */
using Belsavel.CurrencyShop;
using Belsavel.Rewards;

namespace Belsavel.RewardGroupBundles
{
    public class RewardGroupBundle : IRewardGroupBundle
    {
        private readonly RewardGroupBundleMessage _message;

        public RewardGroupBundle(RewardGroupBundleMessage message)
        {
            this._message = message;
            // The group is built eagerly, so a null message throws here rather than on first
            // property access.
            RewardGroup = new RewardGroup(message.rewardGroupMessage);
        }

        public string StoreProductId
        {
            get { return _message.storeProductId; }
        }

        public string Name
        {
            get { return _message.name; }
        }

        public int DiscountPercent
        {
            get { return _message.discountPercent; }
        }

        public StoreProductBannerType BannerType
        {
            // The raw message number is cast to the enum with no range check, so an unknown value
            // passes through as an undefined enum member.
            get { return (StoreProductBannerType)_message.bannerType; }
        }

        public int DisplayPriority
        {
            get { return _message.displayPriority; }
        }

        public RewardGroup RewardGroup { get; private set; }
    }
}
