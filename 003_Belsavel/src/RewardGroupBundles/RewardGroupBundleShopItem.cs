/*
 * Adapts one reward-group bundle and its store product into an ICurrencyShopItem. The name, banner
 * and discount come from the bundle; the price, amount and image come from the store product.
 * Reward descriptors are computed once in the constructor. Purchase hands off to the store product
 * and reports a fixed success string.
 */
using System;
using System.Collections.Generic;
using Belsavel.CurrencyShop;
using Belsavel.Rewards;
using Belsavel.Shop;
using Belsavel.UI;
using Belsavel.S8Linq;
using Belsavel.Currency;

namespace Belsavel.RewardGroupBundles
{
    public class RewardGroupBundleShopItem : ICurrencyShopItem
    {
        readonly IStoreProduct _storeProduct;
        readonly IRewardGroupBundle _rewardGroupBundle;

        private const string kPurchaseSuccessString = "Success";

        public RewardGroupBundleShopItem(IRewardGroupBundle rewardGroupBundle, IStoreProduct storeProduct)
        {
            _rewardGroupBundle = rewardGroupBundle;
            _storeProduct = storeProduct;
            RewardDescriptors = RewardManager.GetRewardDescriptors(_rewardGroupBundle.RewardGroup);
        }

        public int DisplayPriority {
            // The cast truncates toward zero, so a price of 4.99 gives 4, and bundles priced 4.49
            // and 4.99 share a priority.
            get { return (int)_storeProduct.NumericPrice; }
        }
        
        public string ProductId
        {
            get { return _rewardGroupBundle.StoreProductId; }
        }

        public string Name
        {
            get
            {
                // The bundle's own name is preferred, then the store title; null is returned when
                // both are null or empty.
                if (!string.IsNullOrEmpty(_rewardGroupBundle.Name))
                {
                    return _rewardGroupBundle.Name;
                }
                if (!string.IsNullOrEmpty(_storeProduct.Title))
                {
                    return _storeProduct.Title;
                }
                return null;
            }
        }

        public StoreProductBannerType BannerType
        {
            get
            {
                return _rewardGroupBundle.BannerType;
            }
        }

        public int Discount
        {
            get { return _rewardGroupBundle.DiscountPercent; }
        }

        public int Price
        {
            get
            {
                // Converts the price string to hundredths: "4.99" parses to about 498.99997, which
                // rounds to 499. A string that fails to parse leaves priceFloat at 0, so Price is
                // 0.
                float priceFloat = 0;
                Single.TryParse(_storeProduct.Price, out priceFloat);
                return ((int)Math.Round(priceFloat * 100));
            }
        }

        public string PriceString
        {
            get { return _storeProduct.PriceString; }
        }

        public string PriceStringBeforeDiscount
        {
            get { return _storeProduct.PriceStringBeforeDiscount; }
        }

        public string PriceImage
        {
            get { return String.Empty; }
        }

        public string PriceCurrencyName
        {
            get { return _storeProduct.PriceCurrencyName; }
        }

        public int RewardAmount
        {
            get { return _storeProduct.Amount; }
        }

        public int RewardAmountBeforeSale
        {
            get
            {
                // No separate pre-sale amount is kept, so this always equals RewardAmount.
                return RewardAmount;
            }
        }

        public CurrencyType RewardType
        {
            get { return CurrencyType.Gem; }
        }


        public List<IRewardDescriptor> RewardDescriptors { get; private set; }

        public int ItemId
        {
            get { return 0; }
        }

        public StoreProductType ProductType
        {
            get { return StoreProductType.RewardGroupBundle; }
        }

        public string Image
        {
            get { return _storeProduct.Image; }
        }

        public void Purchase(Action<string> successCallback, Action<string> errorCallback, Action cancelCallback)
        {
            // The success callback gets only kPurchaseSuccessString; the product and transaction
            // id lists from the store are not passed on.
            Action<List<String>, List<String>> purchased = (productIds, transactionIds) => {
                    successCallback(kPurchaseSuccessString);
                };
            _storeProduct.Purchase(purchased, errorCallback, cancelCallback);
        }
    }
}
