/*
 * Converts tutorial component messages between objects and the ProtoBuf wire format, as part of a
 * TypeModel-derived class. Each Read overload loops over field headers and decodes each known
 * field into the target object. It creates that object lazily when the first field arrives, or at
 * the end of input, and registers it with NoteObject; field numbers it does not know are skipped.
 * Each Write overload rejects subclasses and then emits every field with its number and wire type.
 * TutorialComponentsMessage is the container: its Read and Write nest the dialog, spotlight,
 * highlight-slots and other sub-messages as length-delimited sub-items, and they also handle its
 * repeated list of component types.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using Belsavel.Game;

namespace Belsavel.Core.Protobuf
{
    public sealed partial class GarnoLor : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Fills obj from the reader, or builds a new instance when obj is null. Fields 1 to 13
        /// hold the content type, eight int32 coordinates, three strings and a repeated list of
        /// image names. When the container's reader calls this inside a sub-item, the loop ends at
        /// that sub-item's boundary, so only the dialog's own bytes are consumed.
        /// </summary>
        private static TutorialComponentDialogMessage Read(TutorialComponentDialogMessage obj, ProtoReader reader)
        {
            int field;
            // ReadFieldHeader returns 0 once no fields remain, which ends the loop. Fields may
            // arrive in any order. If a scalar field number appears twice, the later value
            // overwrites the earlier one.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        // Every case repeats this guard, so whichever field comes first triggers
                        // creation. NoteObject registers the new instance with the reader before
                        // any value is assigned to it.
                        if (obj == null)
                        {
                            TutorialComponentDialogMessage skipEarlyInstance = new TutorialComponentDialogMessage();
                            ProtoReader.NoteObject(skipEarlyInstance, reader);
                            obj = skipEarlyInstance;
                        }
                        // Only wire values 0 to 3 are accepted. A value of 2 becomes
                        // TutorialContentType 2. A value of 4 or -1 goes to ThrowEnumException,
                        // and contentType is not assigned.
                        int contentValue = reader.ReadInt32();
                        switch (contentValue)
                        {
                            case 0:
                                obj.contentType = ((TutorialContentType)(0));
                                break;
                            case 1:
                                obj.contentType = ((TutorialContentType)(1));
                                break;
                            case 2:
                                obj.contentType = ((TutorialContentType)(2));
                                break;
                            case 3:
                                obj.contentType = ((TutorialContentType)(3));
                                break;
                            default:
                                reader.ThrowEnumException(typeof(TutorialContentType), contentValue);
                                break;
                        }
                        break;
                    case 2:
                        if (obj == null)
                        {
                            TutorialComponentDialogMessage skipEarlyInstance2 = new TutorialComponentDialogMessage();
                            ProtoReader.NoteObject(skipEarlyInstance2, reader);
                            obj = skipEarlyInstance2;
                        }
                        // Each coordinate is a plain varint int32 with no range check, so negative
                        // or very large values are stored exactly as decoded.
                        obj.portraitX = reader.ReadInt32();
                        break;
                    case 3:
                        if (obj == null)
                        {
                            TutorialComponentDialogMessage skipEarlyInstance3 = new TutorialComponentDialogMessage();
                            ProtoReader.NoteObject(skipEarlyInstance3, reader);
                            obj = skipEarlyInstance3;
                        }
                        obj.portraitY = reader.ReadInt32();
                        break;
                    case 4:
                        if (obj == null)
                        {
                            TutorialComponentDialogMessage skipEarlyInstance4 = new TutorialComponentDialogMessage();
                            ProtoReader.NoteObject(skipEarlyInstance4, reader);
                            obj = skipEarlyInstance4;
                        }
                        obj.retinaPortraitX = reader.ReadInt32();
                        break;
                    case 5:
                        if (obj == null)
                        {
                            TutorialComponentDialogMessage skipEarlyInstance5 = new TutorialComponentDialogMessage();
                            ProtoReader.NoteObject(skipEarlyInstance5, reader);
                            obj = skipEarlyInstance5;
                        }
                        obj.retinaPortraitY = reader.ReadInt32();
                        break;
                    case 6:
                        if (obj == null)
                        {
                            TutorialComponentDialogMessage skipEarlyInstance6 = new TutorialComponentDialogMessage();
                            ProtoReader.NoteObject(skipEarlyInstance6, reader);
                            obj = skipEarlyInstance6;
                        }
                        obj.tabletLandscapeX = reader.ReadInt32();
                        break;
                    case 7:
                        if (obj == null)
                        {
                            TutorialComponentDialogMessage skipEarlyInstance7 = new TutorialComponentDialogMessage();
                            ProtoReader.NoteObject(skipEarlyInstance7, reader);
                            obj = skipEarlyInstance7;
                        }
                        obj.tabletLandscapeY = reader.ReadInt32();
                        break;
                    case 8:
                        if (obj == null)
                        {
                            TutorialComponentDialogMessage skipEarlyInstance8 = new TutorialComponentDialogMessage();
                            ProtoReader.NoteObject(skipEarlyInstance8, reader);
                            obj = skipEarlyInstance8;
                        }
                        obj.tabletPortraitX = reader.ReadInt32();
                        break;
                    case 9:
                        if (obj == null)
                        {
                            TutorialComponentDialogMessage skipEarlyInstance9 = new TutorialComponentDialogMessage();
                            ProtoReader.NoteObject(skipEarlyInstance9, reader);
                            obj = skipEarlyInstance9;
                        }
                        obj.tabletPortraitY = reader.ReadInt32();
                        break;
                    case 10:
                        {
                            if (obj == null)
                            {
                                TutorialComponentDialogMessage skipEarlyInstance10 = new TutorialComponentDialogMessage();
                                ProtoReader.NoteObject(skipEarlyInstance10, reader);
                                obj = skipEarlyInstance10;
                            }
                            // A null result leaves any earlier text in place. A non-null result,
                            // including an empty string, replaces it.
                            string value = reader.ReadString();
                            if (value != null)
                            {
                                obj.text = value;
                            }
                            break;
                        }
                    case 11:
                        {
                            if (obj == null)
                            {
                                TutorialComponentDialogMessage skipEarlyInstance11 = new TutorialComponentDialogMessage();
                                ProtoReader.NoteObject(skipEarlyInstance11, reader);
                                obj = skipEarlyInstance11;
                            }
                            // Follows the same rule as the text field: only a non-null string
                            // overwrites headerText.
                            string value2 = reader.ReadString();
                            if (value2 != null)
                            {
                                obj.headerText = value2;
                            }
                            break;
                        }
                    case 12:
                        {
                            if (obj == null)
                            {
                                TutorialComponentDialogMessage skipEarlyInstance12 = new TutorialComponentDialogMessage();
                                ProtoReader.NoteObject(skipEarlyInstance12, reader);
                                obj = skipEarlyInstance12;
                            }
                            // Follows the same rule: a null read keeps the previous dialogVideo.
                            string value3 = reader.ReadString();
                            if (value3 != null)
                            {
                                obj.dialogVideo = value3;
                            }
                            break;
                        }
                    case 13:
                        if (obj == null)
                        {
                            TutorialComponentDialogMessage skipEarlyInstance13 = new TutorialComponentDialogMessage();
                            ProtoReader.NoteObject(skipEarlyInstance13, reader);
                            obj = skipEarlyInstance13;
                        }
                        // An existing list on obj is reused and appended to rather than cleared.
                        // The variable list keeps the original reference so the later comparison
                        // can tell whether a new list was allocated here.
                        List<string> dialogSequenceImages = obj.dialogSequenceImages;
                        List<string> list = dialogSequenceImages;
                        if (dialogSequenceImages == null)
                        {
                            dialogSequenceImages = new List<string>();
                        }
                        // The field number is captured so that TryReadFieldHeader can consume
                        // adjacent entries with the same number in one pass. For example, three
                        // consecutive field-13 strings "a", "b" and "c" are all appended before
                        // the outer switch sees the next field. Field-13 entries separated by
                        // other fields re-enter this case and append to the same list, because by
                        // then obj already holds it.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            dialogSequenceImages.Add(reader.ReadString());
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                        // After this step, list is non-null only when a fresh list was created. A
                        // reused list was filled in place and needs no assignment.
                        list = ((list != dialogSequenceImages) ? dialogSequenceImages : null);
                        if (list != null)
                        {
                            obj.dialogSequenceImages = list;
                        }
                        break;
                    default:
                        if (obj == null)
                        {
                            TutorialComponentDialogMessage skipEarlyInstance14 = new TutorialComponentDialogMessage();
                            ProtoReader.NoteObject(skipEarlyInstance14, reader);
                            obj = skipEarlyInstance14;
                        }
                        // Unrecognised field numbers are skipped according to their wire type, so
                        // they leave the known fields untouched.
                        reader.SkipField();
                        break;
                }
            }
            // With no fields at all, such as an empty sub-message, a default instance is still
            // created. As a result, this Read never returns null.
            if (obj == null)
            {
                TutorialComponentDialogMessage skipEarlyInstance15 = new TutorialComponentDialogMessage();
                ProtoReader.NoteObject(skipEarlyInstance15, reader);
                obj = skipEarlyInstance15;
            }
            return obj;
        }

        /// <summary>
        /// Writes field 1 as a varint int32. The field is written unconditionally, so it appears
        /// even when highlightSlotsType is zero.
        /// </summary>
        private static void Write(TutorialComponentHighlightSlotsOfTypeMessage obj, ProtoWriter writer)
        {
            // This is an exact type match. An instance of a derived type goes to
            // ThrowUnexpectedSubtype instead of being written with this layout.
            if (obj.GetType() != typeof(TutorialComponentHighlightSlotsOfTypeMessage))
            {
                ThrowUnexpectedSubtype(typeof(TutorialComponentHighlightSlotsOfTypeMessage), obj.GetType());
            }
            int highlightSlotsType = obj.highlightSlotsType;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(highlightSlotsType, writer);
        }

        /// <summary>
        /// Reads field 1 as a raw int32 into highlightSlotsType. Unlike the enum fields in this
        /// class, the value has no range check, so any int32 is stored.
        /// </summary>
        private static TutorialComponentHighlightSlotsOfTypeMessage Read(TutorialComponentHighlightSlotsOfTypeMessage obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (obj == null)
                        {
                            TutorialComponentHighlightSlotsOfTypeMessage skipEarlyInstance = new TutorialComponentHighlightSlotsOfTypeMessage();
                            ProtoReader.NoteObject(skipEarlyInstance, reader);
                            obj = skipEarlyInstance;
                        }
                        obj.highlightSlotsType = reader.ReadInt32();
                        break;
                    default:
                        if (obj == null)
                        {
                            TutorialComponentHighlightSlotsOfTypeMessage skipEarlyInstance2 = new TutorialComponentHighlightSlotsOfTypeMessage();
                            ProtoReader.NoteObject(skipEarlyInstance2, reader);
                            obj = skipEarlyInstance2;
                        }
                        reader.SkipField();
                        break;
                }
            }
            // An empty message still yields a new instance, so the container's null check after
            // calling this method is always satisfied.
            if (obj == null)
            {
                TutorialComponentHighlightSlotsOfTypeMessage skipEarlyInstance3 = new TutorialComponentHighlightSlotsOfTypeMessage();
                ProtoReader.NoteObject(skipEarlyInstance3, reader);
                obj = skipEarlyInstance3;
            }
            return obj;
        }

        /// <summary>
        /// Writes the container in field order 1 to 6. The component types come first, followed by
        /// each present sub-message as a nested length-delimited item.
        /// </summary>
        private static void Write(TutorialComponentsMessage obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(TutorialComponentsMessage))
            {
                ThrowUnexpectedSubtype(typeof(TutorialComponentsMessage), obj.GetType());
            }
            // Each element gets its own field-1 header followed by a varint, which is the unpacked
            // encoding. A null list and an empty list both write nothing.
            List<TutorialComponentType> types = obj.types;
            if (types != null)
            {
                foreach (TutorialComponentType componentType in types)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                    // A matching case writes the value and continues with the next element. Only a
                    // value outside 0 to 5 falls out of the switch and reaches ThrowEnumException.
                    switch (componentType)
                    {
                        case ((TutorialComponentType)(0)):
                            ProtoWriter.WriteInt32(0, writer);
                            continue;
                        case ((TutorialComponentType)(1)):
                            ProtoWriter.WriteInt32(1, writer);
                            continue;
                        case ((TutorialComponentType)(2)):
                            ProtoWriter.WriteInt32(2, writer);
                            continue;
                        case ((TutorialComponentType)(3)):
                            ProtoWriter.WriteInt32(3, writer);
                            continue;
                        case ((TutorialComponentType)(4)):
                            ProtoWriter.WriteInt32(4, writer);
                            continue;
                        case ((TutorialComponentType)(5)):
                            ProtoWriter.WriteInt32(5, writer);
                            continue;
                    }
                    ProtoWriter.ThrowEnumException(writer, componentType);
                }
            }
            TutorialComponentArrowMessage arrow = obj.arrow;
            // One token variable is reused across sub-messages. This is possible because each
            // StartSubItem is closed by its EndSubItem before the next sub-message begins.
            SubItemToken token;
            if (arrow != null)
            {
                // A sub-message is written only when it is non-null; a null one is omitted
                // entirely. StartSubItem and EndSubItem must bracket the nested Write so that the
                // length recorded for the field covers exactly that sub-message's bytes.
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                token = ProtoWriter.StartSubItem(arrow, writer);
                Write(arrow, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            TutorialComponentTooltipMessage tooltip = obj.tooltip;
            if (tooltip != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                token = ProtoWriter.StartSubItem(tooltip, writer);
                Write(tooltip, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            TutorialComponentDialogMessage dialog = obj.dialog;
            if (dialog != null)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                token = ProtoWriter.StartSubItem(dialog, writer);
                // Uses the dialog Write overload, which is the counterpart of the dialog Read
                // defined above.
                Write(dialog, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            TutorialComponentSpotlightMessage spotlight = obj.spotlight;
            if (spotlight != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                token = ProtoWriter.StartSubItem(spotlight, writer);
                // Uses the spotlight Write below, which always emits that sub-message's field 1.
                Write(spotlight, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            TutorialComponentHighlightSlotsOfTypeMessage highlightSlotsOfType = obj.highlightSlotsOfType;
            if (highlightSlotsOfType != null)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                token = ProtoWriter.StartSubItem(highlightSlotsOfType, writer);
                // Uses the highlight-slots Write above, so this sub-item always contains field 1.
                Write(highlightSlotsOfType, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        /// <summary>
        /// Decodes one varint into a TutorialComponentType, accepting only 0 to 5. Both the packed
        /// and the unpacked paths of the container's reader use it.
        /// </summary>
        private static TutorialComponentType ReadComponentType(ProtoReader reader)
        {
            int typeValue = reader.ReadInt32();
            switch (typeValue)
            {
                case 0:
                    return ((TutorialComponentType)(0));
                case 1:
                    return ((TutorialComponentType)(1));
                case 2:
                    return ((TutorialComponentType)(2));
                case 3:
                    return ((TutorialComponentType)(3));
                case 4:
                    return ((TutorialComponentType)(4));
                case 5:
                    return ((TutorialComponentType)(5));
                default:
                    // A value such as 6 or -1 goes to ThrowEnumException. The default return that
                    // follows gives this path a value, as the language requires of every path.
                    reader.ThrowEnumException(typeof(TutorialComponentType), typeValue);
                    return default(TutorialComponentType);
            }
        }

        /// <summary>
        /// Fills or creates a TutorialComponentsMessage. Each nested sub-message is read inside its
        /// own sub-item, and the result is stored only when it is non-null. An unknown field number
        /// is skipped.
        /// </summary>
        private static TutorialComponentsMessage Read(TutorialComponentsMessage obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            if (obj == null)
                            {
                                TutorialComponentsMessage skipEarlyInstance = new TutorialComponentsMessage();
                                ProtoReader.NoteObject(skipEarlyInstance, reader);
                                obj = skipEarlyInstance;
                            }
                            // The same reuse rule as the dialog's image list applies here: entries
                            // are appended to an existing list, and only a newly allocated list is
                            // assigned back.
                            List<TutorialComponentType> types = obj.types;
                            List<TutorialComponentType> list = types;
                            if (types == null)
                            {
                                types = new List<TutorialComponentType>();
                            }
                            // Both encodings of the repeated enum are accepted. The unpacked form
                            // has a varint with its own header per entry. The packed form is one
                            // length-delimited block, so for example the payload bytes 1 and 3
                            // under a single header yield the entries 1 and 3. The Write above
                            // emits only the unpacked form.
                            if (reader.WireType != WireType.String)
                            {
                                // Consecutive field-1 varints are consumed here in one pass.
                                // Entries that come later in the stream re-enter this case and
                                // extend the same list.
                                int fieldNumber = reader.FieldNumber;
                                do
                                {
                                    types.Add(ReadComponentType(reader));
                                }
                                while (reader.TryReadFieldHeader(fieldNumber));
                            }
                            else
                            {
                                SubItemToken token = ProtoReader.StartSubItem(reader);
                                // HasSubValue reports whether another varint remains inside the
                                // packed block. The loop therefore stops at the block's end, and
                                // EndSubItem then returns to the outer message.
                                while (ProtoReader.HasSubValue(WireType.Variant, reader))
                                {
                                    types.Add(ReadComponentType(reader));
                                }
                                ProtoReader.EndSubItem(token, reader);
                            }
                            // list ends up non-null only when a new list was allocated, so
                            // obj.types is assigned just once, on that first read.
                            list = ((list != types) ? types : null);
                            if (list != null)
                            {
                                obj.types = list;
                            }
                            break;
                        }
                    case 2:
                        {
                            if (obj == null)
                            {
                                TutorialComponentsMessage skipEarlyInstance2 = new TutorialComponentsMessage();
                                ProtoReader.NoteObject(skipEarlyInstance2, reader);
                                obj = skipEarlyInstance2;
                            }
                            // The current arrow is handed to its Read overload. The field is
                            // replaced only when that call returns a non-null result.
                            TutorialComponentArrowMessage arrow = obj.arrow;
                            // StartSubItem limits reading to the sub-message's declared length, so
                            // the nested field loop stops at its end. EndSubItem must follow to
                            // resume the outer message correctly.
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            TutorialComponentArrowMessage readArrow = Read(arrow, reader);
                            ProtoReader.EndSubItem(token, reader);
                            if (readArrow != null)
                            {
                                obj.arrow = readArrow;
                            }
                            break;
                        }
                    case 3:
                        {
                            if (obj == null)
                            {
                                TutorialComponentsMessage skipEarlyInstance3 = new TutorialComponentsMessage();
                                ProtoReader.NoteObject(skipEarlyInstance3, reader);
                                obj = skipEarlyInstance3;
                            }
                            TutorialComponentTooltipMessage tooltip = obj.tooltip;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            TutorialComponentTooltipMessage readTooltip = Read(tooltip, reader);
                            ProtoReader.EndSubItem(token, reader);
                            if (readTooltip != null)
                            {
                                obj.tooltip = readTooltip;
                            }
                            break;
                        }
                    case 4:
                        {
                            if (obj == null)
                            {
                                TutorialComponentsMessage skipEarlyInstance4 = new TutorialComponentsMessage();
                                ProtoReader.NoteObject(skipEarlyInstance4, reader);
                                obj = skipEarlyInstance4;
                            }
                            TutorialComponentDialogMessage dialog = obj.dialog;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // Because the dialog Read fills the instance it is given, a second
                            // field 4 merges into the same dialog. For example, if the first
                            // occurrence sets text and portraitX and the second sets only
                            // portraitY, the result keeps all three values.
                            TutorialComponentDialogMessage readDialog = Read(dialog, reader);
                            ProtoReader.EndSubItem(token, reader);
                            if (readDialog != null)
                            {
                                obj.dialog = readDialog;
                            }
                            break;
                        }
                    case 5:
                        {
                            if (obj == null)
                            {
                                TutorialComponentsMessage skipEarlyInstance5 = new TutorialComponentsMessage();
                                ProtoReader.NoteObject(skipEarlyInstance5, reader);
                                obj = skipEarlyInstance5;
                            }
                            TutorialComponentSpotlightMessage spotlight = obj.spotlight;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // The spotlight Read below also fills the given instance and never
                            // returns null, so any earlier spotlight is updated in place.
                            TutorialComponentSpotlightMessage readSpotlight = Read(spotlight, reader);
                            ProtoReader.EndSubItem(token, reader);
                            if (readSpotlight != null)
                            {
                                obj.spotlight = readSpotlight;
                            }
                            break;
                        }
                    case 6:
                        {
                            if (obj == null)
                            {
                                TutorialComponentsMessage skipEarlyInstance6 = new TutorialComponentsMessage();
                                ProtoReader.NoteObject(skipEarlyInstance6, reader);
                                obj = skipEarlyInstance6;
                            }
                            TutorialComponentHighlightSlotsOfTypeMessage highlightSlotsOfType = obj.highlightSlotsOfType;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // The highlight-slots Read above always returns an instance, so this
                            // null check always passes. A repeated field 6 overwrites
                            // highlightSlotsType on the same object.
                            TutorialComponentHighlightSlotsOfTypeMessage readHighlightSlotsOfType = Read(highlightSlotsOfType, reader);
                            ProtoReader.EndSubItem(token, reader);
                            if (readHighlightSlotsOfType != null)
                            {
                                obj.highlightSlotsOfType = readHighlightSlotsOfType;
                            }
                            break;
                        }
                    default:
                        if (obj == null)
                        {
                            TutorialComponentsMessage skipEarlyInstance7 = new TutorialComponentsMessage();
                            ProtoReader.NoteObject(skipEarlyInstance7, reader);
                            obj = skipEarlyInstance7;
                        }
                        // Unknown fields are skipped, and the container is still created so that
                        // the caller gets an object back.
                        reader.SkipField();
                        break;
                }
            }
            // An empty container message produces an instance whose optional sub-messages remain
            // unset.
            if (obj == null)
            {
                TutorialComponentsMessage skipEarlyInstance8 = new TutorialComponentsMessage();
                ProtoReader.NoteObject(skipEarlyInstance8, reader);
                obj = skipEarlyInstance8;
            }
            return obj;
        }

        /// <summary>
        /// Writes field 1 unconditionally as a varint. Only highlight types 0 to 21 are accepted.
        /// </summary>
        private static void Write(TutorialComponentSpotlightMessage obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(TutorialComponentSpotlightMessage))
            {
                ThrowUnexpectedSubtype(typeof(TutorialComponentSpotlightMessage), obj.GetType());
            }
            TutorialHighlightType highlightType = obj.highlightType;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            // Each case writes the matching number. For example, a highlightType of 7 becomes the
            // varint 7, while 22 or any other unlisted value goes to ThrowEnumException.
            switch (highlightType)
            {
                case ((TutorialHighlightType)(0)):
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                case ((TutorialHighlightType)(1)):
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case ((TutorialHighlightType)(2)):
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                case ((TutorialHighlightType)(3)):
                    ProtoWriter.WriteInt32(3, writer);
                    break;
                case ((TutorialHighlightType)(4)):
                    ProtoWriter.WriteInt32(4, writer);
                    break;
                case ((TutorialHighlightType)(5)):
                    ProtoWriter.WriteInt32(5, writer);
                    break;
                case ((TutorialHighlightType)(6)):
                    ProtoWriter.WriteInt32(6, writer);
                    break;
                case ((TutorialHighlightType)(7)):
                    ProtoWriter.WriteInt32(7, writer);
                    break;
                case ((TutorialHighlightType)(8)):
                    ProtoWriter.WriteInt32(8, writer);
                    break;
                case ((TutorialHighlightType)(9)):
                    ProtoWriter.WriteInt32(9, writer);
                    break;
                case ((TutorialHighlightType)(10)):
                    ProtoWriter.WriteInt32(10, writer);
                    break;
                case ((TutorialHighlightType)(11)):
                    ProtoWriter.WriteInt32(11, writer);
                    break;
                case ((TutorialHighlightType)(12)):
                    ProtoWriter.WriteInt32(12, writer);
                    break;
                case ((TutorialHighlightType)(13)):
                    ProtoWriter.WriteInt32(13, writer);
                    break;
                case ((TutorialHighlightType)(14)):
                    ProtoWriter.WriteInt32(14, writer);
                    break;
                case ((TutorialHighlightType)(15)):
                    ProtoWriter.WriteInt32(15, writer);
                    break;
                case ((TutorialHighlightType)(16)):
                    ProtoWriter.WriteInt32(16, writer);
                    break;
                case ((TutorialHighlightType)(17)):
                    ProtoWriter.WriteInt32(17, writer);
                    break;
                case ((TutorialHighlightType)(18)):
                    ProtoWriter.WriteInt32(18, writer);
                    break;
                case ((TutorialHighlightType)(19)):
                    ProtoWriter.WriteInt32(19, writer);
                    break;
                case ((TutorialHighlightType)(20)):
                    ProtoWriter.WriteInt32(20, writer);
                    break;
                case ((TutorialHighlightType)(21)):
                    ProtoWriter.WriteInt32(21, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, highlightType);
                    break;
            }
        }

        /// <summary>
        /// Field 1 is the only field this reader recognises; every other field number is skipped.
        /// The returned instance is never null, whether obj was passed in or created here.
        /// </summary>
        private static TutorialComponentSpotlightMessage Read(TutorialComponentSpotlightMessage obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (obj == null)
                        {
                            TutorialComponentSpotlightMessage skipEarlyInstance = new TutorialComponentSpotlightMessage();
                            ProtoReader.NoteObject(skipEarlyInstance, reader);
                            obj = skipEarlyInstance;
                        }
                        // Wire values 0 to 21 map one-to-one to TutorialHighlightType. Any other
                        // value goes to ThrowEnumException, and highlightType is not assigned.
                        int highlightValue = reader.ReadInt32();
                        switch (highlightValue)
                        {
                            case 0:
                                obj.highlightType = ((TutorialHighlightType)(0));
                                break;
                            case 1:
                                obj.highlightType = ((TutorialHighlightType)(1));
                                break;
                            case 2:
                                obj.highlightType = ((TutorialHighlightType)(2));
                                break;
                            case 3:
                                obj.highlightType = ((TutorialHighlightType)(3));
                                break;
                            case 4:
                                obj.highlightType = ((TutorialHighlightType)(4));
                                break;
                            case 5:
                                obj.highlightType = ((TutorialHighlightType)(5));
                                break;
                            case 6:
                                obj.highlightType = ((TutorialHighlightType)(6));
                                break;
                            case 7:
                                obj.highlightType = ((TutorialHighlightType)(7));
                                break;
                            case 8:
                                obj.highlightType = ((TutorialHighlightType)(8));
                                break;
                            case 9:
                                obj.highlightType = ((TutorialHighlightType)(9));
                                break;
                            case 10:
                                obj.highlightType = ((TutorialHighlightType)(10));
                                break;
                            case 11:
                                obj.highlightType = ((TutorialHighlightType)(11));
                                break;
                            case 12:
                                obj.highlightType = ((TutorialHighlightType)(12));
                                break;
                            case 13:
                                obj.highlightType = ((TutorialHighlightType)(13));
                                break;
                            case 14:
                                obj.highlightType = ((TutorialHighlightType)(14));
                                break;
                            case 15:
                                obj.highlightType = ((TutorialHighlightType)(15));
                                break;
                            case 16:
                                obj.highlightType = ((TutorialHighlightType)(16));
                                break;
                            case 17:
                                obj.highlightType = ((TutorialHighlightType)(17));
                                break;
                            case 18:
                                obj.highlightType = ((TutorialHighlightType)(18));
                                break;
                            case 19:
                                obj.highlightType = ((TutorialHighlightType)(19));
                                break;
                            case 20:
                                obj.highlightType = ((TutorialHighlightType)(20));
                                break;
                            case 21:
                                obj.highlightType = ((TutorialHighlightType)(21));
                                break;
                            default:
                                reader.ThrowEnumException(typeof(TutorialHighlightType), highlightValue);
                                break;
                        }
                        break;
                    default:
                        if (obj == null)
                        {
                            TutorialComponentSpotlightMessage skipEarlyInstance2 = new TutorialComponentSpotlightMessage();
                            ProtoReader.NoteObject(skipEarlyInstance2, reader);
                            obj = skipEarlyInstance2;
                        }
                        // Skipping keeps the reader aligned with the next field header, so unknown
                        // data does not stop highlightType from being read.
                        reader.SkipField();
                        break;
                }
            }
            // An empty sub-message still returns a default instance, which lets the container's
            // non-null check store it.
            if (obj == null)
            {
                TutorialComponentSpotlightMessage skipEarlyInstance3 = new TutorialComponentSpotlightMessage();
                ProtoReader.NoteObject(skipEarlyInstance3, reader);
                obj = skipEarlyInstance3;
            }
            return obj;
        }
    }
}
