/*
 * Gender options for a user profile, numbered zero to two.
 */
namespace FyberPlugin {
	public enum UserGender {
		male = 0,
		female = 1,
		other = 2,
	}
}
