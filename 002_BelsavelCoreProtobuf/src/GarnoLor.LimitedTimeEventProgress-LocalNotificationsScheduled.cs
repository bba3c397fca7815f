/*
 * Serializes and deserializes seven message types in the protobuf wire format through paired
 * static Write and Read overloads on this TypeModel subclass, picked by C# overload resolution on
 * the message's static type. Each Write emits fields in ascending field-number order. Numeric and
 * boolean fields are always written; string and nested-message fields are written only when
 * non-null. Nested messages are framed between StartSubItem and EndSubItem and handed to the
 * matching overload. Each Read loops over field headers, creates its target lazily, overwrites the
 * fields it recognizes and skips the rest. An empty stream still yields a new default instance.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
namespace Belsavel.Core.Protobuf
{
    public sealed partial class GarnoLor : TypeModel
    {
        /// <summary>
        /// Writes four int32 fields as varints and skips none when zero, so a default message still
        /// costs eight bytes: the headers 0x08, 0x10, 0x18 and 0x20 for fields 1 to 4 with wire
        /// type 0, each followed by a single 0x00.
        /// </summary>
        private static void Write(Belsavel.LimitedTimeEvents.LimitedTimeEventProgressMessage message, ProtoWriter writer) {
            // A null message throws NullReferenceException at GetType; a subclass instance is
            // rejected by ThrowUnexpectedSubtype instead of being written with only the base
            // fields listed here.
            if (message.GetType() != typeof(Belsavel.LimitedTimeEvents.LimitedTimeEventProgressMessage)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.LimitedTimeEvents.LimitedTimeEventProgressMessage), message.GetType());
            }
            int eventId = message.eventId;
            // The header is (field << 3) | wire type, here (1 << 3) | 0 = 0x08. An eventId of 300
            // then follows as the varint bytes 0xAC 0x02.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(eventId, writer);
            int currentTaskId = message.currentTaskId;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(currentTaskId, writer);
            int eventDialogSeenFlag = message.eventDialogSeenFlag;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(eventDialogSeenFlag, writer);
            // A negative int32 is sign-extended to 64 bits and occupies ten varint bytes, so
            // negative values here cost far more than small positive ones.
            int lastEventDialogSeenTime = message.lastEventDialogSeenTime;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(lastEventDialogSeenTime, writer);
        }
        /// <summary>
        /// The incoming message is the merge target. When it is non-null, only fields whose tags
        /// appear in the stream are overwritten, and the rest keep their current values. When it is
        /// null, an instance is built on the first header.
        /// </summary>
        private static Belsavel.LimitedTimeEvents.LimitedTimeEventProgressMessage Read(Belsavel.LimitedTimeEvents.LimitedTimeEventProgressMessage message, ProtoReader reader) {
            int field;
            // ReadFieldHeader returns 0 at the end of the input or of the enclosing
            // length-delimited frame, which ends the loop. A tag that appears twice is simply
            // assigned twice, so the last value wins.
            while ((field = reader.ReadFieldHeader()) > 0) {
                // Creating the object before the switch guarantees that every case assigns into a
                // non-null instance. NoteObject registers it with the reader as soon as it exists.
                if (message == null) {
                    message = new Belsavel.LimitedTimeEvents.LimitedTimeEventProgressMessage();
                    ProtoReader.NoteObject(message, reader);
                }
                switch (field) {
                    case 1:
                        message.eventId = reader.ReadInt32();
                        break;
                    case 2:
                        message.currentTaskId = reader.ReadInt32();
                        break;
                    case 3:
                        message.eventDialogSeenFlag = reader.ReadInt32();
                        break;
                    case 4:
                        message.lastEventDialogSeenTime = reader.ReadInt32();
                        break;
                    default:
                        // Unknown tags are skipped according to their wire type, so data for
                        // fields this code does not know is discarded and reading resumes at the
                        // next header.
                        reader.SkipField();
                        break;
                }
            }
            // Reached only when no field header was read at all. The caller still gets a fresh
            // default instance, never null.
            if (message == null) {
                message = new Belsavel.LimitedTimeEvents.LimitedTimeEventProgressMessage();
                ProtoReader.NoteObject(message, reader);
            }
            return message;
        }
        /// <summary>
        /// Same pattern with two int32 fields. A default message encodes as 0x08 0x00 0x10 0x00.
        /// </summary>
        private static void Write(Belsavel.LimitedTimeEvents.LimitedTimeEventTaskMessage message, ProtoWriter writer) {
            if (message.GetType() != typeof(Belsavel.LimitedTimeEvents.LimitedTimeEventTaskMessage)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.LimitedTimeEvents.LimitedTimeEventTaskMessage), message.GetType());
            }
            int taskId = message.taskId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(taskId, writer);
            int taskType = message.taskType;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(taskType, writer);
        }
        /// <summary>
        /// Merges fields 1 and 2 into the given instance, or into a new one, exactly as the
        /// progress Read does. Other tags are skipped.
        /// </summary>
        private static Belsavel.LimitedTimeEvents.LimitedTimeEventTaskMessage Read(Belsavel.LimitedTimeEvents.LimitedTimeEventTaskMessage message, ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                if (message == null) {
                    message = new Belsavel.LimitedTimeEvents.LimitedTimeEventTaskMessage();
                    ProtoReader.NoteObject(message, reader);
                }
                switch (field) {
                    case 1:
                        message.taskId = reader.ReadInt32();
                        break;
                    case 2:
                        message.taskType = reader.ReadInt32();
                        break;
                    default:
                        reader.SkipField();
                        break;
                }
            }
            if (message == null) {
                message = new Belsavel.LimitedTimeEvents.LimitedTimeEventTaskMessage();
                ProtoReader.NoteObject(message, reader);
            }
            return message;
        }
        /// <summary>
        /// Mixes int32 and int64 varints with two optional fields. Because the string and the
        /// nested position are omitted when null, a reader cannot distinguish a null value from a
        /// field that was never sent.
        /// </summary>
        private static void Write(Belsavel.LimitedTimeSpaces.LimitedTimeSpaceMessage message, ProtoWriter writer) {
            if (message.GetType() != typeof(Belsavel.LimitedTimeSpaces.LimitedTimeSpaceMessage)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.LimitedTimeSpaces.LimitedTimeSpaceMessage), message.GetType());
            }
            int id = message.id;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(id, writer);
            // startTime and endTime are int64 varints: a value from 0 to 127 takes one byte,
            // larger values take more, up to ten.
            long startTime = message.startTime;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt64(startTime, writer);
            long endTime = message.endTime;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt64(endTime, writer);
            int minLevel = message.minLevel;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(minLevel, writer);
            string backgroundPrefabName = message.backgroundPrefabName;
            if (backgroundPrefabName != null) {
                // Wire type String is the length-delimited type 2, giving header (5 << 3) | 2 =
                // 0x2A, followed by the UTF-8 byte count and then the bytes.
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                ProtoWriter.WriteString(backgroundPrefabName, writer);
            }
            Vector3Message backgroundServerPosition = message.backgroundServerPosition;
            if (backgroundServerPosition != null) {
                // The header is (6 << 3) | 2 = 0x32. StartSubItem opens the length-delimited frame
                // and returns the token that EndSubItem needs to close it, so the pair must wrap
                // exactly the nested Write call.
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(backgroundServerPosition, writer);
                // Resolves to the Write overload for Vector3Message, which writes the position's
                // own fields inside the open frame.
                Write(backgroundServerPosition, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        private static Belsavel.LimitedTimeSpaces.LimitedTimeSpaceMessage Read(Belsavel.LimitedTimeSpaces.LimitedTimeSpaceMessage message, ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                // This lazy creation must precede the switch, because case 6 reads
                // message.backgroundServerPosition and would otherwise dereference null.
                if (message == null) {
                    message = new Belsavel.LimitedTimeSpaces.LimitedTimeSpaceMessage();
                    ProtoReader.NoteObject(message, reader);
                }
                switch (field) {
                    case 1:
                        message.id = reader.ReadInt32();
                        break;
                    case 2:
                        message.startTime = reader.ReadInt64();
                        break;
                    case 3:
                        message.endTime = reader.ReadInt64();
                        break;
                    case 4:
                        message.minLevel = reader.ReadInt32();
                        break;
                    case 5: {
                        string backgroundPrefabName = reader.ReadString();
                        // Only a non-null string replaces the field; otherwise the merge target
                        // keeps the name it already had.
                        if (backgroundPrefabName != null) {
                            message.backgroundPrefabName = backgroundPrefabName;
                        }
                        break;
                    }
                    case 6: {
                        // StartSubItem reads the length prefix and bounds the reader, so the
                        // nested Read's header loop stops at the end of field 6. EndSubItem then
                        // returns reading to this message.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // The current position is passed in as the merge target, and the returned
                        // object is stored back only when it is non-null.
                        Vector3Message backgroundServerPosition = Read(message.backgroundServerPosition, reader);
                        ProtoReader.EndSubItem(token, reader);
                        if (backgroundServerPosition != null) {
                            message.backgroundServerPosition = backgroundServerPosition;
                        }
                        break;
                    }
                    default:
                        reader.SkipField();
                        break;
                }
            }
            if (message == null) {
                message = new Belsavel.LimitedTimeSpaces.LimitedTimeSpaceMessage();
                ProtoReader.NoteObject(message, reader);
            }
            return message;
        }
        /// <summary>
        /// Field 1 carries the nested ChangeEventMessage only when present. Field 2 is always
        /// written: header 0x10 followed by a one-byte varint 0 or 1.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.LiveReplayKitChangeEventMessage message, ProtoWriter writer) {
            if (message.GetType() != typeof(Belsavel.Core.ChangeEvents.LiveReplayKitChangeEventMessage)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.LiveReplayKitChangeEventMessage), message.GetType());
            }
            // The property read here is ChangeEventMessage, and the Read below assigns it back
            // through the same property, so both directions use that property for field 1.
            Belsavel.Core.ChangeEvents.ChangeEventMessage changeEvent = message.ChangeEventMessage;
            if (changeEvent != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(changeEvent, writer);
                Write(changeEvent, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            bool liveReplayKitEnabled = message.liveReplayKitEnabled;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(liveReplayKitEnabled, writer);
        }
        private static Belsavel.Core.ChangeEvents.LiveReplayKitChangeEventMessage Read(Belsavel.Core.ChangeEvents.LiveReplayKitChangeEventMessage message, ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                if (message == null) {
                    message = new Belsavel.Core.ChangeEvents.LiveReplayKitChangeEventMessage();
                    ProtoReader.NoteObject(message, reader);
                }
                switch (field) {
                    case 1: {
                        // The existing ChangeEventMessage is handed to the nested Read, and the
                        // result is assigned only if non-null, so field 1 can never clear a change
                        // event already set on the target.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage changeEvent = Read(message.ChangeEventMessage, reader);
                        ProtoReader.EndSubItem(token, reader);
                        if (changeEvent != null) {
                            message.ChangeEventMessage = changeEvent;
                        }
                        break;
                    }
                    case 2:
                        // ReadBoolean decodes the varint in field 2 into liveReplayKitEnabled,
                        // overwriting any earlier value for that tag.
                        message.liveReplayKitEnabled = reader.ReadBoolean();
                        break;
                    default:
                        reader.SkipField();
                        break;
                }
            }
            if (message == null) {
                message = new Belsavel.Core.ChangeEvents.LiveReplayKitChangeEventMessage();
                ProtoReader.NoteObject(message, reader);
            }
            return message;
        }
        /// <summary>
        /// Eight fields. Strings 1 and 5 are optional; the int64 timings 2, 6, 7 and 8 and the
        /// booleans 3 and 4 are always written. With both strings null, a default message takes 12
        /// bytes: one header byte and one 0x00 for each of the six fixed fields.
        /// </summary>
        private static void Write(Belsavel.PerformanceTracking.ChangeEvents.LoadTimeEventMessage message, ProtoWriter writer) {
            if (message.GetType() != typeof(Belsavel.PerformanceTracking.ChangeEvents.LoadTimeEventMessage)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.PerformanceTracking.ChangeEvents.LoadTimeEventMessage), message.GetType());
            }
            string identifier = message.identifier;
            if (identifier != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(identifier, writer);
            }
            // The timings are int64 varints, so 1500 needs two bytes: 0xDC 0x0B.
            long loadTimeMS = message.loadTimeMS;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt64(loadTimeMS, writer);
            bool timedOut = message.timedOut;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(timedOut, writer);
            bool isFirstLaunch = message.isFirstLaunch;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(isFirstLaunch, writer);
            string subcategory = message.subcategory;
            if (subcategory != null) {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                ProtoWriter.WriteString(subcategory, writer);
            }
            long loadTimeLaunchMS = message.loadTimeLaunchMS;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt64(loadTimeLaunchMS, writer);
            long loadTimeLoadMS = message.loadTimeLoadMS;
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt64(loadTimeLoadMS, writer);
            long loadTimeLoginMS = message.loadTimeLoginMS;
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt64(loadTimeLoginMS, writer);
        }
        /// <summary>
        /// Reads up to eight fields into the target. Booleans and int64 values overwrite
        /// unconditionally, while strings overwrite only when non-null.
        /// </summary>
        private static Belsavel.PerformanceTracking.ChangeEvents.LoadTimeEventMessage Read(Belsavel.PerformanceTracking.ChangeEvents.LoadTimeEventMessage message, ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                if (message == null) {
                    message = new Belsavel.PerformanceTracking.ChangeEvents.LoadTimeEventMessage();
                    ProtoReader.NoteObject(message, reader);
                }
                switch (field) {
                    case 1: {
                        // identifier and subcategory follow the same rule: a null result from
                        // ReadString leaves the target's existing string untouched.
                        string identifier = reader.ReadString();
                        if (identifier != null) {
                            message.identifier = identifier;
                        }
                        break;
                    }
                    case 2:
                        message.loadTimeMS = reader.ReadInt64();
                        break;
                    case 3:
                        message.timedOut = reader.ReadBoolean();
                        break;
                    case 4:
                        message.isFirstLaunch = reader.ReadBoolean();
                        break;
                    case 5: {
                        string subcategory = reader.ReadString();
                        if (subcategory != null) {
                            message.subcategory = subcategory;
                        }
                        break;
                    }
                    case 6:
                        message.loadTimeLaunchMS = reader.ReadInt64();
                        break;
                    case 7:
                        message.loadTimeLoadMS = reader.ReadInt64();
                        break;
                    case 8:
                        message.loadTimeLoginMS = reader.ReadInt64();
                        break;
                    default:
                        reader.SkipField();
                        break;
                }
            }
            if (message == null) {
                message = new Belsavel.PerformanceTracking.ChangeEvents.LoadTimeEventMessage();
                ProtoReader.NoteObject(message, reader);
            }
            return message;
        }
        /// <summary>
        /// One token variable serves both nested fields; each token is closed by its EndSubItem
        /// before the next StartSubItem opens a new frame.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.LocalNotificationsCanceledChangeEventMessage message, ProtoWriter writer) {
            SubItemToken token;
            if (message.GetType() != typeof(Belsavel.Core.ChangeEvents.LocalNotificationsCanceledChangeEventMessage)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.LocalNotificationsCanceledChangeEventMessage), message.GetType());
            }
            Belsavel.Core.ChangeEvents.ChangeEventMessage changeEvent = message.ChangeEventMessage;
            if (changeEvent != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                token = ProtoWriter.StartSubItem(changeEvent, writer);
                Write(changeEvent, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            // notifications is a StringToIntDictionaryMessage written as its own length-delimited
            // sub-message under field 2, header (2 << 3) | 2 = 0x12, through that type's Write
            // overload.
            StringToIntDictionaryMessage notifications = message.notifications;
            if (notifications != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                token = ProtoWriter.StartSubItem(notifications, writer);
                Write(notifications, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        /// <summary>
        /// Handles field 1 and field 2 as length-delimited frames. Each frame is opened and closed
        /// around its nested Read so that the outer loop resumes right after it.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.LocalNotificationsCanceledChangeEventMessage Read(Belsavel.Core.ChangeEvents.LocalNotificationsCanceledChangeEventMessage message, ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                if (message == null) {
                    message = new Belsavel.Core.ChangeEvents.LocalNotificationsCanceledChangeEventMessage();
                    ProtoReader.NoteObject(message, reader);
                }
                switch (field) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        Read(message.ChangeEventMessage, reader);
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    case 2: {
                        // The dictionary is read with the current value as merge target and
                        // assigned back only when the nested Read returns non-null, so field 2
                        // never clears existing notifications.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        StringToIntDictionaryMessage notifications = Read(message.notifications, reader);
                        ProtoReader.EndSubItem(token, reader);
                        if (notifications != null) {
                            message.notifications = notifications;
                        }
                        break;
                    }
                    default:
                        reader.SkipField();
                        break;
                }
            }
            // An input with no fields produces a new, empty canceled-notifications message rather
            // than null.
            if (message == null) {
                message = new Belsavel.Core.ChangeEvents.LocalNotificationsCanceledChangeEventMessage();
                ProtoReader.NoteObject(message, reader);
            }
            return message;
        }
        /// <summary>
        /// Uses the same layout as the canceled-notifications Write: an optional change event in
        /// field 1 and an optional notifications dictionary in field 2. The bytes alone therefore
        /// do not tell the two message types apart; the type to read must come from the caller.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.LocalNotificationsScheduledChangeEventMessage message, ProtoWriter writer) {
            SubItemToken token;
            if (message.GetType() != typeof(Belsavel.Core.ChangeEvents.LocalNotificationsScheduledChangeEventMessage)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.LocalNotificationsScheduledChangeEventMessage), message.GetType());
            }
            Belsavel.Core.ChangeEvents.ChangeEventMessage changeEvent = message.ChangeEventMessage;
            if (changeEvent != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                token = ProtoWriter.StartSubItem(changeEvent, writer);
                Write(changeEvent, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            // Written only when non-null, so an absent dictionary and a null one look the same to
            // the reader.
            StringToIntDictionaryMessage notifications = message.notifications;
            if (notifications != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                token = ProtoWriter.StartSubItem(notifications, writer);
                Write(notifications, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        /// <summary>
        /// Mirrors the canceled-notifications Read field for field: frames around both nested
        /// reads, a non-null guard on the dictionary assignment, and skipping of unknown tags.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.LocalNotificationsScheduledChangeEventMessage Read(Belsavel.Core.ChangeEvents.LocalNotificationsScheduledChangeEventMessage message, ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                if (message == null) {
                    message = new Belsavel.Core.ChangeEvents.LocalNotificationsScheduledChangeEventMessage();
                    ProtoReader.NoteObject(message, reader);
                }
                switch (field) {
                    case 1: {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        Read(message.ChangeEventMessage, reader);
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    case 2: {
                        // The frame bounds the dictionary's own header loop so that it cannot
                        // consume fields belonging to this message.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        StringToIntDictionaryMessage notifications = Read(message.notifications, reader);
                        ProtoReader.EndSubItem(token, reader);
                        if (notifications != null) {
                            message.notifications = notifications;
                        }
                        break;
                    }
                    default:
                        reader.SkipField();
                        break;
                }
            }
            // Reached only for an input with no fields; returns a fresh scheduled-notifications
            // message, so the caller never receives null.
            if (message == null) {
                message = new Belsavel.Core.ChangeEvents.LocalNotificationsScheduledChangeEventMessage();
                ProtoReader.NoteObject(message, reader);
            }
            return message;
        }
    }
}
