using Belsavel.Game;
using Xunit;

public class ProtobufMessageTests
{
    static AppTileMessage ColoredTile(Tile.Color color)
    {
        var tile = new AppTileMessage();
        tile.primary.SetProperty(TilePrimaryPropertyType.Colored, new TilePrimaryPropertyColoredMessage(color));
        return tile;
    }

    [Fact]
    public void LevelDataReadsBackAsWritten()
    {
        var level = new AppLevelDataMessage { appLevelRevision = 7, endGameUpsellItemId = 12 };
        level.levelData.levelId = 42;
        level.preGameItemIds.AddRange(new[] { 3, 5 });
        level.appLevel = new AppLevelMessage { minMatches = 3, height = 9 };
        var slot = new AppTileSlotMessage { type = 1, dontFill = true };
        slot.tileSlot.x = 2;
        slot.tileSlot.y = 4;
        slot.tileSlot.tile = ColoredTile(Tile.Color.Color3);
        level.appLevel.slots.Add(slot);
        level.appLevel.tileAttributes.data[ColoredTile(Tile.Color.Color5)] = new TileAttributeMessage { fillProbability = 0.25f, numberOnBoardMax = 6 };
        level.appLevel.recipeProbabilities.data["cake"] = 0.5f;

        var read = new AppLevelDataMessage();
        read.Deserialize(level.Serialize());

        Assert.Equal(42, read.levelData.levelId);
        Assert.Equal(new[] { 3, 5 }, read.preGameItemIds);
        Assert.Equal(7, read.appLevelRevision);
        Assert.Equal(12, read.endGameUpsellItemId);
        Assert.Equal(3, read.appLevel.minMatches);
        Assert.Equal(9, read.appLevel.height);
        var readSlot = Assert.Single(read.appLevel.slots);
        Assert.Equal((2, 4, 1, true), (readSlot.tileSlot.x, readSlot.tileSlot.y, readSlot.type, readSlot.dontFill));
        var readTile = Assert.IsType<AppTileMessage>(readSlot.tileSlot.tile);
        Assert.Equal(TilePrimaryPropertyType.Colored, readTile.primary.type);
        Assert.Equal(Tile.Color.Color3, readTile.primary.colored.color);
        var attribute = Assert.Single(read.appLevel.tileAttributes.data);
        Assert.Equal(ColoredTile(Tile.Color.Color5), attribute.Key);
        Assert.Equal((0.25f, 6), (attribute.Value.fillProbability, attribute.Value.numberOnBoardMax));
        Assert.Equal(0.5f, read.appLevel.recipeProbabilities.data["cake"]);
    }
}
