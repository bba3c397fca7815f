namespace Belsavel.Game
{
	/// <summary>
	/// The game's single way to the crash reporter (Bugsnag) for breadcrumbs of what it was doing.
	/// </summary>
	public class BugsnagExtensions
	{
		private static BugsnagExtensions _instance;

		public static BugsnagExtensions Instance
		{
			get { return _instance ?? (_instance = new BugsnagExtensions()); }
		}

		public void LeaveBreadcrumb(string breadcrumb)
		{
			Bugsnag.LeaveBreadcrumb(breadcrumb);
		}
	}
}
