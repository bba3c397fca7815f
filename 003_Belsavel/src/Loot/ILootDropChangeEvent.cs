/*
 * Loot drop trigger that supplies a loot hash prefix string and a Vector3 drop position.
 */
using UnityEngine;

namespace Belsavel.Loot
{
	public interface ILootDropChangeEvent
	{
		string LootHashPrefix();
		Vector3 DropPosition();
	}
}
