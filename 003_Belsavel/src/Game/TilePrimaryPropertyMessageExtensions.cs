/*
 * Sets a tile primary property message to a given type and stores the accompanying message in the
 * field that type uses.
 */
namespace Belsavel.Game {
  using Belsavel.Core.Protobuf;

  public static class TilePrimaryPropertyMessageExtensions {
    public static void SetProperty(this TilePrimaryPropertyMessage message, TilePrimaryPropertyType propertyType, ProtobufMessage otherMessage) {
      message.type = propertyType;
      
      // The other message is cast with as. A message of the wrong class stores null instead of
      // throwing, and the type is still set.
      switch((TilePrimaryPropertyType)message.type) {
      case TilePrimaryPropertyType.ColoredTile:
        message.colored = otherMessage as TilePrimaryPropertyColoredMessage;
        break;
      case TilePrimaryPropertyType.SpecialTile:
        message.special = otherMessage as TilePrimaryPropertySpecialMessage;
        break;
      // These obstacle types all share the breakable message field.
      case TilePrimaryPropertyType.LockedTile:
      case TilePrimaryPropertyType.Chain:
      case TilePrimaryPropertyType.WeeklyContest:
      case TilePrimaryPropertyType.Dynamite:
      case TilePrimaryPropertyType.Thorns:
      case TilePrimaryPropertyType.Bramble:
      case TilePrimaryPropertyType.Ice:
      case TilePrimaryPropertyType.TriangleChain:
      case TilePrimaryPropertyType.Spectral:
        message.breakable = otherMessage as TilePrimaryPropertyBreakableMessage;
        break;
      case TilePrimaryPropertyType.Alarm:
        message.alarm = otherMessage as TilePrimaryPropertyAlarmMessage;
        break;
      case TilePrimaryPropertyType.Vortex:
        message.vortex = otherMessage as TilePrimaryPropertyVortexMessage;
        break;
      case TilePrimaryPropertyType.Morph:
        message.morph = otherMessage as TilePrimaryPropertyMorphMessage;
        break;
      // Unlisted types change only the type and write no field. Fields written by earlier calls
      // are never cleared by this method.
      default:
        break;
      }
    }
  }

}
