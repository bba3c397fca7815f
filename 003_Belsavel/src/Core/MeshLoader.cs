/*
 * Loads a mesh asset by name through AssetManager in a coroutine and hands it to a callback,
 * optionally assigning it to a MeshFilter. The static helpers get a MeshLoader component on the
 * target object, and the load itself runs on CoroutineHelper.
 */
using UnityEngine;

namespace Belsavel.Core
{

using System;
using System.Collections;

public class MeshLoader : MonoBehaviour {

	public static void LoadMeshOnObjectWithMeshFilter(GameObject onObject, string meshName, MeshFilter meshFilter, Action<Mesh> callback = null)
	{
		// With a null filter or object, the method returns at once and the callback is never
		// invoked.
		if (meshFilter == null) { return; }
		if (onObject == null) { return; }

		LoadMeshOnGameObject(onObject, meshName, (Mesh mesh) => {
			// The filter is checked again because it may have been destroyed while the load was
			// running; a failed load leaves the old mesh in place.
			if (mesh != null && meshFilter != null) {
				meshFilter.sharedMesh = mesh;
			}

			// The callback still runs, receiving null, when the load fails.
			if (callback != null)
			{
				callback(mesh);
			}
		});
	}

	public static void LoadMeshOnGameObject(GameObject gameObject, string meshName, System.Action<Mesh> callback)
	{
		MeshLoader loader = gameObject.GetOrAddComponent< MeshLoader>();
		loader.LoadMesh(meshName, callback);
	}

   	void LoadMesh(string meshName, System.Action<Mesh> callback)
	{
		CoroutineHelper.StartCoroutine(LoadMeshAsync(meshName, callback));
	}

	private static IEnumerator LoadMeshAsync(string meshName, System.Action<Mesh> callback)
	{
		// The ".asset" extension is appended, so callers pass the bare mesh name.
		AssetLoadRequest request = AssetManager.Instance.LoadAsset(meshName + ".asset");
		yield return CoroutineHelper.StartCoroutine(request);
		Mesh mesh = null;

		// Any error leaves the mesh null rather than throwing.
		if (string.IsNullOrEmpty(request.Error))
		{
			mesh = request.Asset<Mesh> ();
		}

		if (callback != null)
		{
			callback(mesh);
		}
	}
}

}
