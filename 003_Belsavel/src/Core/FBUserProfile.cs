using Belsavel.Social;
using Soomla.Profile;

namespace Belsavel.Core
{
	/// <summary>
	/// The signed-in Facebook user, read from the profile the social SDK returns: its id, its
	/// names and the token-for-business from the profile JSON.
	/// </summary>
	public class FBUserProfile : IFBUserProfile
	{
		public FBUserProfile(UserProfile profile)
		{
			Fbuid = profile.ProfileId;
			FirstName = profile.FirstName;
			Fullname = (profile.FirstName + " " + profile.LastName).Trim();
			if (!string.IsNullOrEmpty(profile.OriginalJSON))
			{
				var json = LitJson.JsonMapper.ToObject(profile.OriginalJSON);
				Fbuid = Field(json, "id") ?? Fbuid;
				Fullname = Field(json, "name") ?? Fullname;
				FirstName = Field(json, "first_name") ?? FirstName;
				TokenForBusiness = Field(json, "token_for_business");
			}
		}

		private static string Field(LitJson.JsonData json, string key)
		{
			return json.IsObject && json.ContainsKey(key) && json[key] != null ? json[key].ToString() : null;
		}

		public string Fbuid { get; private set; }

		public string Fullname { get; private set; }

		public string FirstName { get; private set; }

		public string TokenForBusiness { get; private set; }

		public string PictureLink
		{
			get { return FacebookHelper.Instance.GraphProfilePictureUrlForFbuid(Fbuid, "square"); }
		}

		/// <summary>
		/// The player's own level when this is the player's profile.
		/// </summary>
		public int Level
		{
			get { return UserInfo.IsAvailable() ? UserInfo.Instance.Level : 0; }
		}
	}
}
