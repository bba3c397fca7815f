/// <summary>
/// Shadow cascade counts of none, two or four, stored as indexes zero to two.
/// </summary>
public enum SunshineCascadeCounts : int {
	NoCascades = 0,
	TwoCascades = 1,
	FourCascades = 2,
}
