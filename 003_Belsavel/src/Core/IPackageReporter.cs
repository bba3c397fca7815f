using System.Collections.Generic;

namespace Belsavel.Core
{
	/// <summary>
	/// Definition of an IPackageReporter. A package reporter is in charge of navigating through the list of
	/// referenced packages and returning a processed one with package information and state. Package reporters
	/// are also in charge of adding packages to the pool of downloadables.
	/// </summary>
	public interface IPackageReporter
	{
		/// <summary>
		/// Gets the packages.
		/// </summary>
		/// <value>The packages.</value>
		IDictionary<string, IPackage> Packages { get; }
		
		/// <summary>
		/// Gets the packages eligible for download.
		/// </summary>
		/// <value>The packages eligible for download.</value>
		IDictionary<string, IPackage> PackagesEligibleForDownload { get; }
		
		/// <summary>
		/// Adds the package to eligible downloads.
		/// </summary>
		/// <param name="packageName">Package name.</param>
		void AddPackageToEligibleDownloads(string packageName);
	}
}
