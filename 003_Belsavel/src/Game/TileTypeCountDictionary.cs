/*
 * Serializable map from each tile color to an integer count.
 */
namespace Belsavel.Game
{
    [System.Serializable()]
    public class TileTypeCountDictionary : Belsavel.Core.SerializableDictionary<Tile.Color, int>
    {
    }
}
