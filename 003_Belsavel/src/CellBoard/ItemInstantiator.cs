using System;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.CellBoard
{
    /// <summary>
    /// Loads an item's prefab under this object; a newer request replaces a pending one.
    /// </summary>
    public class ItemInstantiator : MonoBehaviour
    {
        private int _requestId;

        public void InstantiateItem(string prefabName, Action<GameObject> callback)
        {
            int requestId = ++_requestId;
            PrefabLoader.InstantiateOnObject(gameObject, prefabName, loaded =>
            {
                if (requestId != _requestId)
                {
                    Destroy(loaded);
                    return;
                }
                if (callback != null)
                {
                    callback(loaded);
                }
            });
        }

        /// <summary>Drops the pending request: its object is destroyed when it arrives.</summary>
        public void StopLoading()
        {
            _requestId++;
        }
    }
}
