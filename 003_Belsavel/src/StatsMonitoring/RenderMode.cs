/*
 * Byte-sized choice of drawing as an overlay or through a camera.
 */
namespace StatsMonitoring {
	public enum RenderMode : byte {
		Overlay = 0,
		Camera = 1,
	}
}
