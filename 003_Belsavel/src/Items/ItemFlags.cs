/*
 * Each constant is a single-bit mask, so a flags value of 0x0C has both FLAG_LOOT and
 * FLAG_STORABLE set.
 */
namespace Belsavel.Items
{
	public static class ItemFlags
	{
		public const int FLAG_LOOT = 0x04;
		public const int FLAG_STORABLE = 0x08;
		public const int FLAG_NONSELLABLE = 0x800000;
		public const int FLAG_NONMOVABLE = 0x1000000;
	}
}
