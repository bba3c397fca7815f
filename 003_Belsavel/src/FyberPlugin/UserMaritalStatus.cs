/*
 * Marital status options for a user profile, numbered zero to four.
 */
namespace FyberPlugin {
	public enum UserMaritalStatus {
		single = 0,
		relationship = 1,
		married = 2,
		divorced = 3,
		engaged = 4,
	}
}
