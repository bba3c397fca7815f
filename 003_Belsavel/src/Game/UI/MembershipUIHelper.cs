/*
 * Static helpers that turn a membership package into display values. They read the first initial
 * or recurring reward, its item, counts, images, localized texts and price text. A shared empty
 * quantity message stands in when a reward list is empty. TryGetPurchasableMembership checks store
 * products against the membership manager and picks the first membership that can be bought at a
 * given time.
 */
using UnityEngine;
using System;
using Belsavel.Game.Items;

namespace Belsavel.Game.UI
{
    public static class MembershipUIHelper
    {
        public const long kMembershipActiveCheckDisplayBuffer = 5;
        /// <summary>
        /// Returned by InitialReward and RecurringReward when a package has no rewards of that
        /// kind, so callers never index an empty list.
        /// </summary>
        private static Belsavel.Items.ItemQuantityMessage _nullItemQuantity = new Belsavel.Items.ItemQuantityMessage();
        /// <summary>
        /// Out value for TryGetPurchasableMembership when no membership is found, so callers get a
        /// package object rather than null.
        /// </summary>
        private static Belsavel.Membership.IMembershipPackage _nullMembershipPackage = new Belsavel.Membership.NullMembershipPackage();

        public static Belsavel.Items.ItemQuantityMessage InitialReward(Belsavel.Membership.IMembershipPackage membership)
        {
            // Only the first entry is used. Any further initial rewards are ignored by every
            // helper here.
            return (!membership.InitialRewards.values.IsEmpty())? membership.InitialRewards.values[0] : _nullItemQuantity;
        }

        public static Belsavel.Items.ItemQuantityMessage RecurringReward(Belsavel.Membership.IMembershipPackage membership)
        {
            return (!membership.RecurringRewards.values.IsEmpty())? membership.RecurringRewards.values[0] : _nullItemQuantity;
        }
        
        public static Belsavel.Game.Items.IAppItem InitialRewardItem(Belsavel.Membership.IMembershipPackage membership)
        {
            Belsavel.Items.ItemQuantityMessage quantityMessage = Belsavel.Game.UI.MembershipUIHelper.InitialReward(membership);
            // The item is loaded from the reward's itemId. When the reward list was empty, this is
            // the itemId of the shared empty message.
            return Belsavel.Items.ItemFactory.LoadById<Belsavel.Game.Items.IAppItem>(quantityMessage.itemId);
        }

        public static Belsavel.Game.Items.IAppItem RecurringRewardItem(Belsavel.Membership.IMembershipPackage membership)
        {
            Belsavel.Items.ItemQuantityMessage quantityMessage = Belsavel.Game.UI.MembershipUIHelper.RecurringReward(membership);
            return Belsavel.Items.ItemFactory.LoadById<Belsavel.Game.Items.IAppItem>(quantityMessage.itemId);
        }

        public static string RewardItemName(Belsavel.Membership.IMembershipPackage membership)
        {
            Belsavel.Game.Items.IAppItem rewardItem = Belsavel.Game.UI.MembershipUIHelper.InitialRewardItem(membership);
            // An item that fails IsValid gives an empty name rather than an error. The name always
            // comes from the initial reward, even when it is shown next to the recurring count.
            return (rewardItem.IsValid())? rewardItem.Item.Name : String.Empty;
        }

        public static string RewardItemImageName(Belsavel.Membership.IMembershipPackage membership)
        {
            Belsavel.Game.Items.IAppItem rewardItem = Belsavel.Game.UI.MembershipUIHelper.InitialRewardItem(membership);
            return (rewardItem.IsValid())? rewardItem.Item.Icon : String.Empty;
        }

        public static int RecurringRewardCount(Belsavel.Membership.IMembershipPackage membership)
        {
            Belsavel.Items.ItemQuantityMessage quantityMessage = Belsavel.Game.UI.MembershipUIHelper.RecurringReward(membership);
            return quantityMessage.quantity;
        }

        public static int InitialRewardCount(Belsavel.Membership.IMembershipPackage membership)
        {
            Belsavel.Items.ItemQuantityMessage quantityMessage = Belsavel.Game.UI.MembershipUIHelper.InitialReward(membership);
            return quantityMessage.quantity;
        }

        public static string LargeRewardImageName(Belsavel.Membership.IMembershipPackage membership)
        {
            // An empty string is returned when the package has no "largeRewardImageIcon" entry.
            string largeRewardImageName = membership.DisplayImageInfoValue("largeRewardImageIcon", String.Empty);
            return largeRewardImageName;
        }

        public static string SmallRewardImageName(Belsavel.Membership.IMembershipPackage membership)
        {
            string smallRewardImageName = membership.DisplayImageInfoValue("rewardImageIcon", String.Empty);
            return smallRewardImageName;
        }

        public static string FictionalSavingText(Belsavel.Membership.IMembershipPackage membership)
        {
            string fictionalSavingText = membership.StringForDisplayTextInfoKey("membershipFictionalSavingText");
            return fictionalSavingText;
        }

        public static string DurationText(Belsavel.Membership.IMembershipPackage membership)
        {
            // The duration is formatted by TimeUtils.FormatDayOrHMSString and inserted as the
            // single argument of a localized template.
            string durationStr = Belsavel.Core.TimeUtils.FormatDayOrHMSString(membership.Duration);
            string durationText = Belsavel.Core.AppStrings.Instance.StringForKey("MEMBERSHIP:INFO:FOR_DURATION", new object[] {durationStr});
            return durationText;
        }

        public static string IntervalBannerText(Belsavel.Membership.IMembershipPackage membership)
        {
            string intervalBannerText = membership.StringForDisplayTextInfoKey("membershipInfoIntervalBannerText");
            return intervalBannerText;
        }

        public static string PurchaseButtonText(Belsavel.Membership.IMembershipPackage membership, Belsavel.CurrencyShop.ICurrencyShopItem shopItem)
        {
            // The store price string is passed as a format argument to the package's localized
            // buy-button text.
            string purchaseButtonText = membership.StringForDisplayTextInfoKey("membershipBuyButtonText", shopItem.PriceString);
            return purchaseButtonText;
        }

        public static string DetailedInfoText(Belsavel.Membership.IMembershipPackage membership)
        {
            string detailedInfoText = membership.StringForDisplayTextInfoKey("membershipDetailedInfoText");
            return detailedInfoText;
        }

        public static bool TryGetPurchasableMembership(Belsavel.CurrencyShop.IStoreProduct[] storeProductList, long now, 
                                                       out Belsavel.Membership.IMembershipPackage membershipPackageResult, out Belsavel.CurrencyShop.ICurrencyShopItem shopItemResult)
        {
            Belsavel.Membership.IMembershipPackageManager membershipManager = Belsavel.Membership.MembershipPackageManagerFactory.GetMembershipPackageManager();

            // The out values are set before any return, so they hold the null package and null on
            // every false result.
            membershipPackageResult = _nullMembershipPackage;
            shopItemResult = null;

            // check generically first if it makes sense to display this at all
            if(!membershipManager.CanPurchaseMembership(now))
            {
                return false;
            }
            
            // Products are checked in array order. The first one that is a membership and whose
            // package is available at `now` wins, and later products are not examined.
            for(int i=0; i<storeProductList.Length; i++)
            {
                Belsavel.CurrencyShop.IStoreProduct storeProduct = storeProductList[i];
                if(storeProduct.IsMembership)
                {
                    Belsavel.Membership.IMembershipPackage membershipPackage = membershipManager.MembershipPackageForProductId(storeProduct.ProductId);
                    if(membershipManager.IsMembershipPackageAvailableForPurchase(membershipPackage, now))
                    {
                        membershipPackageResult = membershipPackage;
                        // The raw store product is wrapped in a MembershipStoreProduct so callers
                        // receive it as a currency shop item they can purchase.
                        shopItemResult = new Belsavel.CurrencyShop.MembershipStoreProduct(storeProduct);
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
