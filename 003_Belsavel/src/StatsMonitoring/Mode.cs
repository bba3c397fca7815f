/*
 * Byte-sized monitor states: active, inactive, or passive.
 */
namespace StatsMonitoring {
	public enum Mode : byte {
		Active = 0,
		Inactive = 1,
		Passive = 2,
	}
}
