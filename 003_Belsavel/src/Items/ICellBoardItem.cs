/*
 * Complete read-only description of an item that sits on the cell board, adding to level range and
 * item id info its footprint, prefab and behaviour names, maturity and income, several price and
 * reward forms, storage and limit settings, and many status flags. HasEntity, CanPurchase and
 * Purchase are its only methods.
 */
using Belsavel.Core;
using Belsavel.Currency;

namespace Belsavel.Items {
    public interface ICellBoardItem: ILevelRangeInfo, IItemIdInfo {
        string NamePlural { get; }
        int Category { get; }
        int SubCategory { get; }
        /// <summary>
        /// Width, Height, Size and TileCount are separate members that each describe the footprint.
        /// </summary>
        int Width { get; }
        int Height { get; }
        IntVector2 Size { get; }
        int TileCount { get; }
        string PrefabName { get; }
        string[] Behaviours { get; }
        int Maturity { get; }
        int Income { get; }
        string Thumbnail { get; }
        string InteractiveThumbnail { get; }
        int SellingPrice { get; }
        int Cost { get; }
        int CashCost { get; }
        int FavorCost { get; }
        int PresaleCost { get; }
        /// <summary>
        /// LegacyCurrencyCost is an amount read together with LegacyCurrencyType.
        /// </summary>
        int LegacyCurrencyCost { get; }
        CurrencyType LegacyCurrencyType { get; }
        ICurrencyCost CurrencyCost { get; }
        ICurrencyCost FertilizeCurrencyCost { get; }
        ICurrencyReward CurrencyReward { get; }
        int RequirementItemId { get; }
        int Group { get; }
        int Subgroup { get; }
        int BuildMaturity { get; }
        int BuildFertilizeCost { get; }
        int MaxAllowed { get; }
        int StorageType { get; }
        int StorageCapacity { get; }
        bool IsStorage { get; }
        /// <summary>
        /// LimitedEndTime is a long, while ILimitedTimeEvent uses int times.
        /// </summary>
        long LimitedEndTime { get; }
        bool IsLimitedTimeItem { get; }
        bool IsUnlocked { get; }
        bool NeedsEarlyUnlock { get; }
		bool IsOnSale { get; }
        bool IsOnBoardItem { get; }
        bool IsLootCash { get; }
        bool IsLootExp { get; }
        bool IsLootFavor { get; }
        bool IsCashItem { get; }
        bool IsExpired { get; }
        bool IsEarlyUnlocked { get; }
        bool IsLoot { get; }
        bool IsStorable { get; }
        bool IsNonSellable { get; }
        bool IsNonMovable { get; }
        ItemPartMessage[] Parts { get; }
        EntityMessage[] Entities { get; }
        RewardItemMessage RewardItem { get; }
        bool HasEntity(int entityId);
        bool CanPurchase();
        /// <summary>
        /// Purchase returns nothing, so CanPurchase is the place to check beforehand.
        /// </summary>
        void Purchase();
    }
}
