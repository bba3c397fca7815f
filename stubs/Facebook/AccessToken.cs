// Stands in for the Facebook SDK (Facebook.Unity): the access token of the signed-in user, null until someone signs in.
namespace Facebook.Unity
{
	public class AccessToken
	{
		internal AccessToken(string tokenString, string userId) { TokenString = tokenString; UserId = userId; }
		public static AccessToken CurrentAccessToken { get; internal set; }
		public string TokenString { get; private set; }
		public string UserId { get; private set; }
	}
}
