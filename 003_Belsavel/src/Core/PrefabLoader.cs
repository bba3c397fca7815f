using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Core
{
	/// <summary>
	/// Instantiates prefabs by name onto a parent object. An object pool is asked first; otherwise
	/// the prefab "name.prefab" is loaded through the asset manager (its bundle when a local bundle
	/// holds it, else Resources) and, failing that, the fallback prefab is used. DestroyObject gives
	/// an instance back to its pool when the pool has room. As a component it loads onto its own
	/// object with its own coroutines, so StopAllCoroutines drops the loads in progress.
	/// </summary>
	public class PrefabLoader : MonoBehaviour
	{
		public static event PrefabLoaderFailureEventHandler LoadFailed;

		private static PrefabGCManager _gcManager;
		private static IPrefabObjectInstantiator _instantiator;

		public static PrefabGCManager GCManager
		{
			get
			{
				if (_gcManager == null)
				{
					_gcManager = new PrefabGCManager();
				}
				return _gcManager;
			}
		}

		public static IPrefabObjectInstantiator Instantiator
		{
			get
			{
				if (_instantiator == null)
				{
					_instantiator = new CoroutineObjectInstantiator(LoadPrefab);
				}
				return _instantiator;
			}
			set { _instantiator = value; }
		}

		public static IPrefabLoadRequest InstantiateOnObject(GameObject parentObject, string prefabName, Action<GameObject> callback = null, GameObject fallbackPrefab = null, Action failedCallback = null, PrefabObjectPoolingConfig poolConfig = default(PrefabObjectPoolingConfig), bool worldPositionStays = false)
		{
			if (string.IsNullOrEmpty(prefabName))
			{
				if (failedCallback != null)
				{
					failedCallback();
				}
				return NullPrefabLoadRequest.Instance;
			}
			return Instantiator.CreateLoadRequest(GCManager, parentObject, prefabName, fallbackPrefab, callback, failedCallback, poolConfig, worldPositionStays);
		}

		/// <summary>
		/// Loads the prefab onto this object; a pooled instance is handed over at once.
		/// </summary>
		public IPrefabLoadRequest InstantiateObject(string prefabName, Action<GameObject> callback)
		{
			if (string.IsNullOrEmpty(prefabName))
			{
				return NullPrefabLoadRequest.Instance;
			}
			var pooled = ObjectPoolFactory.GetObjectPool(string.Empty).InstantiateOnObject(gameObject, prefabName);
			if (pooled != null)
			{
				if (callback != null)
				{
					callback(pooled);
				}
				return NullPrefabLoadRequest.Instance;
			}
			var helper = CoroutineHelper.StartCoroutineWithBehaviour(LoadPrefab(gameObject, prefabName, null, callback, null, false), this);
			return new PrefabLoadRequest(helper);
		}

		private static IEnumerator LoadPrefab(GameObject parentObject, string prefabName, GameObject fallbackPrefab, Action<GameObject> callback, Action failedCallback, bool worldPositionStays)
		{
			var request = AssetManager.Instance.LoadAsset(prefabName + ".prefab", typeof(GameObject), true);
			while (!request.IsFinished)
			{
				yield return null;
			}
			// A parent destroyed while the prefab loaded (its scene unloaded) takes the load with it.
			if (!ReferenceEquals(parentObject, null) && parentObject == null)
			{
				yield break;
			}

			GameObject instance = null;
			if (string.IsNullOrEmpty(request.Error))
			{
				var prefab = request.Asset<GameObject>();
				if (prefab != null)
				{
					instance = UnityEngine.Object.Instantiate(prefab);
					instance.name = prefab.name;
				}
			}

			if (instance == null)
			{
				OnLoadFailed(parentObject, new PrefabLoaderFailureEventArgs(prefabName));
				if (failedCallback != null)
				{
					failedCallback();
				}
				instance = InstantiateFallbackPrefab(fallbackPrefab);
				if (instance == null)
				{
					yield break;
				}
			}

			if (parentObject != null)
			{
				instance.transform.SetParent(parentObject.transform, worldPositionStays);
			}
			GCManager.Track(prefabName, instance);

			if (callback != null)
			{
				callback(instance);
			}
		}

		public static GameObject InstantiateFallbackPrefab(GameObject fallbackPrefab)
		{
			return fallbackPrefab != null ? UnityEngine.Object.Instantiate(fallbackPrefab) : null;
		}

		public static void OnLoadFailed(GameObject sender, PrefabLoaderFailureEventArgs e)
		{
			if (LoadFailed != null)
			{
				LoadFailed(sender, e);
			}
		}

		public static void DestroyObject(GameObject instance, string prefabName)
		{
			DestroyObject(instance, prefabName, new PrefabObjectPoolingConfig(string.Empty, string.Empty, 0));
		}

		/// <summary>
		/// The pool limit for the prefab is looked up by name; a prefab without one is destroyed.
		/// </summary>
		public static void DestroyObject(GameObject instance, string prefabName, Dictionary<string, int> poolLimits)
		{
			int limit = 0;
			if (poolLimits != null && prefabName != null)
			{
				poolLimits.TryGetValue(prefabName, out limit);
			}
			DestroyObject(instance, prefabName, limit, string.Empty);
		}

		public static void DestroyObject(GameObject instance, string prefabName, int poolLimit, string poolKey)
		{
			DestroyObject(instance, prefabName, new PrefabObjectPoolingConfig(poolKey, string.Empty, poolLimit));
		}

		public static void DestroyObject(GameObject instance, string prefabName, PrefabObjectPoolingConfig poolConfig)
		{
			if (instance == null)
			{
				return;
			}
			if (poolConfig.objectPoolingLimit > 0 && prefabName != null)
			{
				var pool = ObjectPoolFactory.GetObjectPool(poolConfig.objectPoolKey);
				if (pool.AddObject(instance, poolConfig.objectPoolingPrefix + prefabName, poolConfig.objectPoolingLimit))
				{
					return;
				}
			}
			UnityEngine.Object.Destroy(instance);
		}
	}
}
