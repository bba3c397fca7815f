namespace StatsMonitoring {
	/// <summary>
	/// Byte-sized display presets from Minimal to Full, ordered zero to three.
	/// </summary>
	public enum Style : byte {
		Minimal = 0,
		StatsOnly = 1,
		Standard = 2,
		Full = 3,
	}
}
