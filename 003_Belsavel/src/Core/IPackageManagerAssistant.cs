using System.Collections.Generic;

namespace Belsavel.Core
{
	/// <summary>
	/// Assistant interface to help properly download and manage assets.
	/// </summary>
	public interface IPackageManagerAssistant
	{
		/// <summary>
		/// Returns the given packages ordered by download priority.
		/// </summary>
        IList<IPackage> PrioritizePackages(ICollection<IPackage> packages);

    }
}
