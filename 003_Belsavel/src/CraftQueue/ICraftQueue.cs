using Belsavel.Currency;

namespace Belsavel.CraftQueue
{
    /// <summary>
    /// Static data for a craft queue.
    /// </summary>
    public interface ICraftQueue
    {
        /// <summary>
        /// The starting number of slots if a user is unlocked for the queue.
        /// </summary>
        int InitialQueueSlots { get; }

        /// <summary>
        /// The maximum number of slots for a craft queue.
        /// </summary>
        int MaxQueueSlots { get; }

        /// <summary>
        /// All crafts that are manageable for this queue.
        /// </summary>
        int[] Crafts { get; }

        /// <summary>
        /// Determines whether we meet criteria to make the craft.
        /// </summary>
        /// <param name="craftId"></param>
        /// <returns></returns>
        bool CanMakeCraft(int craftId);

        /// <summary>
        /// Gets the cost of favor for unlocking the slot
        /// </summary>
        /// <param name="slotIndex">Slot index.</param>
        int UnlockSlotFavorCost(int slotIndex);

        /// <summary>
        /// Gets the cost of currency for unlocking the slot
        /// </summary>
        /// <returns>The unlock slot currency cost.</returns>
        /// <param name="slotIndex">Slot index.</param>
        ICurrencyCost UnlockSlotCurrencyCost(int slotIndex);
    }
}
