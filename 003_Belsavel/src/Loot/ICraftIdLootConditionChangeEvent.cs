/*
 * Loot condition change event that carries a craft id.
 */
namespace Belsavel.Loot {
    public interface ICraftIdLootConditionChangeEvent {
        int CraftId { get; }
    }
}
