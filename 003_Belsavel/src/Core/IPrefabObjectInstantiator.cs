using System;
using System.Collections;
using System.Collections.Generic;
using Belsavel.Core.DependencyInjection;

namespace Belsavel.Core
{
    using UnityEngine;

    /// <summary>
    /// Order of fallback
    ///
    /// 1) AssetBundle (or [UNITY_EDITOR Load from Assets folder, if AssetBundle didn't contain it)
    /// 2) Resource folder
    /// 3) Supplied fallback prefab parameter
    /// </summary>
    public delegate IEnumerator InstantiateObjectDelegate(
        GameObject parentObject,
        string prefabName,
        GameObject fallbackPrefab,
        Action<GameObject> callback,
        Action failedCallback,
        bool worldPositionStays);

    /// <summary>
    /// Makes a load request; either callback or failedCallback reports how it ended.
    /// </summary>
    public interface IPrefabObjectInstantiator
    {
        /// <summary>
        /// The fallback prefab is the last source tried, after asset bundles and the Resources
        /// folder.
        /// </summary>
        IPrefabLoadRequest CreateLoadRequest(
            PrefabGCManager gcManager,
            GameObject parentObject,
            string prefabName,
            GameObject fallbackPrefab,
            Action<GameObject> callback, 
            Action failedCallback, 
            PrefabObjectPoolingConfig poolConfig,
            bool worldPositionStays);
    }
}
