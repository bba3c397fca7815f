using System.Collections.Generic;

namespace Belsavel.Core
{
	/// <summary>
	/// Local notification collector interface. All features needing to determine what notifications should
	/// be scheduled should implement this interface.
	/// </summary>
	public interface ILocalNotificationCollector
	{
		/// <summary>
		/// Fetchs the scheduled local notification. All features collecting local notifications to be scheduled
		/// , should implement this method to return a list of <see cref="ILocalNotification"/> objects.
		/// </summary>
		/// <returns>The scheduled local notification.</returns>
		List<ILocalNotification> FetchScheduledLocalNotification ();
	}
}
