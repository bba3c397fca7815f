/*
 * Byte-sized choice of invalidating everything, only style, or only layout.
 */
namespace StatsMonitoring.Core {
	public enum ViewInvalidationType : byte {
		All = 0,
		Style = 1,
		Layout = 2,
	}
}
