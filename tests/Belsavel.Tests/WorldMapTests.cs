/*
 * Sets up a vignette for level 3, unlocks it and counts how often the completion callback runs.
 * The count is checked straight after Unlock with no engine step, so the single call must happen
 * synchronously.
 */
using System;
using System.IO;
using Belsavel.Game;
using UnityEngine;
using Xunit;

[Collection("EngineHost")]
public class WorldMapTests
{
    [Fact]
    public void UnlockingAVignetteWithoutAnimationsCallsBackOnce()
    {
        EngineHost.Init(Path.Combine(Path.GetTempPath(), "belsavel-wm-tests-" + Guid.NewGuid().ToString("N")), Path.GetTempPath());
        var vignette = new GameObject("Vignette_3").AddComponent<WorldMapVignetteController>();
        vignette.Setup(new WorldMapVignetteMessage { levelId = 3 }, 0, false);
        int calls = 0;
        vignette.Unlock(() => calls++);
        Assert.Equal(1, calls);
    }
}
