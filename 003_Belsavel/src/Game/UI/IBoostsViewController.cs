namespace Belsavel.Game.UI
{
    /// <summary>
    /// The purpose of this interface is to interact between the game code and the store
    /// controller code for an easy way to know which boost is being used and what 
    /// the amounts of each boost are.
    /// </summary>
    public interface IBoostsViewController
    {
        /// <summary>
        /// Gets the IBoost object at the given index.
        /// </summary>
        IBoost GetBoost(int index);
        /// <summary>
        /// All boost lookups take the same index.
        /// </summary>
        int GetBoostAmountForBoost(int index);
        /// <summary>
        /// Index of the boost now selected.
        /// </summary>
        int GetCurrentlySelectedBoostIndex();
        /// <summary>
        /// True if the boost is picked for the start of the game.
        /// </summary>
        bool IsBoostPregameSelected(int index);
        /// <summary>
        /// True if the boost cannot be deselected.
        /// </summary>
        bool AlwaysSelected(int index);
        /// <summary>
        /// Marks the boost at this index as selected.
        /// </summary>
        void BoostSelected(int index);
        /// <summary>
        /// Pre-game boosts and in-game boosts are bought by separate calls.
        /// </summary>
        void PurchasePreGameBoost(int index, int quantity);
        /// <summary>
        /// Buys the given quantity of the boost at this index.
        /// </summary>
        void PurchaseBoost(int index, int quantity);
        /// <summary>
        /// Opens the currency store.
        /// </summary>
        void ShowCurrencyStore();
    }
}
