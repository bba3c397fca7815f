/*
 * Profile data: a string user id, a full name, a picture link and a level.
 */
namespace Belsavel.Social
{
	public interface IFBUserProfile
	{
		string Fbuid { get; }
		string Fullname { get; }

		string PictureLink { get; }

		int Level { get; }
	}
}
