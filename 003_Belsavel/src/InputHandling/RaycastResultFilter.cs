/*
 * Holds a global filter mode, an object blacklist, an object whitelist and a layer whitelist, and
 * uses them to prune a list of UI raycast hits in place. Callers set filterMode and fill the
 * lists. FilterRaycastResults then leaves hits untouched in NORMAL mode and filters them in every
 * other mode. The mode and all three lists are reset on Awake, on level load and on destroy, so a
 * filter set in one scene does not carry into the next.
 */
using Belsavel.Core;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Belsavel.InputHandling
{
	/// <summary>
	/// This is the class you use to set the raycast filter
	/// </summary>
	public class RaycastResultFilter : Singleton<RaycastResultFilter>
	{
		public enum FilterMode
		{
			NORMAL,
			ALL_BUT_BLACK_LISTED,
			NONE_BUT_WHITE_LISTED,
			NONE_BUT_WHITE_LISTED_LAYER,
			NONE_BUT_WHITE_LISTED_OBJECT_AND_LAYER
		}

		/// <summary>
		/// Read on every FilterRaycastResults call, so a change takes effect on the next raycast
		/// without clearing any list.
		/// </summary>
		public FilterMode filterMode;
		
		/// <summary>
		/// The add and remove methods return the HashSet result: adding an object already listed
		/// returns false, and so does removing an absent one.
		/// </summary>
		[SerializeField] private HashSet<GameObject> _whiteList = new HashSet<GameObject>();
		[SerializeField] private HashSet<GameObject> _blackList = new HashSet<GameObject>();
		/// <summary>
		/// Entries are compared with each hit's GameObject.layer, an int converted to LayerMask, so
		/// an entry must hold the layer number itself (layer 5 is stored as 5, not as the bit mask
		/// 32).
		/// </summary>
		[SerializeField] private HashSet<LayerMask> _layerWhiteList = new HashSet<LayerMask>();

		/// <summary>
		/// Scratch list reused by the single-list filters to avoid allocating on each call; its
		/// contents only mean something during one call.
		/// </summary>
		private List<RaycastResult> _cachedResultList = new List<RaycastResult>();

		private void Awake()
		{
			Reset();
		}

		private void OnLevelWasLoaded(int level)
		{
			Reset();
		}

		protected override void OnDestroy()
		{
			Reset();
		}

		private void Reset()
		{
			filterMode = FilterMode.NORMAL;
			ClearWhiteList();
			ClearBlackList();
			ClearLayerWhiteList();
		}

		public bool AddToWhiteList(GameObject gameObject)
		{
			return _whiteList.Add(gameObject);
		}

		public bool RemoveFromWhiteList(GameObject gameObject)
		{
			return _whiteList.Remove(gameObject);
		}

		public void ClearWhiteList()
		{
			_whiteList.Clear();
		}

		public bool AddToBlackList(GameObject gameObject)
		{
			return _blackList.Add(gameObject);
		}

		public bool RemoveFromBlackList(GameObject gameObject)
		{
			return _blackList.Remove(gameObject);
		}

		public void ClearBlackList()
		{
			_blackList.Clear();
		}

		public bool AddToLayerWhiteList(LayerMask layer)
		{
			return _layerWhiteList.Add(layer);
		}

		public bool RemoveFromLayerWhiteList(LayerMask layer)
		{
			return _layerWhiteList.Remove(layer);
		}

		public void ClearLayerWhiteList()
		{
			_layerWhiteList.Clear();
		}

		public void FilterRaycastResults(List<RaycastResult> raycastResults)
		{
			// While the debug menu is active, filtering is skipped entirely and every hit passes,
			// whatever the mode.
			if (InGameDebugMenuListener.Instance.IsActivated())
			{
				return;
			}

		    switch (filterMode)
		    {
		        case FilterMode.NORMAL:
		            // nothing
		            break;
		        case FilterMode.ALL_BUT_BLACK_LISTED:
		            HandleAllButBlackListed(raycastResults);
		            break;
		        case FilterMode.NONE_BUT_WHITE_LISTED:
		            HandleNoneButWhiteListed(raycastResults);
		            break;
			    case FilterMode.NONE_BUT_WHITE_LISTED_LAYER:
				    HandleNoneButWhiteListedLayer(raycastResults);
			    break;
			    case FilterMode.NONE_BUT_WHITE_LISTED_OBJECT_AND_LAYER:
				    HandleNoneButWhiteListedObjectAndLayer(raycastResults);
			    break;
		    }
		}

		private void HandleAllButBlackListed(List<RaycastResult> raycastResults)
		{
			// An empty blacklist leaves the hits unchanged.
			if (_blackList.Count == 0)
			{
				return;
			}
			_cachedResultList.Clear();
			for (int i = 0; i < raycastResults.Count; i++)
			{
				RaycastResult raycastResult = raycastResults[i];
				if (_blackList.Contains(raycastResult.gameObject))
				{
					continue;
				}
				_cachedResultList.Add(raycastResult);
			}
			raycastResults.Clear();
			raycastResults.AddRange(_cachedResultList);
		}

		private void HandleNoneButWhiteListed(List<RaycastResult> raycastResults)
		{
			// An empty whitelist removes every hit, which blocks all UI input in this mode.
			if (_whiteList.Count == 0)
			{
				raycastResults.Clear();
				return;
			}
			_cachedResultList.Clear();
			for (int i = 0; i < raycastResults.Count; i++)
			{
				RaycastResult raycastResult = raycastResults[i];
				if (!_whiteList.Contains(raycastResult.gameObject))
				{
					continue;
				}
				_cachedResultList.Add(raycastResult);
			}
			raycastResults.Clear();
			raycastResults.AddRange(_cachedResultList);
		}

		private void HandleNoneButWhiteListedLayer(List<RaycastResult> raycastResults)
		{
			if (_layerWhiteList.Count == 0)
			{
				raycastResults.Clear();
				return;
			}
			_cachedResultList.Clear();
			for (int i = 0; i < raycastResults.Count; i++)
			{
				RaycastResult raycastResult = raycastResults[i];
				if (!_layerWhiteList.Contains(raycastResult.gameObject.layer))
				{
					continue;
				}
				_cachedResultList.Add(raycastResult);
			}
			raycastResults.Clear();
			raycastResults.AddRange(_cachedResultList);
		}

		private void HandleNoneButWhiteListedObjectAndLayer(List<RaycastResult> raycastResults)
		{
			// Each filter works on its own copy, so the object check and the layer check both see
			// all of the original hits. Example: object whitelist {A}, layer whitelist {5}, hits
			// [A on layer 0, B on layer 5, C on layer 0] give [A] and [B], so [A, B] remain.
			List<RaycastResult> usedObject = new List<RaycastResult>(raycastResults);
			List<RaycastResult> usedLayer = new List<RaycastResult>(raycastResults);
			
			HandleNoneButWhiteListed(usedObject);
			HandleNoneButWhiteListedLayer(usedLayer);
			
			// Both lists are filtered copies of the original; their union is kept.
			HashSet<RaycastResult> filteredRaycastResults = new HashSet<RaycastResult>(usedObject);
			// Remove returns true only the first time a hit is found in this set, so the RemoveAll
			// below keeps a hit that appears twice in the list only once.
			filteredRaycastResults.UnionWith(usedLayer);

			// The original list is filtered in place, so the distance order of the hits is kept.
			raycastResults.RemoveAll(r => !filteredRaycastResults.Remove(r));
		}
	}
}
