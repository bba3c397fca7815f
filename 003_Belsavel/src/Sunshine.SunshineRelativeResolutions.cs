/// <summary>
/// Resolution divisors from full to eighth; each value is divisor minus one, so Half is 1.
/// </summary>
public enum SunshineRelativeResolutions : int {
	Full = 0,
	Half = 1,
	Third = 2,
	Quarter = 3,
	Fifth = 4,
	Sixth = 5,
	Seventh = 6,
	Eighth = 7,
}
