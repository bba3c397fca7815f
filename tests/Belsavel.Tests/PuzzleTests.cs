/*
 * Checks three puzzle rules without stepping the engine: the type a special swap reports,
 * dictionary lookup of recipe messages, and entrance queue setup on a board taller than it is
 * wide.
 */
using System.Collections.Generic;
using Belsavel.Game;
using UnityEngine;
using Xunit;

[Collection("EngineHost")]
public class PuzzleTests
{
    [Fact]
    public void ACrossBlasterSwappedWithABombIsThatSwap()
    {
        Assert.Equal(SpecialSwapType.CrossBlasterPlusBomb, new SpecialSwapCrossBlasterPlusBomb().Type());
    }

    [Fact]
    public void ARecipeKeyIsFoundByAMessageOfTheSameIndex()
    {
        // The key is stored with amount 3 and looked up with amount 5. The lookup therefore
        // succeeds only if equality and hashing ignore amount and match on index.
        var counts = new Dictionary<RecipeAmountMessage, int> { [new RecipeAmountMessage { index = 1, amount = 3 }] = 3 };
        Assert.True(counts.ContainsKey(new RecipeAmountMessage { index = 1, amount = 5 }));
    }

    [Fact]
    public void EntranceQueuesOfATallBoardKeepTheirOwnSlots()
    {
        var board = new GameObject("AppPuzzleBoard").AddComponent<AppPuzzleBoard>();
        // The board is 2 wide and 4 tall, with entrances at (0,2) and (1,0). The two distinct
        // positions must produce two queues.
        board.Width = 2;
        board.Height = 4;
        var level = new AppLevelMessage();
        level.entranceTileQueues.Add(new AppEntranceTileQueuesMessage { x = 0, y = 2 });
        level.entranceTileQueues.Add(new AppEntranceTileQueuesMessage { x = 1, y = 0 });

        board.SetupEntranceQueues(level);

        Assert.Equal(2, board.entranceTileQueues.Count);
    }
}
