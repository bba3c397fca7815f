/*
 * Internal byte values naming which part of the display needs refreshing.
 */
namespace StatsMonitoring {
	internal enum InvalidationFlag : byte {
		Any = 0,
		Text = 1,
		Graph = 2,
		Background = 3,
		Scale = 4,
	}
}
