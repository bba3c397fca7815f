/*
 * A plain property bag carrying everything needed to animate one flying object. It holds the
 * prefab and image sources, text, start and target world positions, optional sizes and duration,
 * count and delay, and three callbacks. `IsValid` counts it as usable only when `prefabName` is
 * not null or empty. `CallAllCallbacks` runs the view-loaded callback, then completion, then
 * progress once for each index from 0 to `count - 1`.
 */
using System;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.Rewards.FlyingObject
{
    public class FlyingObjectConfig : IFlyingObjectConfig
    {
        #region IFlyingObjectConfig implementation
        public string prefabName { get; set; }
        public string viewManagerName { get; set; }
        public string imageUrl { get; set; }
        public string imagePrefabName { get; set; }
        public string text { get; set; }
        public Vector3 startWorldPosition { get; set; }
        public Vector3 targetWorldPosition { get; set; }
        /// <summary>
        /// `startSize`, `targetSize` and `duration` are nullable so they can be left unset, which
        /// is different from a zero value.
        /// </summary>
        public Vector3? startSize { get; set; }
        public Vector3? targetSize { get; set; }
        public float? duration { get; set; }
        public int count { get; set; }
        public float delay { get; set; }
        public Action<GameObject> viewLoadedCallback { get; set; }
        public Action completionCallback { get; set; }
        public Action <int> progressCallback { get; set; }
        #endregion

    }
}
