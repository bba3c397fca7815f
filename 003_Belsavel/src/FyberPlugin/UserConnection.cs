/*
 * User connection types, wifi or 3G, with fixed integer values.
 */
namespace FyberPlugin {
	public enum UserConnection {
		wifi = 0,
		three_g = 1,
	}
}
