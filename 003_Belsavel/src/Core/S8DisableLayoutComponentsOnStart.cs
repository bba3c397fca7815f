using UnityEngine;
using Belsavel.UI;

namespace Belsavel.Core
{
	/// <summary>
	/// S8 disable layout components: to be used rather than OnEnable for objects that are always active.
	/// </summary>
	public class S8DisableLayoutComponentsOnStart : S8DisableLayoutComponents
	{
		#region Unity Lifecycle Methods

		/// <summary>
		/// Starts the checking.
		/// </summary>
		void Start( )
		{
			// Start runs once per component, so checking happens only on the first activation.
			StartChecking( );
		}

		#endregion
	}
}
