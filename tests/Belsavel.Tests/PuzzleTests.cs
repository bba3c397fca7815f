using Belsavel.Game;
using Xunit;

public class PuzzleTests
{
    [Fact]
    public void ACrossBlasterSwappedWithABombIsThatSwap()
    {
        Assert.Equal(SpecialSwapType.CrossBlasterPlusBomb, new SpecialSwapCrossBlasterPlusBomb().Type());
    }
}
