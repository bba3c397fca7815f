/*
 * Looks up, by change event name, the list of item loots for that event.
 */
using System.Collections.Generic;

namespace Belsavel.Loot
{
	public interface IItemLootList
	{
		List<IItemLoot> LoadByChangeEventName( string changeEvent );
	}
}
