/*
 * Holds the manager shared across the app, lazily supplying a NullMembershipPackageManager until
 * SetMembershipPackageManager installs one, and again after it is set back to null.
 */
namespace Belsavel.Membership
{
	public static class MembershipPackageManagerFactory
	{
		public static IMembershipPackageManager GetMembershipPackageManager()
		{
			if (_manager == null)
			{
				_manager = new NullMembershipPackageManager();
			}
			return _manager;
		}

		public static void SetMembershipPackageManager(IMembershipPackageManager manager)
		{
			_manager = manager;
		}

		private static IMembershipPackageManager _manager;
	}
}
