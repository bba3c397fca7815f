/*
 * Checks that re-entering EditableItemEditMode reaches the MonoBehaviours on an object carrying
 * EditItemListener, which must hear "will" and then "did". The engine host starts in a fresh
 * temporary folder, and the object is destroyed even if a call throws.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Belsavel.GameModes;
using UnityEngine;
using Xunit;

[Collection("EngineHost")]
public class GameModeTests
{
    /// <summary>
    /// These methods have no callers here and are reached only by name.
    /// </summary>
    class CellEditReceiver : MonoBehaviour
    {
        public readonly List<string> Heard = new List<string>();
        void UserWillReenterCellEditMode() { Heard.Add("will"); }
        void UserDidReenterCellEditMode() { Heard.Add("did"); }
    }

    [Fact]
    public void EditItemReenterReachesTheCellEditReceivers()
    {
        // The Guid gives each run its own data folder.
        EngineHost.Init(Path.Combine(Path.GetTempPath(), "belsavel-gm-tests-" + Guid.NewGuid().ToString("N")), Path.GetTempPath());
        var item = new GameObject("EditableItem");
        var receiver = item.AddComponent<CellEditReceiver>();
        item.AddComponent<EditItemListener>();
        try
        {
            // What GameModeManager.EnableGameMode does when the edit mode is already current.
            var mode = new EditableItemEditMode();
            mode.WillReenterGameMode();
            mode.DidReenterGameMode();
        }
        finally
        {
            UnityEngine.Object.DestroyImmediate(item);
        }

        // The list stays readable after the object is destroyed, and it must show both calls in
        // order.
        Assert.Equal(new[] { "will", "did" }, receiver.Heard);
    }
}
