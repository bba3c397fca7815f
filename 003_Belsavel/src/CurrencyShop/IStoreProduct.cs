namespace Belsavel.CurrencyShop
{
	/// <summary>
	/// Interface for a store product, an item purchaseable from the store using real money.
	/// </summary>
	public interface IStoreProduct
	{
		/// <summary>
		/// Gets the product identifier.
		/// </summary>
		/// <value>The product identifier.</value>
		string ProductId { get; }

		/// <summary>
		/// Gets the title.
		/// </summary>
		/// <value>The title.</value>
		string Title { get; }
		
		/// <summary>
		/// Gets the price.
		/// </summary>
		/// <value>The price.</value>
		string Price { get; }

		/// <summary>
		/// Gets the product description
		/// </summary>
		/// <value>The description.</value>
		string Description { get; }

		/// <summary>
		/// Gets the currency code for the product price.
		/// </summary>
		/// <value>The currency code.</value>
		string CurrencyCode { get; }

        /// <summary>
        /// Gets the image name.
        /// </summary>
        /// <value>The image.</value>
        string Image { get; }

		/// <summary>
		/// Gets the formatted price.
		/// </summary>
		/// <value>The formatted price.</value>
		string FormattedPrice { get; }

		/// <summary>
		/// Gets the numeric price.
		/// </summary>
		/// <value>The numeric price.</value>
		float NumericPrice { get; }
		
		/// <summary>
		/// Gets the price string.
		/// </summary>
		/// <value>The price string.</value>
		string PriceString { get; }

		/// <summary>
		/// Gets the amount.
		/// </summary>
		/// <value>The amount.</value>
		int Amount { get; }

		/// <summary>
		/// Gets the discount.
		/// </summary>
		/// <value>The discount.</value>
		int Discount { get; }

        /// <summary>
        /// Gets the banner type.
        /// </summary>
        /// <value>The type.</value>
        StoreProductBannerType BannerType { get; }

        /// <summary>
        /// Gets whether the store product is actually a bundle (bun)
        /// </summary>
        /// <value><c>true</c> if the product is a bundle; otherwise, <c>false</c>.</value>
        bool IsBundle { get; }

		/// <summary>
		/// Gets whether the store product is actually a favor package (fp)
		/// </summary>
		/// <value><c>true</c> if the product is a favor package; otherwise, <c>false</c>.</value>
		bool IsFavorPackage { get; }
		
		/// <summary>
		/// Gets whether the store product is actually a coin package (cp)
		/// </summary>
		/// <value><c>true</c> if the product is a coin package; otherwise, <c>false</c>.</value>
		bool IsCoinPackage { get; }
		
		/// <summary>
		/// Gets whether the store product is actually a energy package (ep)
		/// </summary>
		/// <value><c>true</c> if the product is a energy package; otherwise, <c>false</c>.</value>
		bool IsEnergyPackage { get; }
		
		/// <summary>
		/// Gets whether the store product is actually a food package (fop)
		/// </summary>
		/// <value><c>true</c> if the product is a food package; otherwise, <c>false</c>.</value>
		bool IsFoodPackage { get; }

        /// <summary>
        /// Gets whether the store product is actually a package (a store product of types IsFavorPackage, IsBundle, IsCoinPackage, IsEnergyPackage, IsFoodPackage)
        /// </summary>
        bool IsPackage { get; }

        /// <summary>
        /// Launches the purchase process for the product. Use this method to purchase the product
        /// defined in this object.
        /// </summary>
        /// <param name="successCallback">Success callback used to handle success in purchase.</param>
        /// <param name="errorCallback">Error callback used call when the store product purchase has an error.</param>
        /// <param name="cancelCallback">Cancel callback used when a success throws an error or when a user cancels a purchase.</param>
        void Purchase(System.Action<System.Collections.Generic.List<string>, System.Collections.Generic.List<string>> successCallback, System.Action<string> errorCallback, System.Action cancelCallback);

		string PriceStringBeforeDiscount { get; }
		string PriceCurrencyName { get; }
		bool IsRewardGroupBundle { get; }
		bool IsMembership { get; }
	}
}
