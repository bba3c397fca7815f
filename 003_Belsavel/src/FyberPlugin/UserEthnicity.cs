/*
 * Ethnicity options for a user profile, numbered zero to eight.
 */
namespace FyberPlugin {
	public enum UserEthnicity {
		asian = 0,
		black = 1,
		hispanic = 2,
		indian = 3,
		middle_eastern = 4,
		native_american = 5,
		pacific_islander = 6,
		white = 7,
		other = 8,
	}
}
