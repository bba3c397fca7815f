namespace Belsavel.JalneLio
{
	/// <summary>
	/// Holds the method name and the change events as plain strings.
	/// </summary>
	public class SyncErrorTrackData : JalneLioTrackData
	{
		public string Method { get; set; }
		public string ChangeEvents { get; set; }
	}
}
