/*
 * Calls the private CopyFileForAndroid twice through reflection with the same destination. The
 * first source URL points at a file that does not exist, and the second points at the real file.
 * The test then checks that the destination holds the real bytes.
 */
using System;
using System.IO;
using System.Reflection;
using Belsavel.Core;
using UnityEngine;
using Xunit;

[Collection("EngineHost")]
public class S8MeshTests
{
    [Fact]
    public void FailedAssetReadLeavesNoCopyThatBlocksTheNextLoad()
    {
        var dataPath = Path.Combine(Path.GetTempPath(), "belsavel-s8mesh-tests-" + Guid.NewGuid().ToString("N"));
        EngineHost.Init(dataPath, Path.GetTempPath());
        var asset = Path.Combine(dataPath, "walk.pbin");
        File.WriteAllBytes(asset, new byte[] { 1, 2, 3 });
        var mesh = new GameObject("S8Mesh").AddComponent<S8Mesh>();
        var copy = typeof(S8Mesh).GetMethod("CopyFileForAndroid", BindingFlags.Instance | BindingFlags.NonPublic);

        // Adding ".missing" makes the first source URL name a file that was never written.
        copy.Invoke(mesh, new object[] { "baby/walk.pbin", "file://" + asset + ".missing" });
        copy.Invoke(mesh, new object[] { "baby/walk.pbin", "file://" + asset });

        // The destination "baby/walk.pbin" is relative, so it is read back from under dataPath.
        Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(dataPath, "baby/walk.pbin")));
    }
}
