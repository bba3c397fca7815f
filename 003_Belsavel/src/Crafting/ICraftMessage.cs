/*
 * Exposes a message's embedded CraftMessage and its fertilize cost for a given remaining time.
 */
using UnityEngine;

namespace Belsavel.Crafting
{
public interface ICraftMessage
{
	CraftMessage BaseCraft { get; }

    int FertilizeCost(long timeRemaining);
}
}
