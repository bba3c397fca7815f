using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Game
{
	/// <summary>
	/// The "ContentPackages" game context model: the content packages the server offers.
	/// </summary>
	public class ContentPackages : GameContextModel<ContentPackagesMessage, ContentPackages>
	{
		public List<PackageMessage> Packages
		{
			get { return Data != null ? Data.packages : null; }
		}
	}
}
