using System.Collections.Generic;
using Belsavel.Game;
using Xunit;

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
        var counts = new Dictionary<RecipeAmountMessage, int> { [new RecipeAmountMessage { index = 1, amount = 3 }] = 3 };
        Assert.True(counts.ContainsKey(new RecipeAmountMessage { index = 1, amount = 5 }));
    }
}
