/// <summary>
/// Shader set choice: automatic, desktop, or mobile.
/// </summary>
public enum SunshineShaderSets : int {
	Auto = 0,
	DesktopShaders = 1,
	MobileShaders = 2,
}
