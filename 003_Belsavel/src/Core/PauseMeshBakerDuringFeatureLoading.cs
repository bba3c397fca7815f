using UnityEngine;
using Belsavel.Core.Initialization;

namespace Belsavel.Core
{
	/// <summary>
	/// Pause/resume mesh baking when preloading is complete.
	/// </summary>
	public class PauseMeshBakerDuringFeatureLoading : MonoBehaviour
	{
		#pragma warning disable 0649 // Field never assigned to, will always be assigned through the inspector

		[SerializeField]
		private FeaturePreloadingBehaviour _featurePreloader; //!< The FeaturePreloader we will monitor. 

		[SerializeField]
		private MeshBakerManager[] _meshBakerManagers; //!< The MeshBaker managers we'll control during loading.

		#pragma warning restore 0649

		/// <summary>
		/// Awake this instance.
		/// </summary>
		void Awake()
		{
			// If no preloader or mesh baker managers, we bail.
			if( ( _featurePreloader == null ) || ( _meshBakerManagers == null ) || ( _meshBakerManagers.Length == 0 ) )
			{
				// Removes only this component, not its GameObject.
				Destroy( this );
				return;
			}

			// This handler is the only place that resumes the managers, so they stay paused until
			// the preloader raises this event.
			_featurePreloader.OnFeaturesFinishedLoading.AddListener( HandleFeatureFinishedLoading );

			// We need to pause all our regisitered mesh bakers.
			foreach( var meshBakerManager in _meshBakerManagers )
			{
				meshBakerManager.PauseBaking();
			}
		}

		/// <summary>
		/// Handles the feature finished loading.
		/// </summary>
		void HandleFeatureFinishedLoading()
		{
			// Cleanly remove ourselves.
			_featurePreloader.OnFeaturesFinishedLoading.RemoveListener( HandleFeatureFinishedLoading );

			foreach( var meshBakerManager in _meshBakerManagers )
			{
				meshBakerManager.ResumeBaking();
			}

			// The component has nothing left to do once baking has resumed.
			Destroy( this );
		}
	}

}
