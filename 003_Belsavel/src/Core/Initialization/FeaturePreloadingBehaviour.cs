using System.Collections;
using UnityEngine;
using UnityEngine.Events;

namespace Belsavel.Core.Initialization
{
	/// <summary>
	/// Loads the feature prefabs listed on it as children, one after another, when it starts, and
	/// raises OnFeaturesFinishedLoading once all have loaded or failed.
	/// </summary>
	public class FeaturePreloadingBehaviour : MonoBehaviour
	{
		[SerializeField]
		private string[] _featurePrefabNames = new string[0];

		[SerializeField]
		private UnityEvent _onFeaturesFinishedLoading = new UnityEvent();

		public UnityEvent OnFeaturesFinishedLoading
		{
			get { return _onFeaturesFinishedLoading; }
		}

		public bool IsFinished { get; private set; }

		private void Start()
		{
			StartCoroutine(LoadFeatures());
		}

		private IEnumerator LoadFeatures()
		{
			foreach (var prefabName in _featurePrefabNames ?? new string[0])
			{
				bool done = false;
				PrefabLoader.InstantiateOnObject(gameObject, prefabName, loaded => done = true, null, () => done = true);
				while (!done)
				{
					yield return null;
				}
			}
			IsFinished = true;
			_onFeaturesFinishedLoading.Invoke();
		}
	}
}
