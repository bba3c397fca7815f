/*
 * Casts the slot message's raw type to TileSlot.Type.
 */
namespace Belsavel.Game {
  public static class AppTileSlotMessageExtensions {
    public static TileSlot.Type GetSlotType(this AppTileSlotMessage message) {
      return (TileSlot.Type) message.type;
    }
  }
}
