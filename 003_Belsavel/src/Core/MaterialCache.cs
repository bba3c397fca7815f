/*
 * Snapshots the shared materials of a GameObject's child renderers under string keys and reassigns
 * them later. Entries are keyed by renderer name, so renderers that share a name keep only the
 * last one seen. Both Save and Restore do nothing when the parent is null.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Belsavel.Core
{
	public class MaterialCache
	{
		Dictionary<string, Dictionary<string, Material>> _cache;
		GameObject _parent;
		
		public MaterialCache(GameObject parent)
		{
			_parent = parent;
			_cache = new Dictionary<string, Dictionary<string, Material>>();
		}
		
		public void Clear() { _cache.Clear(); }
		
		public bool Exists(string key) { return _cache.ContainsKey(key); }
		
		public void Save(string key, bool overwrite = true)
		{
			if(_parent == null)
			{
			    return;
			} 
		
			if (!overwrite && Exists(key)) return;
		
			Dictionary<string, Material> materials = null;
			
			// Reusing the inner dictionary after clearing it drops renderers that are no longer
			// present.
			if (_cache.TryGetValue(key, out materials))
		        materials.Clear();
		    else
			{
			    materials = new Dictionary<string, Material>();
			    _cache[key] = materials;
			}
		    
		    // The true argument includes inactive children in the snapshot.
		    foreach (
		    	Renderer renderer in 
	    		_parent.GetComponentsInChildren<Renderer>(true)
		    	) 
			{
			    // Renderers with no shared material are not recorded, so Restore leaves them
			    // untouched.
			    if (renderer.sharedMaterial != null)
			        materials[renderer.name] = renderer.sharedMaterial;
			}
		}
		
		public void Restore(string key)
		{
			if(_parent == null) 
				return;
			if(key == null || _cache == null || !_cache.ContainsKey(key))
				return;
			Dictionary<string, Material> materials = _cache[key];
	      
		    // Without the true argument, inactive renderers are skipped here even if they were
		    // saved.
		    foreach (Renderer renderer in _parent.GetComponentsInChildren<Renderer>()) 
		    {
				if (_cache.Count > 0) 
				{
			        Material material = null;
			        // Renderers with no saved entry keep their current material.
			        if (!materials.TryGetValue(renderer.name, out material)) continue;
			        renderer.sharedMaterial = material;
		       	}
		    }
		}
	}
}
