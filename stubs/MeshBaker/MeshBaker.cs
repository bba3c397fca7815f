// Stands in for MeshBaker (global MB2_/MB3_ types): keeps the set of baked objects and hides their own renderers; no mesh is built.
using System.Collections.Generic;
using UnityEngine;

public class MB2_UpdateSkinnedMeshBoundsFromBounds : MonoBehaviour
{
	public List<GameObject> objects = new List<GameObject>();
}

public class MB3_MeshBakerRoot : MonoBehaviour { }

public class MB3_MeshBakerCommon : MB3_MeshBakerRoot
{
	protected readonly List<GameObject> baked = new List<GameObject>();

	public void ClearMesh() { baked.Clear(); }

	public bool AddDeleteGameObjects(GameObject[] gos, GameObject[] deleteGOs, bool disableRendererInSource = true)
	{
		if (deleteGOs != null) foreach (var go in deleteGOs) baked.Remove(go);
		if (gos == null) return true;
		foreach (var go in gos)
		{
			if (go == null || baked.Contains(go)) continue;
			baked.Add(go);
			var renderer = go.GetComponent<Renderer>();
			if (disableRendererInSource && renderer != null) renderer.enabled = false;
		}
		return true;
	}

	// No renderer: the combined mesh is not built.
	public void Apply() { }
}

public class MB3_MeshBaker : MB3_MeshBakerCommon { }
