/// <summary>
/// Holds the startup tracking key as a public static string that is not readonly.
/// </summary>
public static class SharedTrackingKeys{
	public static string kStartupTrackingKey = "STARTUP";
}
