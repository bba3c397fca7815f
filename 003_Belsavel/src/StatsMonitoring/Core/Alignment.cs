/*
 * Six screen anchor positions stored as bytes, upper row first, then lower.
 */
namespace StatsMonitoring.Core {
	public enum Alignment : byte {
		UpperLeft = 0,
		UpperCenter = 1,
		UpperRight = 2,
		LowerRight = 3,
		LowerCenter = 4,
		LowerLeft = 5,
	}
}
