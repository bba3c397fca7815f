/*
 * Data for one booster item view: the boost and its sale package, quantity, regular and sale cost,
 * sale label, a show-sale flag and the discount time left.
 */
using Belsavel.Items;

namespace Belsavel.Game.UI
{
    public struct BoosterItemViewConfig
    {
        public BoostsViewController controller;
        public IBoost boost;
	    public BoostSalePackage package;
        public int quantity;
        public int originalCost;
        public int saleCost;
	    public string saleString;
        public bool shouldShowSale;
        public long timeLeftForDiscount;
    }
}
