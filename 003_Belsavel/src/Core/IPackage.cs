using System.Collections.Generic;

namespace Belsavel.Core
{
	/// <summary>
	/// Definition of an IPackage. A package is a content grouping that can be downloaded
	/// or deleted on-device
	/// </summary>
	public interface IPackage
	{
		/// <summary>
		/// Gets the bundles.
		/// </summary>
		/// <value>The bundles.</value>
		IList<string> Bundles { get; }
		
		/// <summary>
		/// Gets the name.
		/// </summary>
		/// <value>The name.</value>
		string Name { get; }
		
		/// <summary>
		/// Gets the priority.
		/// </summary>
		/// <value>The priority.</value>
		int Priority { get; }
		
		/// <summary>
		/// Gets the minimum level.
		/// </summary>
		/// <value>The minimum level.</value>
		int MinLevel { get; }

		bool RequiresForceDownload { get; }
	}
}
