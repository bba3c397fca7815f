/*
 * Loot entry with an id and entry keys; it verifies a drop change event against a given time.
 */
namespace Belsavel.Loot
{
	public interface IItemLoot
	{
		bool VerifyChangeEvent( ILootDropChangeEvent changeEvent, long now );

		string[] LootEntryKeys { get; }
		int Id { get; }
	}
}
