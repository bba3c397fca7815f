using UnityEngine;

namespace Belsavel.Core
{
	/// <summary>
	/// Instantiates a prefab from Resources under an optional parent.
	/// </summary>
	public static class ResourcesUtils
	{
		public static GameObject Load(string path, GameObject parent, bool worldPositionStays)
		{
			return Instantiate(Resources.Load<GameObject>(path), path, parent, worldPositionStays);
		}

		/// <summary>
		/// The prefab is asked for as a T, so it carries that component.
		/// </summary>
		public static T Load<T>(string path, GameObject parent, bool worldPositionStays) where T : Component
		{
			var prefab = Resources.Load<T>(path);
			var instance = Instantiate(prefab != null ? prefab.gameObject : null, path, parent, worldPositionStays);
			return instance != null ? instance.GetComponent<T>() : null;
		}

		private static GameObject Instantiate(GameObject prefab, string path, GameObject parent, bool worldPositionStays)
		{
			if (prefab == null)
			{
				Debug.LogError("ResourcesUtils: no prefab at Resources/" + path);
				return null;
			}
			var instance = Object.Instantiate(prefab);
			instance.name = prefab.name;
			if (parent != null)
			{
				instance.transform.SetParent(parent.transform, worldPositionStays);
			}
			return instance;
		}

	}
}
