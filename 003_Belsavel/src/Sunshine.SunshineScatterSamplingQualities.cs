/// <summary>
/// Scatter sampling quality levels from low to very high, zero to three.
/// </summary>
public enum SunshineScatterSamplingQualities : int {
	Low = 0,
	Medium = 1,
	High = 2,
	VeryHigh = 3,
}
