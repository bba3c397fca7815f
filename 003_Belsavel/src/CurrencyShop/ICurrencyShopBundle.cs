/*
 * Bundle wrapper that exposes its ICurrencyShopItem.
 */
namespace Belsavel.CurrencyShop
{
    public interface ICurrencyShopBundle
    {
        ICurrencyShopItem ShopItem { get; }
    }
}
