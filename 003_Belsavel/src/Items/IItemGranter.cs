/*
 * Adds a quantity of an item keyed by integer bonus type.
 */
namespace Belsavel.Items {
    public interface IItemGranter {
        void AddItem(int bonusType, int quantity);
    }
}
