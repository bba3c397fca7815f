/*
 * Keeps one list of mesh-merge components per key, where the key comes from the shared material
 * name of the component's original renderer plus a suffix for skinned parts. Register files a
 * component under its key and Unregister searches every list for it. A list left empty by
 * Unregister stays in the map.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Core.MeshMerge
{
	/// <summary>
	/// Groups the registered mesh parts by their material: each group is what one merged mesh
	/// would be drawn from.
	/// </summary>
	public class MeshMergeManager : Singleton<MeshMergeManager>
	{
		private readonly Dictionary<string, List<MeshMergeComponent>> _groups = new Dictionary<string, List<MeshMergeComponent>>();

		public void Register(MeshMergeComponent component)
		{
			// Null and merge-disabled components are never grouped; registering the same component
			// twice adds it only once because of the Contains check.
			if (component == null || component.IsMergeDisabled)
			{
				return;
			}
			string key = GroupKey(component);
			List<MeshMergeComponent> group;
			if (!_groups.TryGetValue(key, out group))
			{
				_groups[key] = group = new List<MeshMergeComponent>();
			}
			if (!group.Contains(component))
			{
				group.Add(component);
			}
		}

		public void Unregister(MeshMergeComponent component)
		{
			foreach (var pair in _groups)
			{
				// Removes the component from the first group that holds it; a component found in
				// no group leaves the map unchanged.
				if (pair.Value.Remove(component))
				{
					return;
				}
			}
		}

		private static string GroupKey(MeshMergeComponent component)
		{
			Renderer renderer = component.OriginalMeshRenderer;
			Material material = renderer != null ? renderer.sharedMaterial : null;
			// Parts with the same material name share a group. For example, a skinned part using
			// material "Stone" gets "Stone/skinned", and a part with no renderer or material gets
			// "none".
			return (material != null ? material.name : "none") + (component.IsSkinned ? "/skinned" : "");
		}
	}
}
