/*
 * Encodes five tutorial, tooltip, step, baby and change-event message types into the protobuf wire
 * format through protobuf-net's ProtoWriter, and decodes four of them back through ProtoReader.
 * Each Write first checks that the object is exactly the declared type. It then emits fields in
 * ascending field-number order and wraps nested messages in StartSubItem/EndSubItem, so each
 * nested message becomes a length-delimited field. Each Read loops over field headers until the
 * current message is exhausted, creating its instance lazily or merging into one passed in, and
 * skipping unknown field numbers. The overloads call each other for nested types, so
 * TutorialMessage reaches TutorialStepMessage, which in turn reaches the action, components and
 * TileSlotMessage overloads.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

#pragma warning disable CS1591, CS0612

namespace Belsavel.Core.Protobuf
{
    public sealed partial class GarnoLor : TypeModel
    {
        /// <summary>
        /// Writes the eight integer coordinates as varints under fields 1–8 on every call, zeros
        /// included, and the two strings under fields 9 and 10 only when they are non-null.
        /// Example: portraitX = 300 yields header byte 0x08 ((1 &lt;&lt; 3) | 0 for Variant)
        /// followed by the varint bytes 0xAC 0x02.
        /// </summary>
        private static void Write(global::Belsavel.Game.TutorialComponentTooltipMessage a, ProtoBuf.ProtoWriter b)
        {
            // Callers must pass a non-null instance, since GetType is called on it. Any subclass
            // is rejected through ThrowUnexpectedSubtype, so only the exact type's fields are ever
            // encoded by this method.
            if(((object)a).GetType() != typeof(global::Belsavel.Game.TutorialComponentTooltipMessage))
                ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.TutorialComponentTooltipMessage), ((object)a).GetType());
            // Int32 values are varint-encoded, so small non-negative numbers take one or two
            // bytes. A negative value such as -1 takes ten bytes, because protobuf sign-extends
            // int32 to 64 bits before encoding.
            int num = a.portraitX;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(num, b);
            int num2 = a.portraitY;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(num2, b);
            int num3 = a.retinaPortraitX;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(num3, b);
            int num4 = a.retinaPortraitY;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(num4, b);
            // The four X/Y pairs fill fields 1–8 in sequence, with X on the odd number and Y on
            // the following even number, matching the case numbers in Read below.
            int num5 = a.tabletLandscapeX;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(num5, b);
            int num6 = a.tabletLandscapeY;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(num6, b);
            int num7 = a.tabletPortraitX;
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(num7, b);
            int num8 = a.tabletPortraitY;
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(num8, b);
            // A non-null text is written with header 0x4A ((9 << 3) | 2 for String), then a length
            // varint, then its UTF-8 bytes. A null text writes nothing at all, so a reader keeps
            // whatever text its instance already holds.
            string text = a.text;
            if(text != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, b);
                ProtoBuf.ProtoWriter.WriteString(text, b);
            }
            // imageName is the last field, so a null value simply ends the method. Otherwise it
            // goes out under header 0x52 ((10 << 3) | 2).
            string text2 = a.imageName;
            if(text2 == null)
                return;
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(text2, b);
        }
        /// <summary>
        /// Decodes a tooltip from the current message scope. It merges into a when a is non-null
        /// and otherwise creates a new instance. Fields absent from the stream keep their existing
        /// or default values.
        /// </summary>
        private static global::Belsavel.Game.TutorialComponentTooltipMessage Read(global::Belsavel.Game.TutorialComponentTooltipMessage a, ProtoBuf.ProtoReader b)
        {
            int num2;
            // ReadFieldHeader returns 0 once the current message or sub-item is exhausted, which
            // ends the loop. The returned field number drives the switch, and the reader keeps the
            // header's wire type for the following Read call.
            while((num2 = b.ReadFieldHeader()) > 0)
            {
                switch(num2)
                {
                    case 1:
                    {
                        // Lazy creation sits inside every case, so an instance exists before the
                        // first field is assigned. NoteObject receives the new instance before any
                        // of its fields are filled.
                        if(a == null)
                        {
                            global::Belsavel.Game.TutorialComponentTooltipMessage snippetObject = new global::Belsavel.Game.TutorialComponentTooltipMessage();
                            ProtoBuf.ProtoReader.NoteObject(snippetObject, b);
                            a = snippetObject;
                        }
                        // Reads the varint written by WriteInt32. If field 1 appears again later
                        // in the stream, the later value overwrites this one, so the last
                        // occurrence wins.
                        int num3 = b.ReadInt32();
                        a.portraitX = num3;
                        break;
                    }
                    case 2:
                    {
                        if(a == null)
                        {
                            global::Belsavel.Game.TutorialComponentTooltipMessage snippetObject2 = new global::Belsavel.Game.TutorialComponentTooltipMessage();
                            ProtoBuf.ProtoReader.NoteObject(snippetObject2, b);
                            a = snippetObject2;
                        }
                        int num4 = b.ReadInt32();
                        a.portraitY = num4;
                        break;
                    }
                    case 3:
                    {
                        if(a == null)
                        {
                            global::Belsavel.Game.TutorialComponentTooltipMessage snippetObject3 = new global::Belsavel.Game.TutorialComponentTooltipMessage();
                            ProtoBuf.ProtoReader.NoteObject(snippetObject3, b);
                            a = snippetObject3;
                        }
                        int num5 = b.ReadInt32();
                        a.retinaPortraitX = num5;
                        break;
                    }
                    case 4:
                    {
                        if(a == null)
                        {
                            global::Belsavel.Game.TutorialComponentTooltipMessage snippetObject4 = new global::Belsavel.Game.TutorialComponentTooltipMessage();
                            ProtoBuf.ProtoReader.NoteObject(snippetObject4, b);
                            a = snippetObject4;
                        }
                        int num6 = b.ReadInt32();
                        a.retinaPortraitY = num6;
                        break;
                    }
                    case 5:
                    {
                        if(a == null)
                        {
                            global::Belsavel.Game.TutorialComponentTooltipMessage snippetObject5 = new global::Belsavel.Game.TutorialComponentTooltipMessage();
                            ProtoBuf.ProtoReader.NoteObject(snippetObject5, b);
                            a = snippetObject5;
                        }
                        int num7 = b.ReadInt32();
                        a.tabletLandscapeX = num7;
                        break;
                    }
                    case 6:
                    {
                        if(a == null)
                        {
                            global::Belsavel.Game.TutorialComponentTooltipMessage snippetObject6 = new global::Belsavel.Game.TutorialComponentTooltipMessage();
                            ProtoBuf.ProtoReader.NoteObject(snippetObject6, b);
                            a = snippetObject6;
                        }
                        int num8 = b.ReadInt32();
                        a.tabletLandscapeY = num8;
                        break;
                    }
                    case 7:
                    {
                        if(a == null)
                        {
                            global::Belsavel.Game.TutorialComponentTooltipMessage snippetObject7 = new global::Belsavel.Game.TutorialComponentTooltipMessage();
                            ProtoBuf.ProtoReader.NoteObject(snippetObject7, b);
                            a = snippetObject7;
                        }
                        int num9 = b.ReadInt32();
                        a.tabletPortraitX = num9;
                        break;
                    }
                    case 8:
                    {
                        if(a == null)
                        {
                            global::Belsavel.Game.TutorialComponentTooltipMessage snippetObject8 = new global::Belsavel.Game.TutorialComponentTooltipMessage();
                            ProtoBuf.ProtoReader.NoteObject(snippetObject8, b);
                            a = snippetObject8;
                        }
                        int num10 = b.ReadInt32();
                        a.tabletPortraitY = num10;
                        break;
                    }
                    case 9:
                    {
                        if(a == null)
                        {
                            global::Belsavel.Game.TutorialComponentTooltipMessage snippetObject9 = new global::Belsavel.Game.TutorialComponentTooltipMessage();
                            ProtoBuf.ProtoReader.NoteObject(snippetObject9, b);
                            a = snippetObject9;
                        }
                        // A null result leaves any previously held text in place instead of
                        // clearing it.
                        string text = b.ReadString();
                        if(text != null)
                            a.text = text;
                        break;
                    }
                    case 10:
                    {
                        if(a == null)
                        {
                            global::Belsavel.Game.TutorialComponentTooltipMessage snippetObject10 = new global::Belsavel.Game.TutorialComponentTooltipMessage();
                            ProtoBuf.ProtoReader.NoteObject(snippetObject10, b);
                            a = snippetObject10;
                        }
                        string text2 = b.ReadString();
                        // Same rule as text: imageName changes only when a non-null string was
                        // read.
                        if(text2 != null)
                            a.imageName = text2;
                        break;
                    }
                    // Unknown field numbers, for example a field 11, are consumed by SkipField
                    // according to their wire type. This keeps the loop aligned on the next
                    // header. The instance is still created first, so an unknown field alone still
                    // produces an object.
                    default:
                    {
                        if(a == null)
                        {
                            global::Belsavel.Game.TutorialComponentTooltipMessage snippetObject11 = new global::Belsavel.Game.TutorialComponentTooltipMessage();
                            ProtoBuf.ProtoReader.NoteObject(snippetObject11, b);
                            a = snippetObject11;
                        }
                        b.SkipField();
                        break;
                    }
                }
            }
            // A message with no headers at all still yields a fresh, registered instance. A
            // caller's instance is returned as passed in, so this method never returns null.
            if(a == null)
            {
                global::Belsavel.Game.TutorialComponentTooltipMessage snippetObject12 = new global::Belsavel.Game.TutorialComponentTooltipMessage();
                ProtoBuf.ProtoReader.NoteObject(snippetObject12, b);
                a = snippetObject12;
            }
            return a;
        }

        /// <summary>
        /// Writes the tutorial as four repeated step lists (fields 1, 2, 3 and 9), one unpacked
        /// repeated int list (field 4), three booleans (fields 5–7, always written) and an optional
        /// power-up slot (field 8).
        /// </summary>
        private static void Write(global::Belsavel.Game.TutorialMessage a, ProtoBuf.ProtoWriter b)
        {
            if(((object)a).GetType() != typeof(global::Belsavel.Game.TutorialMessage))
                ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.TutorialMessage), ((object)a).GetType());
            List<global::Belsavel.Game.TutorialStepMessage> preGameSteps = a.preGameSteps;
            if(preGameSteps != null)
            {
                // Each element gets its own header, so a list of three steps produces three
                // field-1 entries. A null list and an empty list both write nothing, so a reader
                // cannot tell them apart.
                foreach (global::Belsavel.Game.TutorialStepMessage current in preGameSteps)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                    // StartSubItem opens a length-delimited scope, and EndSubItem closes it after
                    // the nested Write, so the step travels as a String-wire-type field. Each
                    // token must go back to its own EndSubItem, in reverse order of opening.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, b);
                    // This call resolves to the TutorialStepMessage overload, which itself nests
                    // the action, components and slot messages inside this sub-item.
                    Write(current, b);
                    ProtoBuf.ProtoWriter.EndSubItem(token, b);
                }
            }
            List<global::Belsavel.Game.TutorialStepMessage> inGameSteps = a.inGameSteps;
            if(inGameSteps != null)
            {
                foreach (global::Belsavel.Game.TutorialStepMessage current2 in inGameSteps)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
                    ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(current2, b);
                    Write(current2, b);
                    ProtoBuf.ProtoWriter.EndSubItem(token2, b);
                }
            }
            List<global::Belsavel.Game.TutorialStepMessage> postGameSteps = a.postGameSteps;
            if(postGameSteps != null)
            {
                foreach (global::Belsavel.Game.TutorialStepMessage current3 in postGameSteps)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
                    ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoWriter.StartSubItem(current3, b);
                    Write(current3, b);
                    ProtoBuf.ProtoWriter.EndSubItem(token3, b);
                }
            }
            List<int> itemIds = a.itemIds;
            if(itemIds != null)
            {
                // Iterates with the List struct enumerator. Each id goes out unpacked with its own
                // Variant header, so ids [3, 7] become 0x20 0x03 0x20 0x07.
                List<int>.Enumerator enumerator4 = itemIds.GetEnumerator();
                while(enumerator4.MoveNext())
                {
                    int current4 = enumerator4.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
                    ProtoBuf.ProtoWriter.WriteInt32(current4, b);
                }
            }
            // Booleans are written even when false, as a header plus a single 0 or 1 byte. For
            // field 5 the header is 0x28, so true encodes as 0x28 0x01.
            bool disablePauseButton = a.disablePauseButton;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteBoolean(disablePauseButton, b);
            bool disableReplayButton = a.disableReplayButton;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteBoolean(disableReplayButton, b);
            bool disableEndGameBonus = a.disableEndGameBonus;
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteBoolean(disableEndGameBonus, b);
            // A null slot omits field 8 entirely. A reader then keeps whatever slot its own
            // instance already had.
            global::Belsavel.Puzzle.TileSlotMessage preGamePowerUpSlot = a.preGamePowerUpSlot;
            if(preGamePowerUpSlot != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoWriter.StartSubItem(preGamePowerUpSlot, b);
                Write(preGamePowerUpSlot, b);
                ProtoBuf.ProtoWriter.EndSubItem(token4, b);
            }
            List<global::Belsavel.Game.TutorialStepMessage> worldMapSteps = a.worldMapSteps;
            // worldMapSteps is field 9 and is written after field 8, which keeps the ascending
            // order. A null list ends the method here.
            if(worldMapSteps == null)
                return;
            foreach (global::Belsavel.Game.TutorialStepMessage current5 in worldMapSteps)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoWriter.StartSubItem(current5, b);
                Write(current5, b);
                ProtoBuf.ProtoWriter.EndSubItem(token5, b);
            }
        }
        /// <summary>
        /// Decodes a TutorialMessage. Repeated items are appended to any lists already present on
        /// a, and a list reference is assigned only when a new list had to be created.
        /// </summary>
        private static global::Belsavel.Game.TutorialMessage Read(global::Belsavel.Game.TutorialMessage a, ProtoBuf.ProtoReader b)
        {
            int num;
            while((num = b.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1:
                    {
                        if(a == null)
                        {
                            global::Belsavel.Game.TutorialMessage snippetObject = new global::Belsavel.Game.TutorialMessage();
                            ProtoBuf.ProtoReader.NoteObject(snippetObject, b);
                            a = snippetObject;
                        }
                        List<global::Belsavel.Game.TutorialStepMessage> preGameSteps = a.preGameSteps;
                        // Reusing the existing list makes merges append. For example, an instance
                        // already holding two pre-game steps that reads three field-1 entries ends
                        // with five.
                        List<global::Belsavel.Game.TutorialStepMessage> preGameList = preGameSteps ?? new List<global::Belsavel.Game.TutorialStepMessage>();
                        // Captures the current field number, so TryReadFieldHeader below consumes
                        // only headers that repeat this same field and leaves any other header to
                        // the outer loop. If field 1 entries come back later after other fields,
                        // case 1 runs again and keeps appending to the same list.
                        int fieldNumber = b.FieldNumber;
                        do
                        {
                            // Each element is a length-delimited sub-message. StartSubItem
                            // confines the nested Read to the element's bytes, so the nested
                            // ReadFieldHeader returns 0 at the element's end.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                            // Passing null forces a new step object per element, instead of
                            // merging consecutive elements into one object.
                            global::Belsavel.Game.TutorialStepMessage snippetObject2 = Read((global::Belsavel.Game.TutorialStepMessage)null, b);
                            ProtoBuf.ProtoReader.EndSubItem(token, b);
                            preGameList.Add(snippetObject2);
                        }
                        while(b.TryReadFieldHeader(fieldNumber));
                        // Only a newly created list needs assigning. An existing list was already
                        // filled in place.
                        if(preGameList != preGameSteps)
                            a.preGameSteps = preGameList;
                        break;
                    }
                    case 2:
                    {
                        if(a == null)
                        {
                            global::Belsavel.Game.TutorialMessage snippetObject3 = new global::Belsavel.Game.TutorialMessage();
                            ProtoBuf.ProtoReader.NoteObject(snippetObject3, b);
                            a = snippetObject3;
                        }
                        List<global::Belsavel.Game.TutorialStepMessage> inGameSteps = a.inGameSteps;
                        // Same append-and-reuse scheme as field 1, applied to the in-game list.
                        List<global::Belsavel.Game.TutorialStepMessage> inGameList = inGameSteps ?? new List<global::Belsavel.Game.TutorialStepMessage>();
                        int fieldNumber2 = b.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(b);
                            global::Belsavel.Game.TutorialStepMessage snippetObject4 = Read((global::Belsavel.Game.TutorialStepMessage)null, b);
                            ProtoBuf.ProtoReader.EndSubItem(token2, b);
                            inGameList.Add(snippetObject4);
                        }
                        while(b.TryReadFieldHeader(fieldNumber2));
                        if(inGameList != inGameSteps)
                            a.inGameSteps = inGameList;
                        break;
                    }
                    case 3:
                    {
                        if(a == null)
                        {
                            global::Belsavel.Game.TutorialMessage snippetObject5 = new global::Belsavel.Game.TutorialMessage();
                            ProtoBuf.ProtoReader.NoteObject(snippetObject5, b);
                            a = snippetObject5;
                        }
                        List<global::Belsavel.Game.TutorialStepMessage> postGameSteps = a.postGameSteps;
                        // Same append-and-reuse scheme, applied to the post-game list.
                        List<global::Belsavel.Game.TutorialStepMessage> postGameList = postGameSteps ?? new List<global::Belsavel.Game.TutorialStepMessage>();
                        int fieldNumber3 = b.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(b);
                            global::Belsavel.Game.TutorialStepMessage snippetObject6 = Read((global::Belsavel.Game.TutorialStepMessage)null, b);
                            ProtoBuf.ProtoReader.EndSubItem(token3, b);
                            postGameList.Add(snippetObject6);
                        }
                        while(b.TryReadFieldHeader(fieldNumber3));
                        if(postGameList != postGameSteps)
                            a.postGameSteps = postGameList;
                        break;
                    }
                    case 4:
                    {
                        if(a == null)
                        {
                            global::Belsavel.Game.TutorialMessage snippetObject7 = new global::Belsavel.Game.TutorialMessage();
                            ProtoBuf.ProtoReader.NoteObject(snippetObject7, b);
                            a = snippetObject7;
                        }
                        List<int> itemIds = a.itemIds;
                        List<int> itemIdList = itemIds ?? new List<int>();
                        // Accepts both encodings of repeated ints. A packed block has wire type
                        // String and holds consecutive varints, so [3, 7] arrives as 0x22 0x02
                        // 0x03 0x07. Unpacked entries each carry their own Variant header.
                        if(b.WireType == ProtoBuf.WireType.String)
                        {
                            ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoReader.StartSubItem(b);
                            // HasSubValue returns true while bytes remain in the packed block, so
                            // a block of length 0 adds nothing to the list.
                            while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, b))
                                itemIdList.Add(b.ReadInt32());
                            ProtoBuf.ProtoReader.EndSubItem(token4, b);
                        }
                        else
                        {
                            // Unpacked path: the value for the header already read is taken first.
                            // Any directly following field-4 headers are then consumed in the same
                            // loop.
                            int fieldNumber4 = b.FieldNumber;
                            do
                                itemIdList.Add(b.ReadInt32());
                            while(b.TryReadFieldHeader(fieldNumber4));
                        }
                        // A list created here is attached to the instance; an existing list was
                        // appended to in place.
                        if(itemIdList != itemIds)
                            a.itemIds = itemIdList;
                        break;
                    }
                    case 5:
                    {
                        if(a == null)
                        {
                            global::Belsavel.Game.TutorialMessage snippetObject8 = new global::Belsavel.Game.TutorialMessage();
                            ProtoBuf.ProtoReader.NoteObject(snippetObject8, b);
                            a = snippetObject8;
                        }
                        // Booleans are read from varints. When a field repeats, the last
                        // occurrence wins.
                        bool disablePauseButton = b.ReadBoolean();
                        a.disablePauseButton = disablePauseButton;
                        break;
                    }
                    case 6:
                    {
                        if(a == null)
                        {
                            global::Belsavel.Game.TutorialMessage snippetObject9 = new global::Belsavel.Game.TutorialMessage();
                            ProtoBuf.ProtoReader.NoteObject(snippetObject9, b);
                            a = snippetObject9;
                        }
                        bool disableReplayButton = b.ReadBoolean();
                        a.disableReplayButton = disableReplayButton;
                        break;
                    }
                    case 7:
                    {
                        if(a == null)
                        {
                            global::Belsavel.Game.TutorialMessage snippetObject10 = new global::Belsavel.Game.TutorialMessage();
                            ProtoBuf.ProtoReader.NoteObject(snippetObject10, b);
                            a = snippetObject10;
                        }
                        bool disableEndGameBonus = b.ReadBoolean();
                        a.disableEndGameBonus = disableEndGameBonus;
                        break;
                    }
                    case 8:
                    {
                        if(a == null)
                        {
                            global::Belsavel.Game.TutorialMessage snippetObject11 = new global::Belsavel.Game.TutorialMessage();
                            ProtoBuf.ProtoReader.NoteObject(snippetObject11, b);
                            a = snippetObject11;
                        }
                        // The existing slot is passed in so the nested Read can merge into it. The
                        // result is stored only when it is non-null.
                        global::Belsavel.Puzzle.TileSlotMessage preGamePowerUpSlot = a.preGamePowerUpSlot;
                        ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoReader.StartSubItem(b);
                        global::Belsavel.Puzzle.TileSlotMessage tileSlotMessage = Read(preGamePowerUpSlot, b);
                        ProtoBuf.ProtoReader.EndSubItem(token5, b);
                        global::Belsavel.Puzzle.TileSlotMessage tileSlotMessage2 = tileSlotMessage;
                        if(tileSlotMessage2 != null)
                            a.preGamePowerUpSlot = tileSlotMessage2;
                        break;
                    }
                    case 9:
                    {
                        if(a == null)
                        {
                            global::Belsavel.Game.TutorialMessage snippetObject12 = new global::Belsavel.Game.TutorialMessage();
                            ProtoBuf.ProtoReader.NoteObject(snippetObject12, b);
                            a = snippetObject12;
                        }
                        List<global::Belsavel.Game.TutorialStepMessage> worldMapSteps = a.worldMapSteps;
                        // World-map steps use the same append-and-reuse scheme as the other step
                        // lists.
                        List<global::Belsavel.Game.TutorialStepMessage> worldMapList = worldMapSteps ?? new List<global::Belsavel.Game.TutorialStepMessage>();
                        int fieldNumber5 = b.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token6 = ProtoBuf.ProtoReader.StartSubItem(b);
                            global::Belsavel.Game.TutorialStepMessage snippetObject13 = Read((global::Belsavel.Game.TutorialStepMessage)null, b);
                            ProtoBuf.ProtoReader.EndSubItem(token6, b);
                            worldMapList.Add(snippetObject13);
                        }
                        while(b.TryReadFieldHeader(fieldNumber5));
                        if(worldMapList != worldMapSteps)
                            a.worldMapSteps = worldMapList;
                        break;
                    }
                    default:
                    {
                        if(a == null)
                        {
                            global::Belsavel.Game.TutorialMessage snippetObject14 = new global::Belsavel.Game.TutorialMessage();
                            ProtoBuf.ProtoReader.NoteObject(snippetObject14, b);
                            a = snippetObject14;
                        }
                        // Unknown fields are skipped by wire type after the instance is ensured,
                        // as in the other Read methods.
                        b.SkipField();
                        break;
                    }
                }
            }
            // Guarantees a non-null, registered result even when the stream held no fields.
            if(a == null)
            {
                global::Belsavel.Game.TutorialMessage snippetObject15 = new global::Belsavel.Game.TutorialMessage();
                ProtoBuf.ProtoReader.NoteObject(snippetObject15, b);
                a = snippetObject15;
            }
            return a;
        }

        /// <summary>
        /// Writes a tutorial step as an optional nested action (field 1) and components (field 2),
        /// two floats always written as Fixed32 (fields 3 and 4), and a repeated list of
        /// highlighted slots (field 5).
        /// </summary>
        private static void Write(global::Belsavel.Game.TutorialStepMessage a, ProtoBuf.ProtoWriter b)
        {
            if(((object)a).GetType() != typeof(global::Belsavel.Game.TutorialStepMessage))
                ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.TutorialStepMessage), ((object)a).GetType());
            global::Belsavel.Game.TutorialActionMessage action = a.action;
            if(action != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(action, b);
                // Resolves to the TutorialActionMessage overload inside the sub-item scope opened
                // just above.
                Write(action, b);
                ProtoBuf.ProtoWriter.EndSubItem(token, b);
            }
            global::Belsavel.Game.TutorialComponentsMessage components = a.components;
            if(components != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(components, b);
                Write(components, b);
                ProtoBuf.ProtoWriter.EndSubItem(token2, b);
            }
            float stepDelay = a.stepDelay;
            // Fixed32 stores the float's four IEEE-754 bytes little-endian after header 0x1D ((3
            // << 3) | 5). For example, stepDelay = 1.5 becomes 1D 00 00 C0 3F.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, b);
            ProtoBuf.ProtoWriter.WriteSingle(stepDelay, b);
            float interDialogDelay = a.interDialogDelay;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, b);
            ProtoBuf.ProtoWriter.WriteSingle(interDialogDelay, b);
            List<global::Belsavel.Puzzle.TileSlotMessage> slotsToHighlight = a.slotsToHighlight;
            // A null slot list ends the method and leaves field 5 absent. An empty list gives the
            // same bytes.
            if(slotsToHighlight == null)
                return;
            // Each slot is written as its own length-delimited field-5 entry, one header per
            // element.
            foreach (global::Belsavel.Puzzle.TileSlotMessage current in slotsToHighlight)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoWriter.StartSubItem(current, b);
                Write(current, b);
                ProtoBuf.ProtoWriter.EndSubItem(token3, b);
            }
        }
        /// <summary>
        /// Decodes a step. Nested action and components are merged into any objects already
        /// present, and highlighted slots are appended to an existing list.
        /// </summary>
        private static global::Belsavel.Game.TutorialStepMessage Read(global::Belsavel.Game.TutorialStepMessage a, ProtoBuf.ProtoReader b)
        {
            int fieldNumber;
            while((fieldNumber = b.ReadFieldHeader()) > 0)
            {
                switch(fieldNumber)
                {
                    case 1:
                    {
                        if(a == null)
                        {
                            global::Belsavel.Game.TutorialStepMessage snippetObject = new global::Belsavel.Game.TutorialStepMessage();
                            ProtoBuf.ProtoReader.NoteObject(snippetObject, b);
                            a = snippetObject;
                        }
                        // The current action is passed in, so a repeated field-1 entry merges into
                        // it instead of replacing it outright.
                        global::Belsavel.Game.TutorialActionMessage action = a.action;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        global::Belsavel.Game.TutorialActionMessage tutorialActionMessage = Read(action, b);
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                        global::Belsavel.Game.TutorialActionMessage tutorialActionMessage2 = tutorialActionMessage;
                        if(tutorialActionMessage2 != null)
                            a.action = tutorialActionMessage2;
                        break;
                    }
                    case 2:
                    {
                        if(a == null)
                        {
                            global::Belsavel.Game.TutorialStepMessage snippetObject2 = new global::Belsavel.Game.TutorialStepMessage();
                            ProtoBuf.ProtoReader.NoteObject(snippetObject2, b);
                            a = snippetObject2;
                        }
                        // Same merge rule for components: the existing object goes in, and a
                        // non-null result is stored.
                        global::Belsavel.Game.TutorialComponentsMessage components = a.components;
                        ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(b);
                        global::Belsavel.Game.TutorialComponentsMessage tutorialComponentsMessage = Read(components, b);
                        ProtoBuf.ProtoReader.EndSubItem(token2, b);
                        global::Belsavel.Game.TutorialComponentsMessage tutorialComponentsMessage2 = tutorialComponentsMessage;
                        if(tutorialComponentsMessage2 != null)
                            a.components = tutorialComponentsMessage2;
                        break;
                    }
                    case 3:
                    {
                        if(a == null)
                        {
                            global::Belsavel.Game.TutorialStepMessage snippetObject3 = new global::Belsavel.Game.TutorialStepMessage();
                            ProtoBuf.ProtoReader.NoteObject(snippetObject3, b);
                            a = snippetObject3;
                        }
                        // ReadSingle expects the Fixed32 wire type that Write uses for this field.
                        float stepDelay = b.ReadSingle();
                        a.stepDelay = stepDelay;
                        break;
                    }
                    case 4:
                    {
                        if(a == null)
                        {
                            global::Belsavel.Game.TutorialStepMessage snippetObject4 = new global::Belsavel.Game.TutorialStepMessage();
                            ProtoBuf.ProtoReader.NoteObject(snippetObject4, b);
                            a = snippetObject4;
                        }
                        float interDialogDelay = b.ReadSingle();
                        a.interDialogDelay = interDialogDelay;
                        break;
                    }
                    case 5:
                    {
                        if(a == null)
                        {
                            global::Belsavel.Game.TutorialStepMessage snippetObject5 = new global::Belsavel.Game.TutorialStepMessage();
                            ProtoBuf.ProtoReader.NoteObject(snippetObject5, b);
                            a = snippetObject5;
                        }
                        List<global::Belsavel.Puzzle.TileSlotMessage> slotsToHighlight = a.slotsToHighlight;
                        // Slots are appended. A step that already has two highlighted slots and
                        // reads one incoming entry ends with three.
                        List<global::Belsavel.Puzzle.TileSlotMessage> slotList = slotsToHighlight ?? new List<global::Belsavel.Puzzle.TileSlotMessage>();
                        int fieldNumber2 = b.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(b);
                            // Each incoming slot becomes a new object, because null is passed in
                            // place of an existing one.
                            global::Belsavel.Puzzle.TileSlotMessage tileSlotMessage = Read((global::Belsavel.Puzzle.TileSlotMessage)null, b);
                            ProtoBuf.ProtoReader.EndSubItem(token3, b);
                            slotList.Add(tileSlotMessage);
                        }
                        while(b.TryReadFieldHeader(fieldNumber2));
                        if(slotList != slotsToHighlight)
                            a.slotsToHighlight = slotList;
                        break;
                    }
                    default:
                    {
                        if(a == null)
                        {
                            global::Belsavel.Game.TutorialStepMessage snippetObject6 = new global::Belsavel.Game.TutorialStepMessage();
                            ProtoBuf.ProtoReader.NoteObject(snippetObject6, b);
                            a = snippetObject6;
                        }
                        // Unknown step fields are skipped without touching the instance's values.
                        b.SkipField();
                        break;
                    }
                }
            }
            if(a == null)
            {
                global::Belsavel.Game.TutorialStepMessage snippetObject7 = new global::Belsavel.Game.TutorialStepMessage();
                ProtoBuf.ProtoReader.NoteObject(snippetObject7, b);
                a = snippetObject7;
            }
            return a;
        }

        /// <summary>
        /// Writes a change event as a base ChangeEventMessage under field 1 and an
        /// IntToIntDictionaryMessage under field 2. Both are length-delimited sub-messages, and
        /// whichever is null is left out.
        /// </summary>
        private static void Write(global::Belsavel.Game.ChangeEvents.UpdateNewBabiesSeenChangeEventMessage a, ProtoBuf.ProtoWriter b)
        {
            if(((object)a).GetType() != typeof(global::Belsavel.Game.ChangeEvents.UpdateNewBabiesSeenChangeEventMessage))
                ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.ChangeEvents.UpdateNewBabiesSeenChangeEventMessage), ((object)a).GetType());
            global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = a.ChangeEventMessage;
            if(changeEventMessage != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(changeEventMessage, b);
                // Resolves to the ChangeEventMessage overload of Write, nested inside the field-1
                // scope.
                Write(changeEventMessage, b);
                ProtoBuf.ProtoWriter.EndSubItem(token, b);
            }
            global::Belsavel.Core.Protobuf.IntToIntDictionaryMessage babyIdToDialogSeenFlagMap = a.babyIdToDialogSeenFlagMap;
            // A null map ends the method, so field 2 is absent from the output.
            if(babyIdToDialogSeenFlagMap == null)
                return;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
            ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(babyIdToDialogSeenFlagMap, b);
            Write(babyIdToDialogSeenFlagMap, b);
            ProtoBuf.ProtoWriter.EndSubItem(token2, b);
        }
        /// <summary>
        /// Decodes the change event. Field 2 merges into the dictionary message already on the
        /// instance, and the result is stored when it is non-null.
        /// </summary>
        private static global::Belsavel.Game.ChangeEvents.UpdateNewBabiesSeenChangeEventMessage Read(global::Belsavel.Game.ChangeEvents.UpdateNewBabiesSeenChangeEventMessage a, ProtoBuf.ProtoReader b)
        {
            int fieldNumber;
            while((fieldNumber = b.ReadFieldHeader()) > 0)
            {
                switch(fieldNumber)
                {
                    case 1:
                    {
                        if(a == null)
                        {
                            global::Belsavel.Game.ChangeEvents.UpdateNewBabiesSeenChangeEventMessage snippetObject = new global::Belsavel.Game.ChangeEvents.UpdateNewBabiesSeenChangeEventMessage();
                            ProtoBuf.ProtoReader.NoteObject(snippetObject, b);
                            a = snippetObject;
                        }
                        global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = a.ChangeEventMessage;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        Read(changeEventMessage, b);
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                        break;
                    }
                    case 2:
                    {
                        if(a == null)
                        {
                            global::Belsavel.Game.ChangeEvents.UpdateNewBabiesSeenChangeEventMessage snippetObject2 = new global::Belsavel.Game.ChangeEvents.UpdateNewBabiesSeenChangeEventMessage();
                            ProtoBuf.ProtoReader.NoteObject(snippetObject2, b);
                            a = snippetObject2;
                        }
                        // The map object already on the instance is handed to the nested Read, so
                        // its existing entries form the starting point for the merge.
                        global::Belsavel.Core.Protobuf.IntToIntDictionaryMessage babyIdToDialogSeenFlagMap = a.babyIdToDialogSeenFlagMap;
                        ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(b);
                        global::Belsavel.Core.Protobuf.IntToIntDictionaryMessage intToIntDictionaryMessage = Read(babyIdToDialogSeenFlagMap, b);
                        ProtoBuf.ProtoReader.EndSubItem(token2, b);
                        global::Belsavel.Core.Protobuf.IntToIntDictionaryMessage intToIntDictionaryMessage2 = intToIntDictionaryMessage;
                        if(intToIntDictionaryMessage2 != null)
                            a.babyIdToDialogSeenFlagMap = intToIntDictionaryMessage2;
                        break;
                    }
                    default:
                    {
                        if(a == null)
                        {
                            global::Belsavel.Game.ChangeEvents.UpdateNewBabiesSeenChangeEventMessage snippetObject3 = new global::Belsavel.Game.ChangeEvents.UpdateNewBabiesSeenChangeEventMessage();
                            ProtoBuf.ProtoReader.NoteObject(snippetObject3, b);
                            a = snippetObject3;
                        }
                        // Other field numbers are skipped, leaving both known members unchanged.
                        b.SkipField();
                        break;
                    }
                }
            }
            // As in the other Read methods, an empty stream still produces a registered instance.
            if(a == null)
            {
                global::Belsavel.Game.ChangeEvents.UpdateNewBabiesSeenChangeEventMessage snippetObject4 = new global::Belsavel.Game.ChangeEvents.UpdateNewBabiesSeenChangeEventMessage();
                ProtoBuf.ProtoReader.NoteObject(snippetObject4, b);
                a = snippetObject4;
            }
            return a;
        }

        /// <summary>
        /// Writes a user baby record as four Variant fields, every one written on each call even
        /// when it is zero or false. For babyId = 5, acquired = true, unlocked = false and
        /// dialogSeenFlag = 0 the bytes are 08 05 10 01 18 00 20 00.
        /// </summary>
        private static void Write(global::Belsavel.Game.UserBabyMessage a, ProtoBuf.ProtoWriter b)
        {
            // The exact-type check matches the other Write methods: a subclass instance raises
            // ThrowUnexpectedSubtype before any byte is written.
            if(((object)a).GetType() != typeof(global::Belsavel.Game.UserBabyMessage))
                ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.UserBabyMessage), ((object)a).GetType());
            int babyId = a.babyId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(babyId, b);
            bool acquired = a.acquired;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteBoolean(acquired, b);
            bool unlocked = a.unlocked;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteBoolean(unlocked, b);
            // dialogSeenFlag is an int, not a bool, so values beyond 0 and 1 survive. The value
            // 300 would take two varint bytes after header 0x20.
            int dialogSeenFlag = a.dialogSeenFlag;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(dialogSeenFlag, b);
        }
    }
}
