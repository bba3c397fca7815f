/// <summary>
/// Shadow filters: hard, or PCF with 2x2, 3x3 or 4x4 kernels.
/// </summary>
public enum SunshineShadowFilters : int {
	Hard = 0,
	PCF2x2 = 1,
	PCF3x3 = 2,
	PCF4x4 = 3,
}
