namespace Belsavel.CurrencyShop
{
    /// <summary>
    /// Defines different banner types that can be shown on different promotional items
    /// </summary>
    public enum StoreProductBannerType
    {
        /// <summary>
        /// None shows no banner.
        /// </summary>
        None,
        BestValue,
        MostPopular
    }
}
