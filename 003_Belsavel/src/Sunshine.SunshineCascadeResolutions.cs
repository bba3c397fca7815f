/// <summary>
/// Square cascade resolutions from 128 to 1024, indexed zero to three.
/// </summary>
public enum SunshineCascadeResolutions : int {
	Square128 = 0,
	Square256 = 1,
	Square512 = 2,
	Square1024 = 3,
}
