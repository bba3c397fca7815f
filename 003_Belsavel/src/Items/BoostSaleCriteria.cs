using System; // [Flags] attribute

namespace Belsavel.Items
{
	/// <summary>
	/// Sale criteria for Boosts.  For now just sales if user can not afford an item
	/// </summary>
	[Flags]
	public enum BoostSaleCriteria
	{
		/// <summary>
		/// This is a flag bit so that more criteria can be combined later. It is the only one
		/// defined.
		/// </summary>
		CanNotAfford = 1 << 0,
	}
}
