/*
 * Casts a wall message's stored type to TileSlotPropertyType without checking that the value is
 * defined.
 */
namespace Belsavel.Game {
  using Belsavel.Core.Protobuf;

  public static class TileSlotPropertyWallMessageExtensions {
    public static TileSlotPropertyType GetPropertyType(this TileSlotPropertyWallMessage message) {
      return (TileSlotPropertyType) message.type;
    }
  }
}
