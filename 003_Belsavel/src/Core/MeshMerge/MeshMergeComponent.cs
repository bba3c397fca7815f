using UnityEngine;

namespace Belsavel.Core.MeshMerge
{
	/// <summary>
	/// One mesh part of a board item that may be merged with others of the same material; while
	/// merging is disabled (e.g. during a tap animation) it stays out of the merge.
	/// </summary>
	public class MeshMergeComponent : MonoBehaviour, IMeshData
	{
		private bool _mergeDisabled;

		public Mesh OriginalMesh
		{
			get
			{
				MeshFilter filter = GetComponent<MeshFilter>();
				if (filter != null)
				{
					return filter.sharedMesh;
				}
				SkinnedMeshRenderer skinned = GetComponent<SkinnedMeshRenderer>();
				return skinned != null ? skinned.sharedMesh : null;
			}
		}

		public Renderer OriginalMeshRenderer
		{
			get { return GetComponent<Renderer>(); }
		}

		public bool IsSkinned
		{
			get { return GetComponent<SkinnedMeshRenderer>() != null; }
		}

		public bool IsMergeDisabled
		{
			get { return _mergeDisabled; }
		}

		public void DisableMerge()
		{
			if (_mergeDisabled)
			{
				return;
			}
			_mergeDisabled = true;
			MeshMergeManager.Instance.Unregister(this);
		}

		public void ReenableMerge()
		{
			if (!_mergeDisabled)
			{
				return;
			}
			_mergeDisabled = false;
			if (gameObject.activeInHierarchy)
			{
				MeshMergeManager.Instance.Register(this);
			}
		}

		private void OnDestroy()
		{
			if (MeshMergeManager.IsInstantiated())
			{
				MeshMergeManager.Instance.Unregister(this);
			}
		}
	}
}
