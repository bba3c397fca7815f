/*
 * Supplies a bundle pack screen's title, prices, discount, timer and item list. It reads the
 * configuration from BundlePacksInfo and the products from StoreProductManager. Until
 * RequestProducts has called back, both product fields are null, so the price getters must not be
 * read before that.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.CurrencyShop;
using Belsavel.BundlePacks.UI;
using Belsavel.Items;

namespace Belsavel.BundlePacks{
	public class BundlePackStrategy : IBundlePackStrategy
	{
		/// <summary>
		/// _product is the product on sale and _baseProduct is the old product whose price is shown
		/// before the discount. Both are set by RequestProducts.
		/// </summary>
		protected IStoreProduct _product;
        protected IStoreProduct _baseProduct;
        protected IBundlePackItemTouchResponder _bundlePackItemTouchResponder;

		public BundlePackStrategy()
		{

		}

        public virtual string Title
        {
            get { return AppStrings.Instance.StringForKey(BundlePacksInfo.Instance.Title); }
        }

        public IStoreProduct Product
        {
            get { return _product; }
        }

        public string PriceString
        {
            get { return _product.PriceString; }
        }

        public virtual string PriceStringBeforeDiscount
        {
            // Subclasses can override this; the base version reads the old product set by
            // RequestProducts.
            get { return _baseProduct.PriceString; }
        }

        /// <summary>
        /// Returns 0 with no product. It returns the configured discount when the product reports
        /// 0, and the product's own discount otherwise. For example, a product discount of 0 with a
        /// configured 30 shows 30.
        /// </summary>
        public int DisplayedDiscount
        {
            get 
			{
                if (Product == null)
                {
                    return 0;
                }

                var discount = Product.Discount;
                if (discount == 0)
                {
                    return BundlePacksInfo.Instance.DisplayedDiscount;
                }

				return Product.Discount;
			}
        }

		public bool ShouldShowTimer
		{
			get { return BundlePacksInfo.Instance.ShouldShowTimer(); }
		}

		public int TimeLeft
		{
			get { return (int)BundlePacksInfo.Instance.TimeLeft; }
		}

		public string LabelInPlaceOfTimer
		{
			get { return AppStrings.Instance.StringForKey(BundlePacksInfo.Instance.LabelInPlaceOfTimer); }
		}

        public virtual List<IBundlePackItem> Items
        {
            // A new list of new items is built on each read, marking an item as featured when its
            // id is in FeaturedItemIds.
            get
            {
                var contentMessageList = BundlePacksInfo.Instance.Content;
                var bundlePackItems = new List<IBundlePackItem>();

                for (int i = 0; i < contentMessageList.Count; ++i)
                {
                    BundlePackContentMessage contentMessage = contentMessageList[i];
                    bool isFeatured = BundlePacksInfo.Instance.FeaturedItemIds.Contains(contentMessage.itemId);
                    bundlePackItems.Add(new BundlePackItem(contentMessage, isFeatured)); 
                }
                return bundlePackItems;
            }
        }

        public virtual IBundlePackItemTouchResponder BundlePackItemTouchResponder
		{
			get 
            { 
				// Created lazily as a null-object responder, so callers never get null unless a
				// subclass overrides this.
				if (_bundlePackItemTouchResponder == null)
				{
					_bundlePackItemTouchResponder = new NullBundlePackItemTouchResponder();
				}
				return _bundlePackItemTouchResponder;
            }
		}

        public virtual string FormatTimeLeftString(int remainingSeconds) 
		{
            return TimeUtils.FormatInHMS(remainingSeconds);
		} 

        public void RequestProducts(Action<IStoreProduct, IStoreProduct> callback, Action errorCallback) 
		{
            // The returned list is not used; both products are looked up by their configured ids
            // once the request succeeds. The error callback is handed straight to the request.
            StoreProductManager.Instance.RequestStoreProductList((productList) => {
                _product = StoreProductManager.Instance.ProductForProductId(BundlePacksInfo.Instance.ProductId);
                _baseProduct = StoreProductManager.Instance.ProductForProductId(BundlePacksInfo.Instance.OldProductId);
                callback(_product, _baseProduct);
            }, errorCallback, false);
		}
	}
}
