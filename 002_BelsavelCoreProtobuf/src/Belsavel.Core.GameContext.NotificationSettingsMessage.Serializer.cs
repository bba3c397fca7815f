/*
 * Writes a NotificationSettingsMessage as a single Variant field 1 holding
 * isAllLocalNotificationEnabled. The boolean is written even when false, so the field is always
 * present on the wire.
 */
using ProtoBuf;

using Belsavel.Core.GameContext;
#pragma warning disable 1591, 0612
namespace Belsavel.Core.Protobuf {
public sealed partial class GarnoLor {
private static void Write(Belsavel.Core.GameContext.NotificationSettingsMessage obj, ProtoWriter writer) {
    if ((object)obj.GetType() != (object)typeof (Belsavel.Core.GameContext.NotificationSettingsMessage))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (Belsavel.Core.GameContext.NotificationSettingsMessage), obj.GetType());
	bool val_0 = obj.isAllLocalNotificationEnabled;
	ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
	ProtoWriter.WriteBoolean(val_0, writer);
}

}
}
#pragma warning restore 1591, 0612
