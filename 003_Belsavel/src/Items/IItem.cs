/*
 * Display-level item: key, name, quantity, icon, optional label replacement and bonus amount, plus
 * item id info.
 */
using Belsavel.Core;

namespace Belsavel.Items {
    public interface IItem: IItemIdInfo {
        string ItemKey { get; }
        string Name { get; }
        int Quantity { get; }
        string Icon { get; }
        string LabelReplacement { get; } //!< This can be empty
        int BonusAmount { get; }
    }
}
