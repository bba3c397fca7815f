/*
 * Internal byte identifiers for the background and the four view kinds.
 */
namespace StatsMonitoring {
	internal enum ViewType : byte {
		Background = 0,
		FPSView = 1,
		StatsView = 2,
		GraphView = 3,
		SysInfoView = 4,
	}
}
