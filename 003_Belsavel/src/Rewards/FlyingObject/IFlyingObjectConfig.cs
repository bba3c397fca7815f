/*
 * Mutable settings: pool prefab and view manager names, optional image and text, world-space start
 * and target positions, nullable sizes and duration that can be left unset, a count and delay, and
 * three callbacks.
 */
using System;
using UnityEngine;

namespace Belsavel.Rewards.FlyingObject
{
    public interface IFlyingObjectConfig
    {
        // To decide which object will be allocated from pool
        string prefabName { get; set; }
        string viewManagerName { get; set; }

        String imageUrl { get; set; }
        String imagePrefabName { get; set; }

        String text { get; set; }

        Vector3 startWorldPosition { get; set; }
        Vector3 targetWorldPosition { get; set; }

        Vector3? startSize { get; set; }
        Vector3? targetSize { get; set; }

        float? duration { get; set; }

        int count { get; set; }
        float delay { get; set; }

        Action<GameObject> viewLoadedCallback { get; set; }
        Action completionCallback { get; set; }
        Action<int> progressCallback { get; set; }
    }
}
