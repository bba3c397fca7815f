/// <summary>
/// Update timing: every frame, after frames, after movement, or manual.
/// </summary>
public enum SunshineUpdateInterval : int {
	EveryFrame = 0,
	AfterXFrames = 1,
	AfterXMovement = 2,
	Manual = 3,
}
