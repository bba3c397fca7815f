/*
 * Holds the draw call and batch counts as floats, both starting at zero.
 */
namespace Belsavel.JalneLio
{
	public class DrawCallClientTrackData : JalneLioTrackData
	{
		public float drawCallCount = 0f;
		public float batchCallCount = 0f;
	}
}
