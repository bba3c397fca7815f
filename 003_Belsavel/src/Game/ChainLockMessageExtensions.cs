/*
 * Casts the chain lock message's stored color to Tile.Color with no range check.
 */
namespace Belsavel.Game {
  using Belsavel.Core.Protobuf;
  using Belsavel.Core.Utils;

  public static class ChainLockMessageExtensions {
    public static Tile.Color GetColor(this ChainLockMessage message) {
      return (Tile.Color) message.color;
    }
  }
}
