using UnityEngine;
using Belsavel.UI;

namespace Belsavel.Core
{
	/// <summary>
	/// S8 disable layout components on enable; please look at the base class for more info.
	/// </summary>
	public class S8DisableLayoutComponentsOnEnable : S8DisableLayoutComponents
	{
		#region Unity Lifecycle Methods

		/// <summary>
		/// Starts the checking.
		/// </summary>
		void OnEnable( )
		{
			// Runs on every activation. OnDisable has already re-enabled the layout components, so
			// each activation lays out again before they are switched off.
			StartChecking( );
		}

		#endregion
	}
}
