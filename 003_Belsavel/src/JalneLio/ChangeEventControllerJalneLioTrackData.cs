/*
 * Holds one change-event record: a stack trace, a timestamp and the name of the event type.
 */
using Belsavel.Core;

namespace Belsavel.JalneLio
{
	public class ChangeEventControllerJalneLioTrackData : JalneLioTrackData
	{
		public string StackTrace { get; set; }
		public long TimeStamp { get; set; }
		public string ChangeEventType { get; set; }
	}
}
