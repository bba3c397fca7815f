/// <summary>
/// Shadow storage formats; linear, at zero, is the only option.
/// </summary>
public enum SunshineShadowFormats : int {
	Linear = 0,
}
