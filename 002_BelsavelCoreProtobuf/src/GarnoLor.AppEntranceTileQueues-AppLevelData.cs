/*
 * Serializes a set of game message types to and from protobuf using protobuf-net. Each type has a
 * Write method that emits its fields in ascending field-number order to a ProtoWriter, and a Read
 * method that fills or creates an instance from a ProtoReader. A nested message is framed with
 * StartSubItem and EndSubItem and handed to the matching Write or Read overload on this same
 * partial class, so control recurses down the message tree, for example from a tile queue into
 * each tile. Read creates its target on the first field it sees, registers it with NoteObject,
 * merges into existing sub-messages and lists rather than replacing them, and skips unknown
 * fields. Scalar fields are always written, even when zero, while null references and null lists
 * are left out entirely.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
namespace Belsavel.Core.Protobuf
{
    public sealed partial class GarnoLor : TypeModel
    {
        /// <summary>
        /// Writes x and y as varint fields 1 and 2, then each tile as a separate length-delimited
        /// field 3. For x = 3, y = 5 and one tile, the output begins 08 03 10 05 1A, followed by
        /// the tile's length and bytes: each tag byte is the field number shifted left three bits
        /// plus the wire type.
        /// </summary>
        private static void Write(global::Belsavel.Game.AppEntranceTileQueuesMessage message, ProtoWriter writer)
        {
            // Only the exact type is accepted, because only the base type's fields would be
            // written; a subclass instance is rejected through ThrowUnexpectedSubtype before
            // anything reaches the writer.
            if (((object) message).GetType() != typeof (global::Belsavel.Game.AppEntranceTileQueuesMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof (global::Belsavel.Game.AppEntranceTileQueuesMessage), ((object) message).GetType());
            }
            // x and y are written unconditionally, so a zero still costs two bytes; as with any
            // protobuf int32 varint, a negative value takes ten bytes.
            int x = message.x;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(x, writer);
            int y = message.y;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(y, writer);
            // A null list and an empty list both write nothing, so the reader cannot tell them
            // apart; on reading, the target's tileDescriptors is left as it was.
            List<global::Belsavel.Game.AppTileMessage> tileDescriptors = message.tileDescriptors;
            if (tileDescriptors != null)
            {
                List<global::Belsavel.Game.AppTileMessage> list = tileDescriptors;
                foreach (global::Belsavel.Game.AppTileMessage tileDescriptor in list)
                {
                    // Each tile gets its own field-3 header instead of one packed block, which is
                    // what lets Read collect consecutive tiles with its TryReadFieldHeader loop.
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    // StartSubItem opens a length-delimited frame that EndSubItem closes with the
                    // returned token, so the nested Write must sit between the two calls in this
                    // order.
                    SubItemToken token = ProtoWriter.StartSubItem((object) tileDescriptor, writer);
                    Write(tileDescriptor, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }

        /// <summary>
        /// Reads fields until the reader signals the end of the current frame, merging into message
        /// when one is passed and otherwise building a new one. Passing an existing instance
        /// overwrites the scalar fields that are present and appends to its tile list.
        /// </summary>
        private static global::Belsavel.Game.AppEntranceTileQueuesMessage Read(global::Belsavel.Game.AppEntranceTileQueuesMessage message, ProtoReader reader)
        {
            int field;
            // ReadFieldHeader returns zero at the end of the enclosing sub-item or of the stream,
            // which ends the loop; fields may arrive in any order, and a repeated scalar field
            // overwrites the earlier value.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                int number;
                switch (field)
                {
                    case 1:
                        // The instance is created on the first field seen, whichever it is, and
                        // NoteObject registers it with the reader before any of its fields are
                        // set; every case repeats this guard because any field may come first.
                        if (message == null)
                        {
                            global::Belsavel.Game.AppEntranceTileQueuesMessage appEntranceTileQueuesMessage = new global::Belsavel.Game.AppEntranceTileQueuesMessage();
                            ProtoReader.NoteObject(appEntranceTileQueuesMessage, reader);
                            message = appEntranceTileQueuesMessage;
                        }
                        number = reader.ReadInt32();
                        message.x = number;
                        continue;
                    case 2:
                        if (message == null)
                        {
                            global::Belsavel.Game.AppEntranceTileQueuesMessage appEntranceTileQueuesMessage = new global::Belsavel.Game.AppEntranceTileQueuesMessage();
                            ProtoReader.NoteObject(appEntranceTileQueuesMessage, reader);
                            message = appEntranceTileQueuesMessage;
                        }
                        number = reader.ReadInt32();
                        message.y = number;
                        continue;
                    case 3:
                        if (message == null)
                        {
                            global::Belsavel.Game.AppEntranceTileQueuesMessage appEntranceTileQueuesMessage = new global::Belsavel.Game.AppEntranceTileQueuesMessage();
                            ProtoReader.NoteObject(appEntranceTileQueuesMessage, reader);
                            message = appEntranceTileQueuesMessage;
                        }
                        // Repeated tiles are appended to the existing list when there is one, so
                        // reading into a populated message adds to its tiles rather than replacing
                        // them.
                        List<global::Belsavel.Game.AppTileMessage> list = message.tileDescriptors;
                        List<global::Belsavel.Game.AppTileMessage> original = list;
                        if (list == null)
                            list = new List<global::Belsavel.Game.AppTileMessage>();
                        // The field number is saved so the do-while below consumes only
                        // consecutive field-3 entries; TryReadFieldHeader leaves any other header
                        // for the outer loop. If tiles are interleaved with other fields, each run
                        // re-enters this case and appends to the same list, because the first run
                        // already stored it on the message.
                        number = reader.FieldNumber;
                        do
                        {
                            List<global::Belsavel.Game.AppTileMessage> target = list;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // Each element is read into a fresh instance (a null target) inside
                            // its own length-delimited frame, and is added to the list in wire
                            // order.
                            global::Belsavel.Game.AppTileMessage appTileMessage = Read((global::Belsavel.Game.AppTileMessage)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            target.Add(appTileMessage);
                        }
                        while (reader.TryReadFieldHeader(number));
                        // Only a list created here needs to be stored back. When the message
                        // already had a list, the elements were added in place, original and list
                        // are the same object, result is null and nothing is assigned.
                        List<global::Belsavel.Game.AppTileMessage> result = object.ReferenceEquals(original, list) ? null : list;
                        if (result != null)
                        {
                            message.tileDescriptors = result;
                            continue;
                        }
                        continue;
                    default:
                        if (message == null)
                        {
                            global::Belsavel.Game.AppEntranceTileQueuesMessage appEntranceTileQueuesMessage = new global::Belsavel.Game.AppEntranceTileQueuesMessage();
                            ProtoReader.NoteObject(appEntranceTileQueuesMessage, reader);
                            message = appEntranceTileQueuesMessage;
                        }
                        // An unknown field number is skipped according to its wire type, so a
                        // payload with extra fields still reads. The instance is created first, so
                        // a message made only of unknown fields is not returned as null.
                        reader.SkipField();
                        continue;
                }
            }
            // Empty input, such as a zero-length sub-item, reaches this point with message still
            // null when no target was passed, so a default instance is returned instead of null.
            if (message == null)
            {
                global::Belsavel.Game.AppEntranceTileQueuesMessage appEntranceTileQueuesMessage = new global::Belsavel.Game.AppEntranceTileQueuesMessage();
                ProtoReader.NoteObject(appEntranceTileQueuesMessage, reader);
                message = appEntranceTileQueuesMessage;
            }
            return message;
        }

        /// <summary>
        /// Writes the optional nested gate as field 1 and goldPerFriend as a four-byte float in
        /// field 2. With no gate and goldPerFriend = 2.5, the output is the tag 15 followed by the
        /// little-endian float bytes 00 00 20 40, five bytes in all.
        /// </summary>
        private static void Write(global::Belsavel.Game.Gate.AppGateMessage message, ProtoWriter writer)
        {
            if (((object) message).GetType() != typeof (global::Belsavel.Game.Gate.AppGateMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof (global::Belsavel.Game.Gate.AppGateMessage), ((object) message).GetType());
            }
            // A null gate writes no field at all, so a later Read leaves the target's existing
            // gate untouched.
            global::Belsavel.Gate.GateMessage gateMessage = message.gateMessage;
            if (gateMessage != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem((object) gateMessage, writer);
                Write(gateMessage, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            // goldPerFriend is written even when it is zero, using the Fixed32 wire type, so it
            // always takes five bytes including its tag.
            float goldPerFriend = message.goldPerFriend;
            ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(goldPerFriend, writer);
        }

        /// <summary>
        /// Reads the gate and goldPerFriend fields in any order, creating the instance on the first
        /// field and merging a nested gate into any gate the target already holds.
        /// </summary>
        private static global::Belsavel.Game.Gate.AppGateMessage Read(global::Belsavel.Game.Gate.AppGateMessage message, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (message == null)
                        {
                            global::Belsavel.Game.Gate.AppGateMessage appGateMessage = new global::Belsavel.Game.Gate.AppGateMessage();
                            ProtoReader.NoteObject(appGateMessage, reader);
                            message = appGateMessage;
                        }
                        // The existing gate, possibly null, is passed into the nested Read, so a
                        // second field-1 entry or a pre-filled target is merged into rather than
                        // discarded.
                        global::Belsavel.Gate.GateMessage existingGate = message.gateMessage;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        global::Belsavel.Gate.GateMessage readGate = Read(existingGate, reader);
                        ProtoReader.EndSubItem(token, reader);
                        global::Belsavel.Gate.GateMessage resultGate = readGate;
                        // Whatever non-null gate the nested Read returns is stored on the message;
                        // a null return keeps the previous gate.
                        if (resultGate != null)
                        {
                            message.gateMessage = resultGate;
                            continue;
                        }
                        continue;
                    case 2:
                        if (message == null)
                        {
                            global::Belsavel.Game.Gate.AppGateMessage appGateMessage = new global::Belsavel.Game.Gate.AppGateMessage();
                            ProtoReader.NoteObject(appGateMessage, reader);
                            message = appGateMessage;
                        }
                        // A repeated field 2 overwrites the earlier float; the last value on the
                        // wire wins.
                        float goldPerFriend = reader.ReadSingle();
                        message.goldPerFriend = goldPerFriend;
                        continue;
                    default:
                        if (message == null)
                        {
                            global::Belsavel.Game.Gate.AppGateMessage appGateMessage = new global::Belsavel.Game.Gate.AppGateMessage();
                            ProtoReader.NoteObject(appGateMessage, reader);
                            message = appGateMessage;
                        }
                        reader.SkipField();
                        continue;
                }
            }
            if (message == null)
            {
                global::Belsavel.Game.Gate.AppGateMessage appGateMessage = new global::Belsavel.Game.Gate.AppGateMessage();
                ProtoReader.NoteObject(appGateMessage, reader);
                message = appGateMessage;
            }
            return message;
        }

        /// <summary>
        /// Writes the nested base item, the bonus type as a checked enum, the bonus amount, both
        /// costs and an optional description, in field order 1 through 6.
        /// </summary>
        private static void Write(global::Belsavel.Game.AppItemMessage message, ProtoWriter writer)
        {
            if (((object) message).GetType() != typeof (global::Belsavel.Game.AppItemMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof (global::Belsavel.Game.AppItemMessage), ((object) message).GetType());
            }
            // The base item is optional: null skips field 1, otherwise it is framed and handed to
            // the ItemMessage overload of Write.
            global::Belsavel.Items.ItemMessage baseItem = message.baseItem;
            if (baseItem != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem((object) baseItem, writer);
                Write(baseItem, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            // The enum is mapped through an explicit switch of its numeric values instead of a
            // plain cast, so only the twenty listed values reach the wire. For a bonusType of 101,
            // the output is the tag 10 followed by the single varint byte 65. The field-2 header
            // is written before the switch runs.
            global::Belsavel.Game.BonusType bonusType = message.bonusType;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            switch (bonusType)
            {
                case ((global::Belsavel.Game.BonusType)(0)):
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                case ((global::Belsavel.Game.BonusType)(300)):
                    ProtoWriter.WriteInt32(300, writer);
                    break;
                case ((global::Belsavel.Game.BonusType)(28)):
                    ProtoWriter.WriteInt32(28, writer);
                    break;
                case ((global::Belsavel.Game.BonusType)(31)):
                    ProtoWriter.WriteInt32(31, writer);
                    break;
                case ((global::Belsavel.Game.BonusType)(100)):
                    ProtoWriter.WriteInt32(100, writer);
                    break;
                case ((global::Belsavel.Game.BonusType)(101)):
                    ProtoWriter.WriteInt32(101, writer);
                    break;
                case ((global::Belsavel.Game.BonusType)(102)):
                    ProtoWriter.WriteInt32(102, writer);
                    break;
                case ((global::Belsavel.Game.BonusType)(200)):
                    ProtoWriter.WriteInt32(200, writer);
                    break;
                case ((global::Belsavel.Game.BonusType)(201)):
                    ProtoWriter.WriteInt32(201, writer);
                    break;
                case ((global::Belsavel.Game.BonusType)(202)):
                    ProtoWriter.WriteInt32(202, writer);
                    break;
                case ((global::Belsavel.Game.BonusType)(6)):
                    ProtoWriter.WriteInt32(6, writer);
                    break;
                case ((global::Belsavel.Game.BonusType)(26)):
                    ProtoWriter.WriteInt32(26, writer);
                    break;
                case ((global::Belsavel.Game.BonusType)(27)):
                    ProtoWriter.WriteInt32(27, writer);
                    break;
                case ((global::Belsavel.Game.BonusType)(35)):
                    ProtoWriter.WriteInt32(35, writer);
                    break;
                case ((global::Belsavel.Game.BonusType)(51)):
                    ProtoWriter.WriteInt32(51, writer);
                    break;
                case ((global::Belsavel.Game.BonusType)(53)):
                    ProtoWriter.WriteInt32(53, writer);
                    break;
                case ((global::Belsavel.Game.BonusType)(21)):
                    ProtoWriter.WriteInt32(21, writer);
                    break;
                case ((global::Belsavel.Game.BonusType)(22)):
                    ProtoWriter.WriteInt32(22, writer);
                    break;
                case ((global::Belsavel.Game.BonusType)(301)):
                    ProtoWriter.WriteInt32(301, writer);
                    break;
                case ((global::Belsavel.Game.BonusType)(302)):
                    ProtoWriter.WriteInt32(302, writer);
                    break;
                // Any value outside the twenty cases, such as a cast of 7, goes to
                // ThrowEnumException instead of writing a number.
                default:
                    ProtoWriter.ThrowEnumException(writer, bonusType);
                    break;
            }
            // bonusAmount, cost and favorCost are written even when zero; bonusAmount is a
            // four-byte float and the two costs are int32 varints.
            float bonusAmount = message.bonusAmount;
            ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(bonusAmount, writer);
            int cost = message.cost;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(cost, writer);
            int favorCost = message.favorCost;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(favorCost, writer);
            // A null description is left out, while an empty string still writes the field-6 tag
            // followed by a zero length.
            string description = message.description;
            if (description != null)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                ProtoWriter.WriteString(description, writer);
            }
        }

        /// <summary>
        /// Reads the six item fields in any order, merging a nested base item into any existing one
        /// and mapping the bonus type back through the same twenty values that Write accepts.
        /// </summary>
        private static global::Belsavel.Game.AppItemMessage Read(
            global::Belsavel.Game.AppItemMessage message,
            ProtoReader reader)
        {
            // bonusType is declared outside the loop and starts at the enum's zero value; it is
            // stored on the message only when field 2 is present, so a payload without field 2
            // keeps the target's existing bonusType.
            global::Belsavel.Game.BonusType bonusType = new global::Belsavel.Game.BonusType();
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                SubItemToken token;
                global::Belsavel.Items.ItemMessage item;
                switch (field)
                {
                    case 1:
                        if (message == null)
                        {
                            global::Belsavel.Game.AppItemMessage appItemMessage = new global::Belsavel.Game.AppItemMessage();
                            ProtoReader.NoteObject(appItemMessage, reader);
                            message = appItemMessage;
                        }
                        // The existing base item is handed to the nested Read, so its fields are
                        // merged rather than replaced, and the result is stored back only when it
                        // is not null.
                        global::Belsavel.Items.ItemMessage existingItem = message.baseItem;
                        token = ProtoReader.StartSubItem(reader);
                        global::Belsavel.Items.ItemMessage readItem = Read(existingItem, reader);
                        ProtoReader.EndSubItem(token, reader);
                        item = readItem;
                        if (item != null)
                        {
                            message.baseItem = item;
                            continue;
                        }
                        continue;
                    case 2:
                        if (message == null)
                        {
                            global::Belsavel.Game.AppItemMessage appItemMessage = new global::Belsavel.Game.AppItemMessage();
                            ProtoReader.NoteObject(appItemMessage, reader);
                            message = appItemMessage;
                        }
                        // The raw int is mapped back through nested switches covering the same
                        // twenty values that Write accepts, grouped as 0 to 27, 28 to 53, 100 to
                        // 102 and 200 to 302. The grouping does not change the result: a wire
                        // value of 202 falls through the first three defaults and matches in the
                        // innermost switch.
                        int value = reader.ReadInt32();
                        switch (value)
                        {
                            case 0:
                                bonusType = ((global::Belsavel.Game.BonusType)(0));
                                break;
                            case 6:
                                bonusType = ((global::Belsavel.Game.BonusType)(6));
                                break;
                            case 21:
                                bonusType = ((global::Belsavel.Game.BonusType)(21));
                                break;
                            case 22:
                                bonusType = ((global::Belsavel.Game.BonusType)(22));
                                break;
                            case 26:
                                bonusType = ((global::Belsavel.Game.BonusType)(26));
                                break;
                            case 27:
                                bonusType = ((global::Belsavel.Game.BonusType)(27));
                                break;
                            default:
                                switch (value)
                                {
                                    case 28:
                                        bonusType = ((global::Belsavel.Game.BonusType)(28));
                                        break;
                                    case 31:
                                        bonusType = ((global::Belsavel.Game.BonusType)(31));
                                        break;
                                    case 35:
                                        bonusType = ((global::Belsavel.Game.BonusType)(35));
                                        break;
                                    case 51:
                                        bonusType = ((global::Belsavel.Game.BonusType)(51));
                                        break;
                                    case 53:
                                        bonusType = ((global::Belsavel.Game.BonusType)(53));
                                        break;
                                    default:
                                        switch (value)
                                        {
                                            case 100:
                                                bonusType = ((global::Belsavel.Game.BonusType)(100));
                                                break;
                                            case 101:
                                                bonusType = ((global::Belsavel.Game.BonusType)(101));
                                                break;
                                            case 102:
                                                bonusType = ((global::Belsavel.Game.BonusType)(102));
                                                break;
                                            default:
                                                switch (value)
                                                {
                                                    case 200:
                                                        bonusType = ((global::Belsavel.Game.BonusType)(200));
                                                        break;
                                                    case 201:
                                                        bonusType = ((global::Belsavel.Game.BonusType)(201));
                                                        break;
                                                    case 202:
                                                        bonusType = ((global::Belsavel.Game.BonusType)(202));
                                                        break;
                                                    case 300:
                                                        bonusType = ((global::Belsavel.Game.BonusType)(300));
                                                        break;
                                                    case 301:
                                                        bonusType = ((global::Belsavel.Game.BonusType)(301));
                                                        break;
                                                    case 302:
                                                        bonusType = ((global::Belsavel.Game.BonusType)(302));
                                                        break;
                                                    // Any other number, such as 7 or 303, is passed to
                                                    // ThrowEnumException together with the enum type and
                                                    // the value that was read.
                                                    default:
                                                        reader.ThrowEnumException(typeof (global::Belsavel.Game.BonusType), value);
                                                        break;
                                                }
                                                break;
                                        }
                                        break;
                                }
                                break;
                        }
                        message.bonusType = bonusType;
                        continue;
                    case 3:
                        if (message == null)
                        {
                            global::Belsavel.Game.AppItemMessage appItemMessage = new global::Belsavel.Game.AppItemMessage();
                            ProtoReader.NoteObject(appItemMessage, reader);
                            message = appItemMessage;
                        }
                        // A repeated field 3 overwrites the earlier float; the last value read
                        // wins.
                        float bonusAmount = reader.ReadSingle();
                        message.bonusAmount = bonusAmount;
                        continue;
                    case 4:
                        if (message == null)
                        {
                            global::Belsavel.Game.AppItemMessage appItemMessage = new global::Belsavel.Game.AppItemMessage();
                            ProtoReader.NoteObject(appItemMessage, reader);
                            message = appItemMessage;
                        }
                        // cost and favorCost are plain int32 varints, so a later duplicate of
                        // either field replaces the earlier value.
                        int cost = reader.ReadInt32();
                        message.cost = cost;
                        continue;
                    case 5:
                        if (message == null)
                        {
                            global::Belsavel.Game.AppItemMessage appItemMessage = new global::Belsavel.Game.AppItemMessage();
                            ProtoReader.NoteObject(appItemMessage, reader);
                            message = appItemMessage;
                        }
                        int favorCost = reader.ReadInt32();
                        message.favorCost = favorCost;
                        continue;
                    case 6:
                        if (message == null)
                        {
                            global::Belsavel.Game.AppItemMessage appItemMessage = new global::Belsavel.Game.AppItemMessage();
                            ProtoReader.NoteObject(appItemMessage, reader);
                            message = appItemMessage;
                        }
                        // A non-null string replaces the current description, and a later field 6
                        // overwrites an earlier one; a null result leaves the description as it
                        // was.
                        string description = reader.ReadString();
                        if (description != null)
                        {
                            message.description = description;
                            continue;
                        }
                        continue;
                    default:
                        if (message == null)
                        {
                            global::Belsavel.Game.AppItemMessage appItemMessage = new global::Belsavel.Game.AppItemMessage();
                            ProtoReader.NoteObject(appItemMessage, reader);
                            message = appItemMessage;
                        }
                        // Unknown fields are skipped by wire type, so newer payloads carrying
                        // extra item fields still read into this shape.
                        reader.SkipField();
                        continue;
                }
            }
            // With no fields at all and no target passed, a default item is returned instead of
            // null.
            if (message == null)
            {
                global::Belsavel.Game.AppItemMessage appItemMessage = new global::Belsavel.Game.AppItemMessage();
                ProtoReader.NoteObject(appItemMessage, reader);
                message = appItemMessage;
            }
            return message;
        }

        /// <summary>
        /// Writes every criterion as its own length-delimited field 1, with tag byte 0A. The
        /// container has no other fields, so a null or empty list produces a zero-length message.
        /// </summary>
        private static void Write(
            global::Belsavel.Game.AppLevelDataEndGameBundleCriteriaMessage message,
            ProtoWriter writer)
        {
            if (((object) message).GetType() != typeof (global::Belsavel.Game.AppLevelDataEndGameBundleCriteriaMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof (global::Belsavel.Game.AppLevelDataEndGameBundleCriteriaMessage), ((object) message).GetType());
            }
            // List order is kept on the wire, and the matching Read appends entries in that same
            // order.
            List<global::Belsavel.Game.AppLevelDataEndGameBundleCriterionMessage> entries = message.entries;
            if (entries != null)
            {
                List<global::Belsavel.Game.AppLevelDataEndGameBundleCriterionMessage> list = entries;
                foreach (global::Belsavel.Game.AppLevelDataEndGameBundleCriterionMessage bundleCriterionMessage in list)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem((object) bundleCriterionMessage, writer);
                    Write(bundleCriterionMessage, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }

        /// <summary>
        /// Uses the same list handling as the tile-queue reader: each run of consecutive field-1
        /// entries is gathered by one do-while, each entry is read into a fresh criterion, and
        /// entries are appended to the existing list when there is one.
        /// </summary>
        private static global::Belsavel.Game.AppLevelDataEndGameBundleCriteriaMessage Read(
            global::Belsavel.Game.AppLevelDataEndGameBundleCriteriaMessage message,
            ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (message == null)
                        {
                            global::Belsavel.Game.AppLevelDataEndGameBundleCriteriaMessage criteriaMessage = new global::Belsavel.Game.AppLevelDataEndGameBundleCriteriaMessage();
                            ProtoReader.NoteObject(criteriaMessage, reader);
                            message = criteriaMessage;
                        }
                        // If the target already holds entries, new criteria are added after them
                        // rather than replacing them.
                        List<global::Belsavel.Game.AppLevelDataEndGameBundleCriterionMessage> list = message.entries;
                        List<global::Belsavel.Game.AppLevelDataEndGameBundleCriterionMessage> original = list;
                        if (list == null)
                            list = new List<global::Belsavel.Game.AppLevelDataEndGameBundleCriterionMessage>();
                        // The saved field number limits TryReadFieldHeader to further field-1
                        // headers; any other header ends the run and returns control to the outer
                        // loop.
                        int number = reader.FieldNumber;
                        do
                        {
                            List<global::Belsavel.Game.AppLevelDataEndGameBundleCriterionMessage> criterionMessageList = list;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            global::Belsavel.Game.AppLevelDataEndGameBundleCriterionMessage bundleCriterionMessage = Read((global::Belsavel.Game.AppLevelDataEndGameBundleCriterionMessage)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            criterionMessageList.Add(bundleCriterionMessage);
                        }
                        while (reader.TryReadFieldHeader(number));
                        // The list is assigned back only when it was created here because entries
                        // was null; otherwise it was already filled in place.
                        List<global::Belsavel.Game.AppLevelDataEndGameBundleCriterionMessage> result = object.ReferenceEquals(original, list) ? null : list;
                        if (result != null)
                        {
                            message.entries = result;
                            continue;
                        }
                        continue;
                    default:
                        if (message == null)
                        {
                            global::Belsavel.Game.AppLevelDataEndGameBundleCriteriaMessage criteriaMessage = new global::Belsavel.Game.AppLevelDataEndGameBundleCriteriaMessage();
                            ProtoReader.NoteObject(criteriaMessage, reader);
                            message = criteriaMessage;
                        }
                        // Any field other than 1 is skipped by wire type after the instance
                        // exists, so unknown content never leaves the result null.
                        reader.SkipField();
                        continue;
                }
            }
            if (message == null)
            {
                global::Belsavel.Game.AppLevelDataEndGameBundleCriteriaMessage criteriaMessage = new global::Belsavel.Game.AppLevelDataEndGameBundleCriteriaMessage();
                ProtoReader.NoteObject(criteriaMessage, reader);
                message = criteriaMessage;
            }
            return message;
        }

        /// <summary>
        /// Writes the eleven level-data fields in order 1 to 11: nested messages and the raw byte
        /// array only when non-null, the two item-id lists as one varint field per id, and the
        /// three int fields unconditionally.
        /// </summary>
        private static void Write(global::Belsavel.Game.AppLevelDataMessage message, ProtoWriter writer)
        {
            if (((object) message).GetType() != typeof (global::Belsavel.Game.AppLevelDataMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof (global::Belsavel.Game.AppLevelDataMessage), ((object) message).GetType());
            }
            // levelData and appLevel each go through their own Write overload inside a
            // length-delimited frame; null skips the field and its tag.
            global::Belsavel.Levels.LevelDataMessage levelData = message.levelData;
            if (levelData != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem((object) levelData, writer);
                Write(levelData, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            global::Belsavel.Game.AppLevelMessage appLevel = message.appLevel;
            if (appLevel != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem((object) appLevel, writer);
                Write(appLevel, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            // Ids are written unpacked, each with its own field-3 tag, so the ids [4, 300] become
            // 18 04 18 AC 02, and an empty list writes nothing.
            List<int> preGameItemIds = message.preGameItemIds;
            if (preGameItemIds != null)
            {
                List<int> list = preGameItemIds;
                foreach (int itemId in list)
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(itemId, writer);
                }
            }
            // Same unpacked layout as field 3, but under field 4 with tag byte 20; the two lists
            // are kept apart only by field number, so the same id may appear in both.
            List<int> inGameItemIds = message.inGameItemIds;
            if (inGameItemIds != null)
            {
                List<int> list = inGameItemIds;
                foreach (int itemId in list)
                {
                    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(itemId, writer);
                }
            }
            // Written even when zero, unlike the optional nested fields around it.
            int endGameUpsellItemId = message.endGameUpsellItemId;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(endGameUpsellItemId, writer);
            // The tutorial is optional and framed like the other nested messages; null leaves
            // field 6 out.
            global::Belsavel.Game.TutorialMessage tutorial = message.tutorial;
            if (tutorial != null)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem((object) tutorial, writer);
                Write(tutorial, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            // appLevelRevision is always written as an int32 varint under field 7, tag byte 38.
            int appLevelRevision = message.appLevelRevision;
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(appLevelRevision, writer);
            // The byte array goes to the stream as a length-delimited field 8 without being
            // parsed; null omits the field, and an empty array writes the tag with a zero length.
            byte[] appLevelRawMessage = message.appLevelRawMessage;
            if (appLevelRawMessage != null)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                ProtoWriter.WriteBytes(appLevelRawMessage, writer);
            }
            // endGameBundles is serialized by the AppLevelDataEndGameBundlesMessage overload of
            // Write, a different type from the criteria container above.
            global::Belsavel.Game.AppLevelDataEndGameBundlesMessage endGameBundles = message.endGameBundles;
            if (endGameBundles != null)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem((object) endGameBundles, writer);
                Write(endGameBundles, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            // The editor level is optional; null skips field 10, otherwise it is written inside
            // its own length-delimited frame.
            global::Belsavel.Game.EditorLevelMessage editorLevelMessage = message.editorLevelMessage;
            if (editorLevelMessage != null)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem((object) editorLevelMessage, writer);
                Write(editorLevelMessage, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            // displayLevelType is a plain int32 on the wire, written as field 11 with tag byte 58
            // even when it is zero.
            int displayLevelType = message.displayLevelType;
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteInt32(displayLevelType, writer);
        }
    }
}
