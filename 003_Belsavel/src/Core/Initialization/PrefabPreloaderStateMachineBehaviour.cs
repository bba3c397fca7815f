/*
 * Runs prefab preloading while an Animator state is active. Entering the state gets or adds a
 * PrefabPreloader on the animator's GameObject, hands it preloadData and starts it; on completion
 * the named bool parameter is set true. Exiting the state or destroying the behaviour unsubscribes
 * and destroys that preloader.
 */
using UnityEngine;
using UnityEngine.Assertions;

namespace Belsavel.Core.Initialization
{
	public class PrefabPreloaderStateMachineBehaviour : StateMachineBehaviour
	{
		[DisableInspectorOnPlay]
		public PrefabPreloaderData preloadData;

		[DisableInspectorOnPlay]
		public string parameterName;


		private PrefabPreloader _preloader;
		private Animator _animator;

		public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			// Returns before touching the animator when data is missing or preloading on start is
			// off, so nothing is created or subscribed.
			if (preloadData == null || preloadData.preloadPrefabsOnStart == false)
			{
				return;
			}
			_preloader = animator.gameObject.GetOrAddComponent<PrefabPreloader>();
			_animator = animator;

			if (string.IsNullOrEmpty(parameterName) == false)
			{
				_preloader.ProgressCompleteEvent += HandleProgressCompleteEvent;
			}

			_preloader.PreloadData = preloadData;
			_preloader.PreloadPrefabs();
		}

		public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
			CleanUpState();
		}

		void OnDestroy()
		{
			CleanUpState();
		}

		void CleanUpState()
		{
			if (_preloader != null)
			{
				_preloader.ProgressCompleteEvent -= HandleProgressCompleteEvent;
				Object.Destroy(_preloader);
				_preloader = null;
			}
		}


		void HandleProgressCompleteEvent(IProgressNotifier notifier)
		{
			if (string.IsNullOrEmpty(parameterName))
			{
				return;
			}
			_animator.SetBool(parameterName, true);
		}
	}
}
