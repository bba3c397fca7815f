/*
 * Tracks the MeshMergeComponents for one Cell's loaded item and passes register, unregister,
 * disable and re-enable calls on to them. Awake subscribes to the cell item's load event. When
 * that event fires, each MeshRenderer under the loaded item gets a MeshMergeComponent, added if it
 * is absent, and the component is stored in a list. Register sends only components active in the
 * hierarchy to MeshMergeManager, while the other calls reach every non-null one. DisableMerge
 * calls stack through a counter, so merging resumes only after the same number of ReenableMerge
 * calls.
 */
using System.Collections.Generic;
using Belsavel.CellBoard;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.Core.MeshMerge
{
	public class MeshMergeController : MonoBehaviour
	{
		#region Private Fields

		private CellItem _cellItemReference;

		private List<MeshMergeComponent> _meshMergeComponents = new List<MeshMergeComponent>();
		private bool _hasDisabledMerge;

		#endregion
		
		#region Properties

		private int DisableMergeRefCount { get; set; }

		#endregion
		
		#region Lifecycle

		private void Awake()
		{
			Cell cell = gameObject.GetRequiredComponent<Cell>();
			_cellItemReference = cell.item;
			_cellItemReference.CellItemLoaded += HandleCellItemLoaded;
			_hasDisabledMerge = false;
		}

		private void HandleCellItemLoaded()
		{
			if (_cellItemReference.LoadedItem != null)
			{
				MeshRenderer[] meshRenderers = _cellItemReference.LoadedItem.GetComponentsInChildren<MeshRenderer>();
				for (int i = 0; i < meshRenderers.Length; i++)
				{
					_meshMergeComponents.Add(meshRenderers[i].gameObject.GetOrAddComponent(typeof(MeshMergeComponent)) as MeshMergeComponent);
				}
			}
		}

		private void OnDestroy()
		{
			_cellItemReference.CellItemLoaded -= HandleCellItemLoaded;
		}

		#endregion

		#region Public Methods

		public void Register()
		{
			for (int i = 0; i < _meshMergeComponents.Count; i++)
			{
				if (_meshMergeComponents[i] != null && _meshMergeComponents[i].gameObject.activeInHierarchy)
				{
					MeshMergeManager.Instance.Register(_meshMergeComponents[i]);
				}
			}
		}

		public void Unregister()
		{
			for (int i = 0; i < _meshMergeComponents.Count; i++)
			{
				if (_meshMergeComponents[i] != null)
				{
					MeshMergeManager.Instance.Unregister(_meshMergeComponents[i]);
				}
			}
		}

		public void DisableMerge()
		{
			_hasDisabledMerge = true;
			DisableMergeRefCount += 1;
			for (int i = 0; i < _meshMergeComponents.Count; i++)
			{
				if (_meshMergeComponents[i] != null)
				{
					_meshMergeComponents[i].DisableMerge();
				}
			}
		}

		public void ReenableMerge()
		{
			// Before any DisableMerge call, ReenableMerge skips the counter and re-enables at
			// once. After two disables the count is 2: the first re-enable drops it to 1 and
			// returns, and the second reaches 0 and re-enables the components.
			if (_hasDisabledMerge)
			{
				DisableMergeRefCount -= 1;
				if (DisableMergeRefCount > 0)
				{
					return;
				}
				else if (DisableMergeRefCount < 0)
				{
					DisableMergeRefCount = 0;
				}
			}

			for (int i = 0; i < _meshMergeComponents.Count; i++)
			{
				if (_meshMergeComponents[i] != null)
				{
					_meshMergeComponents[i].ReenableMerge();
				}
			}
		}

		#endregion
	}
}
