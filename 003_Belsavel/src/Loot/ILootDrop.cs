/*
 * Weighted, comparable loot drop with an id, roll limit, reward key, time-based validity and
 * reward descriptor.
 */
using System;

using Belsavel.Rewards;

namespace Belsavel.Loot {
    public interface ILootDrop: IComparable {
        int LootDropId { get; }
        int MaxRolls { get; }
        int Weight { get; }
        string LootDropRewardKey { get; }

        bool IsValid(long now);
        IRewardDescriptor GetReward();
    }
}
