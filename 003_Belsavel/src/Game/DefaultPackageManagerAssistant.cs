using System.Collections.Generic;
using System.Linq;
using Belsavel.Core;

namespace Belsavel.Game
{
	/// <summary>
	/// Orders packages by priority (lower first), then by the level that unlocks them.
	/// </summary>
	public class DefaultPackageManagerAssistant : IPackageManagerAssistant
	{
		public IList<IPackage> PrioritizePackages(ICollection<IPackage> packages)
		{
			return packages.OrderBy(p => p.Priority).ThenBy(p => p.MinLevel).ToList();
		}
	}
}
