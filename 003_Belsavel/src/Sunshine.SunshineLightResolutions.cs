/// <summary>
/// Light resolution presets from low to very high, plus custom.
/// </summary>
public enum SunshineLightResolutions : int {
	LowResolution = 0,
	MediumResolution = 1,
	HighResolution = 2,
	VeryHighResolution = 3,
	Custom = 4,
}
