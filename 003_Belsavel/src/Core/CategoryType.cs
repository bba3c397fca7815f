namespace Belsavel.Core
{
	/// <summary>
	/// Categories of rewards and items; a reward reports its category as an int for placing it.
	/// </summary>
	public enum CategoryType
	{
		None = 0,
		Cash = 1,
		Favor = 2,
		Exp = 3,
		Food = 4,
		Cash2 = 5,
		Energy = 6,
		Boardgoods = 7,
		Expansion = 8,
	}
}
