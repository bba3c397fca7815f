/*
 * One asset loaded by name and Type, with its AssetLoadRequest, a settable float last-access time,
 * and a Cleanup to release it.
 */
using System;

namespace Belsavel.Core
{
    using UnityEngine;
    using UnityEngine.Networking;
    using UnityEngine.SceneManagement;
    using Belsavel.Core.DependencyInjection;

    public interface IAssetLoaderAsset
    {
        float LastAccessTime { get; set; }

        AssetLoadRequest Request { get; }

        void Load(string assetName, Type type);

        void Cleanup();
    }
}
