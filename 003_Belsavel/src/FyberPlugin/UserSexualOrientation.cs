/*
 * Orientation options for a user profile, numbered zero to three.
 */
namespace FyberPlugin {
	public enum UserSexualOrientation {
		straight = 0,
		bisexual = 1,
		gay = 2,
		unknown = 3,
	}
}
