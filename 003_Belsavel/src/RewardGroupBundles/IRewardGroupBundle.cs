/*
 * Read-only contract exposing a store product id, a name, an integer discount percent, a banner
 * type, a display priority and a reward group; every member is get-only, so implementers decide
 * how the values are set.
 */
using Belsavel.CurrencyShop;
using Belsavel.DataMessages;
using Belsavel.Rewards;

namespace Belsavel.RewardGroupBundles
{

    public interface IRewardGroupBundle
    {
        string StoreProductId {
            get;
        }

        string Name {
            get;
        }

        int DiscountPercent {
            get;
        }

        StoreProductBannerType BannerType {
            get;
        }
        
        int DisplayPriority {
            get;
        }

        RewardGroup RewardGroup {
            get;
        }
    }

}
