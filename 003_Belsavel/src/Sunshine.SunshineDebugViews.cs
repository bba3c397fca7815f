/// <summary>
/// Debug overlay choices: none, status, cascades, or scatter.
/// </summary>
public enum SunshineDebugViews : int {
	None = 0,
	Status = 1,
	Cascades = 2,
	Scatter = 3,
}
