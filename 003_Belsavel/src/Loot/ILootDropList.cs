/*
 * Enumerable loot drops with lookup of one drop by id.
 */
using System.Collections.Generic;

namespace Belsavel.Loot {
    public interface ILootDropList: IEnumerable<ILootDrop> {
        ILootDrop LoadByLootDropId(int lootDropId);
    }
}
