#pragma warning disable CS0612, CS0618
using Belsavel.LimitedTimeEvents;
using System;
using System.Collections.Generic;
using Belsavel.Game.LimitedTimeEvents;
using Belsavel.Game;
using Belsavel.Levels;

namespace Belsavel.Core.Protobuf
{
    public sealed partial class GarnoLor : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Fills obj, or a new AppLevelDataMessage when obj is null, from the current message or
        /// sub-item and returns it. Passing an existing instance merges into it: scalars are
        /// overwritten, nested messages are read into their current values and lists are appended
        /// to. The loop ends when ReadFieldHeader returns 0, which happens at the end of the stream
        /// or of the enclosing sub-item.
        /// </summary>
        private static global::Belsavel.Game.AppLevelDataMessage Read(global::Belsavel.Game.AppLevelDataMessage obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            // ReadFieldHeader also records the wire type of the field, which the branches below
            // inspect through reader.WireType.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        // Creation is deferred to the first field so that a caller-supplied
                        // instance is used as it is. NoteObject registers the new instance with
                        // the reader. The same guard repeats in every case.
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Game.AppLevelDataMessage(), reader);
                        }
                        // The current nested value is handed to the nested Read so that incoming
                        // data merges into it. Which Read overload runs depends on the declared
                        // type of levelData.
                        var tmp = obj.levelData;
                        // StartSubItem bounds the reader to this field's length-prefixed payload
                        // and returns a token. EndSubItem with that token restores the outer
                        // limit, so the pair must stay balanced around the nested Read.
                        var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        var tmp1 = Read(tmp, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if (tmp1 != null)
                        {
                            obj.levelData = tmp1;
                        }
                        continue;
                    case 2:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Game.AppLevelDataMessage(), reader);
                        }
                        var tmp2 = obj.appLevel;
                        var token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        var tmp3 = Read(tmp2, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
                        if (tmp3 != null)
                        {
                            obj.appLevel = tmp3;
                        }
                        continue;
                    case 3:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Game.AppLevelDataMessage(), reader);
                        }
                        // Uses the existing list when there is one so that new values are appended
                        // to it; original keeps the old reference to tell afterwards whether a
                        // list was created here.
                        List<int> list, original;
                        if ((list = original = obj.preGameItemIds) == null) list = new List<int>();
                        // WireType.String marks the packed form: one length prefix followed by
                        // back-to-back varints. These are read until HasSubValue reports the block
                        // is used up. For example, a packed block holding 3 and 4 appends 3 and
                        // then 4.
                        if (reader.WireType == global::ProtoBuf.WireType.String)
                        {
                            var tmp4 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // HasSubValue checks whether bytes remain before the end of the
                            // sub-item; each ReadInt32 consumes one varint.
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            {
                                list.Add(reader.ReadInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(tmp4, reader);
                        }
                        else
                        {
                            // In the unpacked form, the header already read belongs to the first
                            // element. TryReadFieldHeader consumes the next header only when it
                            // carries the same field number, so a run of consecutive field 3
                            // entries is gathered in one pass. A later, non-adjacent field 3
                            // re-enters this case and appends to the list already stored on obj.
                            var tmp5 = reader.FieldNumber;
                            do
                            {
                                list.Add(reader.ReadInt32());
                            } while (reader.TryReadFieldHeader(tmp5));
                        }
                        // Only a newly created list needs storing; a reused list already holds the
                        // additions through obj. Example: preGameItemIds null with 7 and 9 on the
                        // wire gives a new list [7, 9] that is assigned; preGameItemIds [1]
                        // becomes [1, 7, 9] in the same list.
                        original = ReferenceEquals(original, list) ? null : list;
                        if (original != null)
                        {
                            obj.preGameItemIds = original;
                        }
                        continue;
                    case 4:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Game.AppLevelDataMessage(), reader);
                        }
                        List<int> tmp8, tmp7;
                        // Same packed-or-unpacked handling as field 3, applied to inGameItemIds.
                        if ((tmp8 = tmp7 = obj.inGameItemIds) == null) tmp8 = new List<int>();
                        if (reader.WireType == global::ProtoBuf.WireType.String)
                        {
                            var tmp9 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            {
                                tmp8.Add(reader.ReadInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(tmp9, reader);
                        }
                        else
                        {
                            var tmp10 = reader.FieldNumber;
                            do
                            {
                                tmp8.Add(reader.ReadInt32());
                            } while (reader.TryReadFieldHeader(tmp10));
                        }
                        tmp7 = ReferenceEquals(tmp7, tmp8) ? null : tmp8;
                        if (tmp7 != null)
                        {
                            obj.inGameItemIds = tmp7;
                        }
                        continue;
                    case 5:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Game.AppLevelDataMessage(), reader);
                        }
                        // Scalar fields are overwritten, so if a field number appears more than
                        // once the last value wins.
                        var tmp11 = reader.ReadInt32();
                        ((global::Belsavel.Game.AppLevelDataMessage)obj).endGameUpsellItemId = tmp11;
                        continue;
                    case 6:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Game.AppLevelDataMessage(), reader);
                        }
                        // Nested messages at fields 6, 9 and 10 follow the same
                        // merge-into-current-value pattern as field 1.
                        var tmp12 = obj.tutorial;
                        var token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        var tmp13 = Read(tmp12, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
                        if (tmp13 != null)
                        {
                            obj.tutorial = tmp13;
                        }
                        continue;
                    case 7:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Game.AppLevelDataMessage(), reader);
                        }
                        var tmp14 = reader.ReadInt32();
                        ((global::Belsavel.Game.AppLevelDataMessage)obj).appLevelRevision = tmp14;
                        continue;
                    case 8:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Game.AppLevelDataMessage(), reader);
                        }
                        // AppendBytes appends the payload to the existing array, or starts from
                        // the payload when that array is null. A repeated field 8 therefore
                        // concatenates rather than replaces.
                        var tmp15 = global::ProtoBuf.ProtoReader.AppendBytes(obj.appLevelRawMessage, reader);
                        if (tmp15 != null)
                        {
                            obj.appLevelRawMessage = tmp15;
                        }
                        continue;
                    case 9:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Game.AppLevelDataMessage(), reader);
                        }
                        var tmp16 = obj.endGameBundles;
                        var token3 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        var tmp17 = Read(tmp16, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token3, reader);
                        if (tmp17 != null)
                        {
                            obj.endGameBundles = tmp17;
                        }
                        continue;
                    case 10:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Game.AppLevelDataMessage(), reader);
                        }
                        var tmp18 = obj.editorLevelMessage;
                        var token4 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        var tmp19 = Read(tmp18, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token4, reader);
                        if (tmp19 != null)
                        {
                            obj.editorLevelMessage = tmp19;
                        }
                        continue;
                    case 11:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Game.AppLevelDataMessage(), reader);
                        }
                        var tmp20 = reader.ReadInt32();
                        ((global::Belsavel.Game.AppLevelDataMessage)obj).displayLevelType = tmp20;
                        continue;
                }
                // Unknown field numbers fall out of the switch. obj is still created so the result
                // is non-null, and SkipField discards the payload according to its wire type, so
                // unrecognized fields are passed over rather than rejected.
                if (obj == null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Game.AppLevelDataMessage(), reader);
                }
                reader.SkipField();
            }
            // An empty payload reaches here with obj still null and yields a default instance, so
            // this method never returns null.
            if (obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Game.AppLevelDataMessage(), reader);
            }
            return obj;
        }

        /// <summary>
        /// Writes the AppLevelMessage fields in the order 1 to 14. Value fields are written
        /// unconditionally, so zeros still take space: resourceAmount 0 emits a one-byte header and
        /// a one-byte varint. Reference fields that are null are left out entirely.
        /// </summary>
        private static void Write(global::Belsavel.Game.AppLevelMessage obj, global::ProtoBuf.ProtoWriter dest)
        {
            // Only the exact type is accepted; a derived instance throws through
            // ThrowUnexpectedSubtype. The brace block that follows is not the body of the if; it
            // runs whenever the check did not throw.
            if (obj.GetType() != typeof(global::Belsavel.Game.AppLevelMessage)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.AppLevelMessage), obj.GetType());
            {
                var tmp = ((global::Belsavel.Game.AppLevelMessage)obj).resourceAmount;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
                var tmp1 = ((global::Belsavel.Game.AppLevelMessage)obj).minMatches;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(tmp1, dest);
                var tmp2 = ((global::Belsavel.Game.AppLevelMessage)obj).maxMatches;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(tmp2, dest);
                var tmp3 = ((global::Belsavel.Game.AppLevelMessage)obj).targetScores;
                if (tmp3 != null)
                {
                    // targetScores is written unpacked, with one header per element, and the
                    // matching Read accepts both forms. A null list and an empty list both produce
                    // no field 4 on the wire.
                    foreach (var tmp11 in tmp3)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                        global::ProtoBuf.ProtoWriter.WriteInt32(tmp11, dest);
                    }
                }
                var tmp4 = ((global::Belsavel.Game.AppLevelMessage)obj).tileAttributes;
                if (tmp4 != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                    // StartSubItem opens a length-delimited section for the nested payload.
                    // EndSubItem closes it once the nested Write is done, so the length matches
                    // what was written.
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp4, dest);
                    Write(tmp4, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
                var tmp5 = ((global::Belsavel.Game.AppLevelMessage)obj).slots;
                if (tmp5 != null)
                {
                    // Each slot becomes its own field 6 entry; this is the repeated-message form
                    // that the reader gathers with TryReadFieldHeader.
                    foreach (var tmp17 in tmp5)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                        var token1 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp17, dest);
                        Write(tmp17, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token1, dest);
                    }
                }
                var tmp6 = ((global::Belsavel.Game.AppLevelMessage)obj).height;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(tmp6, dest);
                var tmp7 = ((global::Belsavel.Game.AppLevelMessage)obj).babyRareProbability;
                // The probability is a float written as Fixed32, which always takes four bytes.
                // Read uses ReadSingle for the same field.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Fixed32, dest);
                global::ProtoBuf.ProtoWriter.WriteSingle(tmp7, dest);
                var tmp8 = ((global::Belsavel.Game.AppLevelMessage)obj).goal;
                if (tmp8 != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
                    var token2 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp8, dest);
                    Write(tmp8, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
                }
                // Like slots, entranceTileQueues writes one length-delimited field 10 entry per
                // element.
                var tmp12 = ((global::Belsavel.Game.AppLevelMessage)obj).entranceTileQueues;
                if (tmp12 != null)
                {
                    foreach (var tmp23 in tmp12)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
                        var token3 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp23, dest);
                        Write(tmp23, dest);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token3, dest);
                    }
                }
                var tmp13 = ((global::Belsavel.Game.AppLevelMessage)obj).recipeProbabilities;
                if (tmp13 != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
                    var token4 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp13, dest);
                    Write(tmp13, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token4, dest);
                }
                var tmp14 = ((global::Belsavel.Game.AppLevelMessage)obj).orangutanMaxPieces;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(tmp14, dest);
                var tmp18 = ((global::Belsavel.Game.AppLevelMessage)obj).orangutanThreshold;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(tmp18, dest);
                // editorLevelMessage is field 14 here but field 10 in AppLevelDataMessage, because
                // each message numbers its fields independently.
                var tmp19 = ((global::Belsavel.Game.AppLevelMessage)obj).editorLevelMessage;
                if (tmp19 != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, dest);
                    var token5 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp19, dest);
                    Write(tmp19, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token5, dest);
                }
            }
        }

        /// <summary>
        /// Mirrors the Write above. It reads fields 1 to 14 into obj, or into a new AppLevelMessage
        /// when obj is null, and returns that object. Any other field number is skipped.
        /// </summary>
        private static global::Belsavel.Game.AppLevelMessage Read(global::Belsavel.Game.AppLevelMessage obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Game.AppLevelMessage(), reader);
                        }
                        var tmp = reader.ReadInt32();
                        ((global::Belsavel.Game.AppLevelMessage)obj).resourceAmount = tmp;
                        continue;
                    case 2:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Game.AppLevelMessage(), reader);
                        }
                        var tmp1 = reader.ReadInt32();
                        ((global::Belsavel.Game.AppLevelMessage)obj).minMatches = tmp1;
                        continue;
                    case 3:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Game.AppLevelMessage(), reader);
                        }
                        var tmp2 = reader.ReadInt32();
                        ((global::Belsavel.Game.AppLevelMessage)obj).maxMatches = tmp2;
                        continue;
                    case 4:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Game.AppLevelMessage(), reader);
                        }
                        List<int> tmp4, tmp3;
                        if ((tmp4 = tmp3 = obj.targetScores) == null) tmp4 = new List<int>();
                        // Accepts the packed form as well, although the Write above emits
                        // targetScores unpacked.
                        if (reader.WireType == global::ProtoBuf.WireType.String)
                        {
                            var tmp5 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            {
                                tmp4.Add(reader.ReadInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(tmp5, reader);
                        }
                        else
                        {
                            var tmp6 = reader.FieldNumber;
                            do
                            {
                                tmp4.Add(reader.ReadInt32());
                            } while (reader.TryReadFieldHeader(tmp6));
                        }
                        tmp3 = ReferenceEquals(tmp3, tmp4) ? null : tmp4;
                        if (tmp3 != null)
                        {
                            obj.targetScores = tmp3;
                        }
                        continue;
                    case 5:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Game.AppLevelMessage(), reader);
                        }
                        var tmp7 = obj.tileAttributes;
                        var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        var tmp8 = Read(tmp7, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if (tmp8 != null)
                        {
                            obj.tileAttributes = tmp8;
                        }
                        continue;
                    case 6:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Game.AppLevelMessage(), reader);
                        }
                        List<global::Belsavel.Game.AppTileSlotMessage> tmp10, tmp9;
                        // Message elements are always length-delimited, so unlike the int lists
                        // there is no packed branch. Consecutive field 6 entries are read in one
                        // do-while.
                        if ((tmp10 = tmp9 = obj.slots) == null)
                            tmp10 = new List<global::Belsavel.Game.AppTileSlotMessage>();
                        {
                            var tmp11 = reader.FieldNumber;
                            do
                            {
                                var tmp12 = tmp10;
                                var token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Passing null makes each element a fresh instance instead of
                                // merging into an existing one, so each wire entry adds exactly
                                // one list item.
                                var tmp13 = Read((global::Belsavel.Game.AppTileSlotMessage)null, reader);
                                global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
                                tmp12.Add(tmp13);
                            } while (reader.TryReadFieldHeader(tmp11));
                            // As with the int lists, the list is stored on obj only when it was
                            // created here. The continue inside the brace block ends this case, so
                            // control never falls through to case 7.
                            tmp9 = ReferenceEquals(tmp9, tmp10) ? null : tmp10;
                            if (tmp9 != null)
                            {
                                obj.slots = tmp9;
                            }
                            continue;
                        }
                    case 7:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Game.AppLevelMessage(), reader);
                        }
                        var tmp14 = reader.ReadInt32();
                        ((global::Belsavel.Game.AppLevelMessage)obj).height = tmp14;
                        continue;
                    case 8:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Game.AppLevelMessage(), reader);
                        }
                        // ReadSingle consumes the four-byte Fixed32 value that Write emits for
                        // field 8.
                        var tmp15 = reader.ReadSingle();
                        ((global::Belsavel.Game.AppLevelMessage)obj).babyRareProbability = tmp15;
                        continue;
                    case 9:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Game.AppLevelMessage(), reader);
                        }
                        var tmp16 = obj.goal;
                        var token2 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        var tmp17 = Read(tmp16, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token2, reader);
                        if (tmp17 != null)
                        {
                            obj.goal = tmp17;
                        }
                        continue;
                    case 10:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Game.AppLevelMessage(), reader);
                        }
                        List<global::Belsavel.Game.AppEntranceTileQueuesMessage> tmp19, tmp18;
                        if ((tmp19 = tmp18 = obj.entranceTileQueues) == null)
                            tmp19 = new List<global::Belsavel.Game.AppEntranceTileQueuesMessage>();
                        {
                            // Uses the same repeated-message handling as slots, applied to
                            // entranceTileQueues.
                            var tmp20 = reader.FieldNumber;
                            do
                            {
                                var tmp21 = tmp19;
                                var token3 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                var tmp22 = Read((global::Belsavel.Game.AppEntranceTileQueuesMessage)null, reader);
                                global::ProtoBuf.ProtoReader.EndSubItem(token3, reader);
                                tmp21.Add(tmp22);
                            } while (reader.TryReadFieldHeader(tmp20));
                            tmp18 = ReferenceEquals(tmp18, tmp19) ? null : tmp19;
                            if (tmp18 != null)
                            {
                                obj.entranceTileQueues = tmp18;
                            }
                            continue;
                        }
                    case 11:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Game.AppLevelMessage(), reader);
                        }
                        var tmp23 = obj.recipeProbabilities;
                        var token4 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        var tmp24 = Read(tmp23, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token4, reader);
                        if (tmp24 != null)
                        {
                            obj.recipeProbabilities = tmp24;
                        }
                        continue;
                    case 12:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Game.AppLevelMessage(), reader);
                        }
                        var tmp25 = reader.ReadInt32();
                        ((global::Belsavel.Game.AppLevelMessage)obj).orangutanMaxPieces = tmp25;
                        continue;
                    case 13:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Game.AppLevelMessage(), reader);
                        }
                        var tmp26 = reader.ReadInt32();
                        ((global::Belsavel.Game.AppLevelMessage)obj).orangutanThreshold = tmp26;
                        continue;
                    case 14:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Game.AppLevelMessage(), reader);
                        }
                        var tmp27 = obj.editorLevelMessage;
                        var token5 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        var tmp28 = Read(tmp27, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token5, reader);
                        if (tmp28 != null)
                        {
                            obj.editorLevelMessage = tmp28;
                        }
                        continue;
                }
                if (obj == null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Game.AppLevelMessage(), reader);
                }
                reader.SkipField();
            }
            if (obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Game.AppLevelMessage(), reader);
            }
            return obj;
        }

        /// <summary>
        /// Writes only field 1. A null levelProgress produces an empty message, which the matching
        /// Read turns into a new AppLevelProgressMessage without touching levelProgress.
        /// </summary>
        private static void Write(global::Belsavel.Game.AppLevelProgressMessage obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.Game.AppLevelProgressMessage)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.AppLevelProgressMessage), obj.GetType());
            {
                var tmp = ((global::Belsavel.Game.AppLevelProgressMessage)obj).levelProgress;
                if (tmp != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
                    Write(tmp, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        }

        /// <summary>
        /// Reads field 1 into levelProgress, merging into any existing value, and skips every other
        /// field. An empty payload still returns a new instance.
        /// </summary>
        private static global::Belsavel.Game.AppLevelProgressMessage Read(global::Belsavel.Game.AppLevelProgressMessage obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (obj == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Game.AppLevelProgressMessage(), reader);
                        }
                        var tmp = obj.levelProgress;
                        var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        var tmp1 = Read(tmp, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if (tmp1 != null)
                        {
                            obj.levelProgress = tmp1;
                        }
                        continue;
                }
                if (obj == null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Game.AppLevelProgressMessage(), reader);
                }
                reader.SkipField();
            }
            if (obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Game.AppLevelProgressMessage(), reader);
            }
            return obj;
        }

        /// <summary>
        /// Writes fields 1 to 8 of a limited-time event task. taskMessage and prefabName are left
        /// out when null, while the four int fields are always written. A negative int written as
        /// an int32 varint takes ten bytes; for example, worldId -1 does.
        /// </summary>
        private static void Write(global::Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventTaskMessage obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (obj.GetType() != typeof(global::Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventTaskMessage)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventTaskMessage), obj.GetType());
            {
                var tmp = ((global::Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventTaskMessage)obj).taskMessage;
                if (tmp != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
                    Write(tmp, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
                var tmp1 = ((global::Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventTaskMessage)obj).worldId;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(tmp1, dest);
                var tmp2 = ((global::Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventTaskMessage)obj).prefabName;
                // A null prefabName leaves field 3 out. An empty string is still written, as a
                // header followed by a zero length.
                if (tmp2 != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(tmp2, dest);
                }
                var tmp3 = ((global::Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventTaskMessage)obj).taskType;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(tmp3, dest);
                var tmp4 = ((global::Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventTaskMessage)obj).globalEventType;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(tmp4, dest);
                var tmp5 = ((global::Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventTaskMessage)obj).globalEventGoalType;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(tmp5, dest);
                // blackListedLevelIds is an int array written unpacked, with one field 7 entry per
                // element. A null array and an empty array both write nothing.
                var tmp6 = ((global::Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventTaskMessage)obj).blackListedLevelIds;
                {
                    int[] tmp10;
                    if ((tmp10 = tmp6) != null)
                    {
                        unchecked
                        {
                            foreach (var tmp11 in tmp10)
                            {
                                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
                                global::ProtoBuf.ProtoWriter.WriteInt32(tmp11, dest);
                            }
                        }
                    }
                }
                // pointMultiplierTiers follows the same unpacked pattern under field 8 and keeps
                // the array order.
                var tmp7 = ((global::Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventTaskMessage)obj).pointMultiplierTiers;
                {
                    int[] tmp12;
                    if ((tmp12 = tmp7) != null)
                    {
                        unchecked
                        {
                            foreach (var tmp13 in tmp12)
                            {
                                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
                                global::ProtoBuf.ProtoWriter.WriteInt32(tmp13, dest);
                            }
                        }
                    }
                }
            }
        }
    }
}
