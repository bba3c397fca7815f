/*
 * Loot drop that can be ordered through IComparable, checked for validity, and unwrapped into its
 * reward or its base message.
 */
using System;

namespace Belsavel.Loot
{
	public interface ILootDropMessage : IComparable
	{
		bool IsValid();
		ILootDropRewardMessage GetLootDropReward();
		BaseLootDropMessage BaseLootDrop();
	}
}
