using System;
using System.Collections;
using UnityEngine;

namespace Belsavel.Core
{
	/// <summary>
	/// Loads materials by name ("name.mat" through the asset manager) and hands them to a callback
	/// or sets them as the shared material of a renderer. A load tied to an object is dropped when
	/// the object is destroyed before it finishes.
	/// </summary>
	public static class MaterialLoader
	{
		public static void LoadMaterial(string materialName, Action<Material> callback)
		{
			CoroutineHelper.StartCoroutine(LoadMaterialAsync(null, false, materialName, callback));
		}

		public static void LoadMaterialOnObject(GameObject onObject, string materialName, Action<Material> callback)
		{
			if (onObject == null)
			{
				return;
			}
			CoroutineHelper.StartCoroutine(LoadMaterialAsync(onObject, true, materialName, callback));
		}

		public static void LoadMaterialWithRenderer(string materialName, Renderer renderer, Action<Material> callback = null)
		{
			LoadMaterial(materialName, ApplyToRenderer(renderer, callback));
		}

		public static void LoadMaterialOnObjectWithRenderer(GameObject onObject, string materialName, Renderer renderer, Action<Material> callback = null)
		{
			LoadMaterialOnObject(onObject, materialName, ApplyToRenderer(renderer, callback));
		}

		/// <summary>
		/// The renderer is checked again on arrival since it may be destroyed while loading; the
		/// callback still runs, with null on failure.
		/// </summary>
		private static Action<Material> ApplyToRenderer(Renderer renderer, Action<Material> callback)
		{
			return material =>
			{
				if (material != null && renderer != null)
				{
					renderer.sharedMaterial = material;
				}
				if (callback != null)
				{
					callback(material);
				}
			};
		}

		private static IEnumerator LoadMaterialAsync(GameObject onObject, bool tiedToObject, string materialName, Action<Material> callback)
		{
			var request = AssetManager.Instance.LoadAsset(materialName + ".mat", typeof(Material), true);
			while (!request.IsFinished)
			{
				yield return null;
			}
			if (tiedToObject && onObject == null)
			{
				yield break;
			}
			Material material = string.IsNullOrEmpty(request.Error) ? request.Asset<Material>() : null;
			if (material == null)
			{
				Debug.LogWarning("MaterialLoader: cannot load material " + materialName);
			}
			if (callback != null)
			{
				callback(material);
			}
		}
	}
}
