using System.Collections.Generic;

namespace Belsavel.Core
{
	/// <summary>
	/// A content package read from its message: a named set of asset bundles.
	/// </summary>
	public class Package : IPackage
	{
		public Package(PackageMessage message)
		{
			Name = message.name;
			Bundles = message.bundles ?? new List<string>();
			Priority = message.priority;
			MinLevel = message.minLevel;
			RequiresForceDownload = message.requiresForceDownload;
		}

		public IList<string> Bundles { get; private set; }

		public string Name { get; private set; }

		public int Priority { get; private set; }

		public int MinLevel { get; private set; }

		public bool RequiresForceDownload { get; private set; }
	}
}
