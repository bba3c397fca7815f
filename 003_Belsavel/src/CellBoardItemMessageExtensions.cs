/*
 * Gives CellBoardItemMessage helpers for its client-side size, hooked income, flag bits, sale and
 * loot state, expiry, tile area and price. Flag setters rewrite one bit of the shared flags field
 * and store the result back on the item. Currency type and currency cost use the same favorCost
 * test, so they always agree.
 */
using Belsavel.Combat;
using Belsavel.Core;
using Belsavel.Items;

public static class CellBoardItemMessageExtensions {

	/// <summary>
	/// Converts the server width and height as the x and z of a Vector3, then rounds each converted
	/// axis on its own; Mathf.RoundToInt sends halves to the even integer, so 2.5 becomes 2.
	/// </summary>
	public static IntVector2 GetSize( this CellBoardItemMessage item ) {
		var thisObjectSizeWithChanges = Belsavel.CellBoard.CellBoardExtensions.ServerToClientVector( new UnityEngine.Vector3( item.width, 0, item.height ) );
		int newWidth = UnityEngine.Mathf.RoundToInt(thisObjectSizeWithChanges.x);
		int newHeight = UnityEngine.Mathf.RoundToInt(thisObjectSizeWithChanges.z);
		return IntVector2.Of( newWidth, newHeight );
	}

	/// <summary>
	/// Callers get whatever incomeHooks.Apply returns for this item and its raw income, not
	/// item.income itself.
	/// </summary>
	public static int GetIncome( this CellBoardItemMessage item){
		var income = CellBoardItemHooks.incomeHooks.Apply( item, item.income );
		return income;
	}

	public static bool IsLoot( this CellBoardItemMessage item ) {
		return BitManipulationUtils.GetBitValueForFlag( item.flags, ItemFlags.FLAG_LOOT );
	}

	/// <summary>
	/// Stores the returned flags back on the item; the other setters below do the same for their
	/// own bit.
	/// </summary>
	public static void SetIsLoot( this CellBoardItemMessage item, bool value ) {
		item.flags = BitManipulationUtils.SetBitValueForFlag( item.flags, ItemFlags.FLAG_LOOT, value );
	}

	public static bool IsStorable( this CellBoardItemMessage item ) {
		return BitManipulationUtils.GetBitValueForFlag( item.flags, ItemFlags.FLAG_STORABLE );
	}

	public static void SetIsStorable( this CellBoardItemMessage item, bool value ) {
		item.flags = BitManipulationUtils.SetBitValueForFlag( item.flags, ItemFlags.FLAG_STORABLE, value );
	}

	public static bool IsNonSellable( this CellBoardItemMessage item ) {
		return BitManipulationUtils.GetBitValueForFlag( item.flags, ItemFlags.FLAG_NONSELLABLE );
	}

	public static void SetIsNonSellable( this CellBoardItemMessage item, bool value ) {
		item.flags = BitManipulationUtils.SetBitValueForFlag( item.flags, ItemFlags.FLAG_NONSELLABLE, value );
	}

	public static bool IsNonMovable( this CellBoardItemMessage item ) {
		return BitManipulationUtils.GetBitValueForFlag( item.flags, ItemFlags.FLAG_NONMOVABLE );
	}

	public static void SetIsNonMovable( this CellBoardItemMessage item, bool value ) {
		item.flags = BitManipulationUtils.SetBitValueForFlag( item.flags, ItemFlags.FLAG_NONMOVABLE, value );
	}

	/// <summary>
	/// A presaleCost of 0 means no sale; presaleCost 150 with cost 100 is on sale, while 100 with
	/// cost 100 is not.
	/// </summary>
	public static bool IsOnSale( this CellBoardItemMessage item ) {
		return !item.presaleCost.Equals( 0 ) && !item.presaleCost.Equals( item.cost );
	}

	public static bool IsStorage( this CellBoardItemMessage item ) {
		return ( item.storage != null );
	}

	public static bool IsOnBoardItem( this CellBoardItemMessage item ) {
		return false;
	}

	// Its a cash loot
	public static bool IsLootCash( this CellBoardItemMessage item ) {
		// rewardItem is read without a null check, so this and the two loot checks below throw
		// when it is missing.
		return item.rewardItem.rewardType == RewardItemMessage.ItemRewardType.ITEM_REWARD_TYPE_LOOT_CASH;
	}

	// Its an experience loot
	public static bool IsLootExp( this CellBoardItemMessage item ) {
		return item.rewardItem.rewardType == RewardItemMessage.ItemRewardType.ITEM_REWARD_TYPE_LOOT_EXP;
	}

	// Its a favor loot
	public static bool IsLootFavor( this CellBoardItemMessage item ) {
		return item.rewardItem.rewardType == RewardItemMessage.ItemRewardType.ITEM_REWARD_TYPE_LOOT_FAVOR;
	}

	public static bool IsCashItem( this CellBoardItemMessage item ) {
		return item.GetCurrencyType() == Belsavel.Currency.CurrencyManager.CurrencyType.CASH;
	}

	public static bool IsExpired( this CellBoardItemMessage item ){
		// A releaseEndTime of 0 never expires; any other value must be in the units of
		// TimeUtils.Now, and the item counts as expired once that time is strictly before now.
		return item.releaseEndTime != 0 && item.releaseEndTime < Belsavel.Core.TimeUtils.Now;
	}

    // Tile count of the items area measured in 120x120 tiles, rounded up
    public static int getTileCount( this CellBoardItemMessage item ) {
        // Rounds the total area, not each side: 180x180 gives 1.5 * 1.5 = 2.25, so 3 tiles rather
        // than the 4 that per-side rounding would give.
        return UnityEngine.Mathf.CeilToInt( item.width / 120f * ( item.height / 120f ) );
    }

	/// <summary>
	/// Any positive favorCost prices the item in favor points even if cost is also set; zero or
	/// negative favorCost means cash.
	/// </summary>
	public static Belsavel.Currency.CurrencyManager.CurrencyType GetCurrencyType( this CellBoardItemMessage item ) {
		if (item.favorCost > 0){
			return Belsavel.Currency.CurrencyManager.CurrencyType.FAVORPOINTS;
		}
		return Belsavel.Currency.CurrencyManager.CurrencyType.CASH;
	}
	
	/// <summary>
	/// Mirrors the test in GetCurrencyType, so favorCost 5 with cost 200 gives 5, and favorCost 0
	/// gives 200.
	/// </summary>
	public static int GetCurrencyCost( this CellBoardItemMessage item ) {
		if (item.favorCost > 0){
			return item.favorCost;
		}
		return item.cost;
	}
}
