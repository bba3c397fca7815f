/*
 * Collects the renderers under a target object, gives each a MeshMergeComponent if it has none,
 * and passes the tracked components to the MeshMergeManager singleton to register, unregister,
 * disable or re-enable them. The base controller uses its own object as the target during Awake.
 * The cell variant waits until its cell item has finished loading and uses the loaded object as
 * the target. Disabling is reference counted, so each DisableMerge call needs a matching
 * ReenableMerge before merging resumes.
 */
#region Using

using System.Collections.Generic;
using System;

using UnityEngine;

using Belsavel.CellBoard;

#endregion // Using

namespace Belsavel.Core.MeshMerge
{
	//
	//==============================================================================================================
	//
	public class MeshMergeControllerBase : MonoBehaviour
	{
		//
		//==========================================================================================================
		//
		#region Member Variables
		
		private List<MeshMergeComponent> _meshMergeComponents = new List<MeshMergeComponent>();
			
		/// <summary>
		/// Set by the first DisableMerge and reset only in Awake; until it is set, ReenableMerge
		/// skips the ref count and re-enables the components directly.
		/// </summary>
		private bool _hasDisabledMerge = false;
		
		#endregion // Member Variables
		
		//
		//==========================================================================================================
		//
		#region Public Properties
		
		protected GameObject Target
		{
			get;
			set;
		}
		
		/// <summary>
		/// Counts DisableMerge calls that no ReenableMerge has matched yet; components are
		/// re-enabled only once it is back to zero.
		/// </summary>
		private int DisableMergeRefCount
		{
			get;
			set;
		}
		
		#endregion // Public Properties
		
		//
		//==========================================================================================================
		//
		#region MonoBehaviour
		
		void Awake()
		{
			_hasDisabledMerge = false;

			HandleAwake();
		}

		protected virtual void HandleAwake()
		{
			// The base behaviour merges the renderers under this object itself;
			// MeshMergeControllerCell overrides this to use the loaded cell item instead.
			Target = this.gameObject;

			RefreshMeshMergeComponents();
		}
		
		void OnDestroy()
		{
			HandleOnDestroy();
		}

		protected virtual void HandleOnDestroy()
		{
		}
		
		#endregion // MonoBehaviour
		
		//
		//==========================================================================================================
		//
		#region Public Methods
		
		public void RefreshMeshMergeComponents()
		{
			if(Target != null)
			{
				MeshRenderer[] meshRenderers = Target.GetComponentsInChildren<MeshRenderer>();
				
				SkinnedMeshRenderer[] skinnedMeshRenderers = Target.GetComponentsInChildren<SkinnedMeshRenderer>();
				// Mesh renderers fill the front of the array and skinned ones follow at offset
				// meshRenderers.Length; with 3 and 2 the skinned renderers land at indices 3 and
				// 4.
				Renderer[] renderers = new Renderer[meshRenderers.Length + skinnedMeshRenderers.Length];
				
				if(!meshRenderers.IsEmpty())
				{
					meshRenderers.CopyTo(renderers, 0);
				}
				
				if(!skinnedMeshRenderers.IsEmpty())
				{
					skinnedMeshRenderers.CopyTo(renderers, meshRenderers.Length);
				}
				
				for(int i = 0; i < renderers.Length; i++)
				{
					// Only renderers without a MeshMergeComponent get one, and only those new
					// components join the list, so refreshing the same target again adds nothing;
					// a renderer that already carried one is not tracked by this controller.
					if(!(renderers[i].gameObject.GetComponent(typeof(MeshMergeComponent))))
					{
						_meshMergeComponents.Add(renderers[i].gameObject.AddComponent(typeof(MeshMergeComponent)) as MeshMergeComponent);
					}
				}
			}
		}

		public void Register()
		{
			if(MeshMergeManager.Instance == null)
			{
				return;
			}

			for(int i = 0; i < _meshMergeComponents.Count; ++i)
			{
				// Inactive objects are left out of registration, whereas Unregister releases every
				// tracked component whatever its active state.
				if(_meshMergeComponents[i] != null && _meshMergeComponents[i].gameObject.activeInHierarchy)
				{
					MeshMergeManager.Instance.Register(_meshMergeComponents[i]);
				}
			}
		}

		public void Unregister()
		{
			if(MeshMergeManager.Instance == null)
			{
				return;
			}

			for(int i = 0; i < _meshMergeComponents.Count; ++i)
			{
				if(_meshMergeComponents[i] != null)
				{
					MeshMergeManager.Instance.Unregister(_meshMergeComponents[i]);
				}
			}
		}
		
		public void DisableMerge()
		{
			_hasDisabledMerge = true;
			DisableMergeRefCount++;

			for(int i = 0; i < _meshMergeComponents.Count; ++i)
			{
				if(_meshMergeComponents[i] != null)
				{
					_meshMergeComponents[i].DisableMerge();
				}
			}
		}

		public void ReenableMerge()
		{
			if(_hasDisabledMerge)
			{
				// Example: two DisableMerge calls leave the count at 2; the first ReenableMerge
				// drops it to 1 and returns early, and the second reaches 0 and re-enables the
				// components.
				DisableMergeRefCount--;

				// if we are still disabled, do not re-enable
				if(DisableMergeRefCount > 0)
				{
					return;
				}
				else if(DisableMergeRefCount < 0)
				{
					// Extra ReenableMerge calls would push the count below zero; clamping it lets
					// a later DisableMerge count up from 1 again.
					DisableMergeRefCount = 0;
				}
			}

			for(int i = 0; i < _meshMergeComponents.Count; ++i)
			{
				if(_meshMergeComponents[i] != null)
				{
					_meshMergeComponents[i].ReenableMerge();
				}
			}
		}
		
		#endregion // Public Methods
	}

	//
	//==============================================================================================================
	//
	public class MeshMergeControllerCell : MeshMergeControllerBase
	{
		//
		//==========================================================================================================
		//
		#region Member Variables

		private CellItem _cellItemReference;

		#endregion // Member Variables

		//
		//==========================================================================================================
		//
		#region MeshMergeControllerBase
		
		protected override void HandleAwake()
		{
			// intentionally skiping the base.HandleAwake()
			
			Cell cell = this.gameObject.GetRequiredComponent<Cell>();
			// Target stays null until the item has loaded, so no components are collected before
			// then.
			_cellItemReference = cell.item;
			
			if(_cellItemReference.IsLoadingItem)
			{
				// While the item is still loading, collection waits for CellItemLoaded; otherwise
				// it runs at once.
				_cellItemReference.CellItemLoaded += HandleCellItemLoaded;
			}
			else
			{
				HandleCellItemLoaded();
			}
		}
		
		protected override void HandleOnDestroy()
		{
			// Unsubscribes on both paths, because the handler is still attached if the object is
			// destroyed before loading ends.
			_cellItemReference.CellItemLoaded -= HandleCellItemLoaded;

			base.HandleOnDestroy();
		}
		
		#endregion // MeshMergeControllerBase
		
		//
		//==========================================================================================================
		//
		#region Helper
		
		private void HandleCellItemLoaded()
		{
			// If loading produced no object, Target and the tracked list are left as they were.
			if(_cellItemReference.LoadedItem != null)
			{
				Target = _cellItemReference.LoadedItem;

				RefreshMeshMergeComponents();
			}
		}
		
		#endregion // Helper
	}
}
