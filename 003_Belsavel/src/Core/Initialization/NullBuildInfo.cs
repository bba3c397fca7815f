/*
 * Placeholder IBuildInfo with read-only properties: build number zero and empty strings for the
 * git path, branches and hashes.
 */
using System;

using UnityEngine;

namespace Belsavel.Core.Initialization
{
	public class NullBuildInfo : IBuildInfo
	{
		#region IBuildInfo implementation

		public int BuildNumber
		{
			get { return 0; }
		}

		public string BuildTime
		{
			// A default DateTime is its minimum value, so this returns the same fixed string on
			// every call.
			get { return (new DateTime()).ToString("MM/dd,HH:mm"); }
		}

		public string GitPath
		{
			get { return string.Empty; }
		}

		public string SharedBranchName
		{
			get { return string.Empty; }
		}

		public string GameBranchName
		{
			get { return string.Empty; }
		}

		public string SharedCommitHash
		{
			get { return string.Empty; }
		}

		public string GameCommitHash
		{
			get { return string.Empty; }
		}

		#endregion
	}
}
