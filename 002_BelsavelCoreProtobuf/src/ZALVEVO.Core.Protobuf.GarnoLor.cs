/*
 * Converts tutorial action messages to and from the protobuf wire format by hand-written field
 * logic rather than reflection, one static Write and one static Read per message type. Write emits
 * each member as a numbered field: a varint tag followed by a varint, a four-byte float or a
 * length-prefixed string or sub-message. Read walks the stream field by field, creating the target
 * object on the first field it meets and merging each value into it. TutorialActionMessage is the
 * outer type: its fields 100 to 105 nest the other messages, and its Write and Read call the
 * matching overloads for the nested values. The field numbers and wire types used in Write must
 * stay identical to the ones Read switches on, or previously written data stops round-tripping.
 */
namespace Belsavel.Core.Protobuf
{
    public sealed partial class GarnoLor : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Writes the seven dialog fields in ascending field order. String fields are omitted when
        /// null, while the two booleans and the integer are always written, even when they hold
        /// false or zero.
        /// </summary>
        private static void Write(Belsavel.Tutorials.TutorialActionDialogInfoMessage obj, global::ProtoBuf.ProtoWriter dest)
        {
            // Only the exact message type is accepted; an instance of a derived class makes
            // ThrowUnexpectedSubtype throw before anything reaches the writer, so no partial
            // message is left in dest.
            if (((object)(obj)).GetType() != typeof(global::Belsavel.Tutorials.TutorialActionDialogInfoMessage)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Tutorials.TutorialActionDialogInfoMessage), ((object)(obj)).GetType());
            {
                // A null string writes neither tag nor value, so Read never assigns this member
                // and it keeps whatever the object had; an empty string is still written, as a tag
                // with a zero length prefix.
                global::System.String val = obj.header;
                if (val != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(val, dest);
                }
            }
            {
                global::System.String val = obj.body;
                if (val != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(val, dest);
                }
            }
            {
                global::System.String val = obj.characterImage;
                if (val != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(val, dest);
                }
            }
            {
                global::System.String val = obj.prefabName;
                if (val != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(val, dest);
                }
            }
            {
                // Booleans go out as a one-byte varint, 0 or 1, after a tag byte of (5 << 3) | 0 =
                // 40.
                global::System.Boolean val = obj.requireDismiss;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
            }
            {
                // Int32 values are plain varints, not zigzag encoded: 1500 becomes the tag byte
                // 0x30 followed by 0xDC 0x0B, but any negative value sign-extends to 64 bits and
                // always takes ten bytes.
                global::System.Int32 val = obj.dismissAfterMs;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
            {
                global::System.Boolean val = obj.backButtonDismissable;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
            }
        }

        /// <summary>
        /// Fills obj from source, or builds a new instance when obj is null, and returns it. When
        /// the caller passes an existing object, only fields present in the stream are overwritten,
        /// so a partial message updates rather than replaces it.
        /// </summary>
        private static global::Belsavel.Tutorials.TutorialActionDialogInfoMessage Read(global::Belsavel.Tutorials.TutorialActionDialogInfoMessage obj, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            // ReadFieldHeader returns zero at the end of the message or of the enclosing sub-item,
            // which ends the loop; fields may arrive in any order, and a repeated number makes the
            // later value win.
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1:
                        // The object is created lazily on the first field and registered with
                        // NoteObject before its fields are filled in, so reference tracking in the
                        // reader sees it in stream order.
                        if (obj == null)
                        {
                            var tmp = new global::Belsavel.Tutorials.TutorialActionDialogInfoMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            obj = tmp;
                        }
                        {
                            // The null check keeps the member unchanged if the reader yields no
                            // string; an empty string in the stream is still assigned.
                            var tmp = source.ReadString();
                            if (tmp != null)
                            {
                                obj.header = tmp;
                            }
                        }
                        break;
                    case 2:
                        if (obj == null)
                        {
                            var tmp = new global::Belsavel.Tutorials.TutorialActionDialogInfoMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            obj = tmp;
                        }
                        {
                            var tmp = source.ReadString();
                            if (tmp != null)
                            {
                                obj.body = tmp;
                            }
                        }
                        break;
                    case 3:
                        if (obj == null)
                        {
                            var tmp = new global::Belsavel.Tutorials.TutorialActionDialogInfoMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            obj = tmp;
                        }
                        {
                            var tmp = source.ReadString();
                            if (tmp != null)
                            {
                                obj.characterImage = tmp;
                            }
                        }
                        break;
                    case 4:
                        if (obj == null)
                        {
                            var tmp = new global::Belsavel.Tutorials.TutorialActionDialogInfoMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            obj = tmp;
                        }
                        {
                            var tmp = source.ReadString();
                            if (tmp != null)
                            {
                                obj.prefabName = tmp;
                            }
                        }
                        break;
                    case 5:
                        if (obj == null)
                        {
                            var tmp = new global::Belsavel.Tutorials.TutorialActionDialogInfoMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            obj = tmp;
                        }
                        {
                            // Booleans and integers are assigned without a check, so a value
                            // present in the stream always overwrites the current one, including
                            // false or zero.
                            var tmp = source.ReadBoolean();
                            obj.requireDismiss = tmp;
                        }
                        break;
                    case 6:
                        if (obj == null)
                        {
                            var tmp = new global::Belsavel.Tutorials.TutorialActionDialogInfoMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            obj = tmp;
                        }
                        {
                            var tmp = source.ReadInt32();
                            obj.dismissAfterMs = tmp;
                        }
                        break;
                    case 7:
                        if (obj == null)
                        {
                            var tmp = new global::Belsavel.Tutorials.TutorialActionDialogInfoMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            obj = tmp;
                        }
                        {
                            var tmp = source.ReadBoolean();
                            obj.backButtonDismissable = tmp;
                        }
                        break;
                    // Unknown field numbers are skipped according to their wire type rather than
                    // rejected, which lets data written with extra fields still load; the object
                    // is created first so that a message carrying only unknown fields still yields
                    // an instance.
                    default:
                        if (obj == null)
                        {
                            var tmp = new global::Belsavel.Tutorials.TutorialActionDialogInfoMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            obj = tmp;
                        }
                        source.SkipField();
                        break;
                }
            // An empty message, or a stream with no fields at all, reaches this point with obj
            // still null when the caller passed null, so it returns a new default instance instead
            // of null.
            if (obj == null)
            {
                var tmp = new global::Belsavel.Tutorials.TutorialActionDialogInfoMessage();
                global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                obj = tmp;
            }
            ;
            return obj;
        }

        /// <summary>
        /// Writes the three string arrays as repeated fields 1, 2 and 3, one tag and value per
        /// element, unpacked.
        /// </summary>
        private static void Write(Belsavel.Tutorials.TutorialActionGameObjectInfoMessage obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (((object)(obj)).GetType() != typeof(global::Belsavel.Tutorials.TutorialActionGameObjectInfoMessage)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Tutorials.TutorialActionGameObjectInfoMessage), ((object)(obj)).GetType());
            {
                // A null array and an empty array both produce no output, so Read cannot tell them
                // apart; after reading either, the member keeps its previous value.
                global::System.String[] arr = obj.names;
                if (arr != null)
                {
                    global::System.String[] localCopy = arr;
                    for (int i = 0; i < localCopy.Length; i++)
                    {
                        global::System.String val = localCopy[i];
                        // Null elements are skipped, so a written array of ["a", null, "b"] reads
                        // back as ["a", "b"], and indices after the null shift down by one.
                        if (val != null)
                        {
                            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                            global::ProtoBuf.ProtoWriter.WriteString(val, dest);
                        }
                    }
                }
            }
            {
                global::System.String[] arr = obj.tags;
                if (arr != null)
                {
                    global::System.String[] localCopy = arr;
                    for (int i = 0; i < localCopy.Length; i++)
                    {
                        global::System.String val = localCopy[i];
                        if (val != null)
                        {
                            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                            global::ProtoBuf.ProtoWriter.WriteString(val, dest);
                        }
                    }
                }
            }
            {
                global::System.String[] arr = obj.layers;
                if (arr != null)
                {
                    global::System.String[] localCopy = arr;
                    for (int i = 0; i < localCopy.Length; i++)
                    {
                        global::System.String val = localCopy[i];
                        if (val != null)
                        {
                            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                            global::ProtoBuf.ProtoWriter.WriteString(val, dest);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the repeated string fields, appending each run of values to the arrays already on
        /// obj rather than replacing them.
        /// </summary>
        private static global::Belsavel.Tutorials.TutorialActionGameObjectInfoMessage Read(global::Belsavel.Tutorials.TutorialActionGameObjectInfoMessage obj, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1:
                        if (obj == null)
                        {
                            var tmp = new global::Belsavel.Tutorials.TutorialActionGameObjectInfoMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            obj = tmp;
                        }
                        {
                            // The existing array is captured so new values can be appended after
                            // it, which gives merge semantics when the caller supplies a populated
                            // object.
                            global::System.String[] oldArr = obj.names;
                            global::System.Collections.Generic.List<global::System.String> tmp;
                            tmp = new System.Collections.Generic.List<global::System.String>();
                            int oldFieldNumber = fieldNumber;
                            // Consecutive entries with the same field number are gathered in one
                            // pass: TryReadFieldHeader consumes the next header only if it
                            // matches, otherwise it leaves the header for the outer loop. Entries
                            // of the same field separated by other fields are handled in later
                            // passes, each appending again.
                            do
                                tmp.Add(source.ReadString());
                            while (source.TryReadFieldHeader(oldFieldNumber));
                            // The variable first holding the field number is reused here for the
                            // old length, which also serves as the copy offset for the new values.
                            global::System.Int32 oldCount = oldArr == null ? 0 : oldArr.Length;
                            oldFieldNumber = oldCount;
                            // With obj.names already ["a"] and two field-1 entries "b" and "c" in
                            // the stream, tmp holds two items, newArr has length 1 + 2 = 3, the
                            // old element is copied to index 0 and the new ones to indices 1 and
                            // 2, giving ["a", "b", "c"].
                            global::System.String[] newArr = new global::System.String[oldCount + tmp.Count];
                            if (oldFieldNumber != 0) oldArr.CopyTo(newArr, 0);
                            tmp.CopyTo(newArr, oldFieldNumber);
                            if (newArr != null) obj.names = newArr;
                        }
                        break;
                    case 2:
                        if (obj == null)
                        {
                            var tmp = new global::Belsavel.Tutorials.TutorialActionGameObjectInfoMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            obj = tmp;
                        }
                        {
                            global::System.String[] oldArr = obj.tags;
                            global::System.Collections.Generic.List<global::System.String> tmp;
                            tmp = new System.Collections.Generic.List<global::System.String>();
                            int oldFieldNumber = fieldNumber;
                            do
                                tmp.Add(source.ReadString());
                            while (source.TryReadFieldHeader(oldFieldNumber));
                            global::System.Int32 oldCount = oldArr == null ? 0 : oldArr.Length;
                            oldFieldNumber = oldCount;
                            global::System.String[] newArr = new global::System.String[oldCount + tmp.Count];
                            if (oldFieldNumber != 0) oldArr.CopyTo(newArr, 0);
                            tmp.CopyTo(newArr, oldFieldNumber);
                            if (newArr != null) obj.tags = newArr;
                        }
                        break;
                    case 3:
                        if (obj == null)
                        {
                            var tmp = new global::Belsavel.Tutorials.TutorialActionGameObjectInfoMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            obj = tmp;
                        }
                        {
                            global::System.String[] oldArr = obj.layers;
                            global::System.Collections.Generic.List<global::System.String> tmp;
                            tmp = new System.Collections.Generic.List<global::System.String>();
                            int oldFieldNumber = fieldNumber;
                            do
                                tmp.Add(source.ReadString());
                            while (source.TryReadFieldHeader(oldFieldNumber));
                            global::System.Int32 oldCount = oldArr == null ? 0 : oldArr.Length;
                            oldFieldNumber = oldCount;
                            global::System.String[] newArr = new global::System.String[oldCount + tmp.Count];
                            if (oldFieldNumber != 0) oldArr.CopyTo(newArr, 0);
                            tmp.CopyTo(newArr, oldFieldNumber);
                            if (newArr != null) obj.layers = newArr;
                        }
                        break;
                    default:
                        if (obj == null)
                        {
                            var tmp = new global::Belsavel.Tutorials.TutorialActionGameObjectInfoMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            obj = tmp;
                        }
                        source.SkipField();
                        break;
                }
            if (obj == null)
            {
                var tmp = new global::Belsavel.Tutorials.TutorialActionGameObjectInfoMessage();
                global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                obj = tmp;
            }
            ;
            return obj;
        }

        /// <summary>
        /// Writes the action's five scalar fields, then each non-null nested info message under
        /// field numbers 100 to 105, so an action usually carries only the info blocks that apply
        /// to it.
        /// </summary>
        private static void Write(Belsavel.Tutorials.TutorialActionMessage obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (((object)(obj)).GetType() != typeof(global::Belsavel.Tutorials.TutorialActionMessage)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Tutorials.TutorialActionMessage), ((object)(obj)).GetType());
            {
                // The integer and boolean fields are always written, so a default-valued action
                // still costs a tag and a value for each of them.
                global::System.Int32 val = obj.actionId;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
            {
                global::System.String val = obj.type;
                if (val != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(val, dest);
                }
            }
            {
                global::System.Int32 val = obj.delayMs;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
            {
                global::System.Boolean val = obj.revertsOnEnded;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
            }
            {
                global::System.Int32 val = obj.order;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
            {
                // Nested messages use the length-delimited wire type; a null member writes
                // nothing, and on reading the member then keeps its prior value.
                global::Belsavel.Tutorials.TutorialActionDialogInfoMessage val = obj.dialogInfo;
                if (val != null)
                {
                    // Field numbers of 16 and above need a two-byte tag: (100 << 3) | 2 = 802
                    // encodes as 0xA2 0x06.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(100, global::ProtoBuf.WireType.String, dest);
                    // StartSubItem opens a length-prefixed region whose length is only known after
                    // the inner Write finishes; EndSubItem with the same token closes it, so the
                    // two calls must always pair up around exactly one nested Write.
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                    // Overload resolution on the static type of val picks the dialog Write in this
                    // class, which repeats its own exact-type check for the nested object.
                    Write(val, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            {
                global::Belsavel.Tutorials.TutorialActionGameObjectInfoMessage val = obj.gameObjectInfo;
                if (val != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(101, global::ProtoBuf.WireType.String, dest);
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            {
                // The cell, state and craft overloads are resolved the same way from each member's
                // declared type, and each must emit fields that its matching Read understands.
                global::Belsavel.Tutorials.TutorialActionCellInfoMessage val = obj.cellInfo;
                if (val != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(102, global::ProtoBuf.WireType.String, dest);
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            {
                global::Belsavel.Tutorials.TutorialActionStateInfoMessage val = obj.stateInfo;
                if (val != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(103, global::ProtoBuf.WireType.String, dest);
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            {
                global::Belsavel.Tutorials.TutorialActionCraftInfoMessage val = obj.craftInfo;
                if (val != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(104, global::ProtoBuf.WireType.String, dest);
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            {
                global::Belsavel.Tutorials.TutorialActionPositionInfoMessage val = obj.positionInfo;
                if (val != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(105, global::ProtoBuf.WireType.String, dest);
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        }

        /// <summary>
        /// Reads an action, delegating fields 100 to 105 to the nested Read overloads inside a
        /// sub-item scope so that each nested reader stops at the end of its own length prefix.
        /// </summary>
        private static global::Belsavel.Tutorials.TutorialActionMessage Read(global::Belsavel.Tutorials.TutorialActionMessage obj, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1:
                        if (obj == null)
                        {
                            var tmp = new global::Belsavel.Tutorials.TutorialActionMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            obj = tmp;
                        }
                        {
                            var tmp = source.ReadInt32();
                            obj.actionId = tmp;
                        }
                        break;
                    case 2:
                        if (obj == null)
                        {
                            var tmp = new global::Belsavel.Tutorials.TutorialActionMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            obj = tmp;
                        }
                        {
                            var tmp = source.ReadString();
                            if (tmp != null)
                            {
                                obj.type = tmp;
                            }
                        }
                        break;
                    case 3:
                        if (obj == null)
                        {
                            var tmp = new global::Belsavel.Tutorials.TutorialActionMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            obj = tmp;
                        }
                        {
                            var tmp = source.ReadInt32();
                            obj.delayMs = tmp;
                        }
                        break;
                    case 4:
                        if (obj == null)
                        {
                            var tmp = new global::Belsavel.Tutorials.TutorialActionMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            obj = tmp;
                        }
                        {
                            var tmp = source.ReadBoolean();
                            obj.revertsOnEnded = tmp;
                        }
                        break;
                    case 5:
                        if (obj == null)
                        {
                            var tmp = new global::Belsavel.Tutorials.TutorialActionMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            obj = tmp;
                        }
                        {
                            var tmp = source.ReadInt32();
                            obj.order = tmp;
                        }
                        break;
                    // Each nested case follows the same steps: ensure obj exists, open the
                    // sub-item, read into the existing nested value, close the sub-item, and
                    // assign the result.
                    case 100:
                        if (obj == null)
                        {
                            var tmp = new global::Belsavel.Tutorials.TutorialActionMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            obj = tmp;
                        }
                        {
                            // Passing the current nested value makes a repeated field 100 merge
                            // into the same dialog object instead of replacing it; when the member
                            // is null the nested Read creates a new instance.
                            var oldVal = obj.dialogInfo;
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var newVal = Read(oldVal, source);
                            // EndSubItem must follow the nested Read so the reader leaves the
                            // length-prefixed region and the outer loop resumes at the next field
                            // of the action.
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            var tmp = newVal;
                            // The nested Read always returns an instance even for an empty
                            // sub-message, so a field-100 entry of length zero still sets a
                            // default dialog object.
                            if (tmp != null)
                            {
                                obj.dialogInfo = tmp;
                            }
                        }
                        break;
                    case 101:
                        if (obj == null)
                        {
                            var tmp = new global::Belsavel.Tutorials.TutorialActionMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            obj = tmp;
                        }
                        {
                            var oldVal = obj.gameObjectInfo;
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var newVal = Read(oldVal, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            var tmp = newVal;
                            if (tmp != null)
                            {
                                obj.gameObjectInfo = tmp;
                            }
                        }
                        break;
                    case 102:
                        if (obj == null)
                        {
                            var tmp = new global::Belsavel.Tutorials.TutorialActionMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            obj = tmp;
                        }
                        {
                            var oldVal = obj.cellInfo;
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var newVal = Read(oldVal, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            var tmp = newVal;
                            if (tmp != null)
                            {
                                obj.cellInfo = tmp;
                            }
                        }
                        break;
                    case 103:
                        if (obj == null)
                        {
                            var tmp = new global::Belsavel.Tutorials.TutorialActionMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            obj = tmp;
                        }
                        {
                            var oldVal = obj.stateInfo;
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var newVal = Read(oldVal, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            var tmp = newVal;
                            if (tmp != null)
                            {
                                obj.stateInfo = tmp;
                            }
                        }
                        break;
                    case 104:
                        if (obj == null)
                        {
                            var tmp = new global::Belsavel.Tutorials.TutorialActionMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            obj = tmp;
                        }
                        {
                            var oldVal = obj.craftInfo;
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var newVal = Read(oldVal, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            var tmp = newVal;
                            if (tmp != null)
                            {
                                obj.craftInfo = tmp;
                            }
                        }
                        break;
                    case 105:
                        if (obj == null)
                        {
                            var tmp = new global::Belsavel.Tutorials.TutorialActionMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            obj = tmp;
                        }
                        {
                            var oldVal = obj.positionInfo;
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var newVal = Read(oldVal, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            var tmp = newVal;
                            if (tmp != null)
                            {
                                obj.positionInfo = tmp;
                            }
                        }
                        break;
                    // Unrecognised fields, including any info number beyond 105, are skipped
                    // without error.
                    default:
                        if (obj == null)
                        {
                            var tmp = new global::Belsavel.Tutorials.TutorialActionMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                            obj = tmp;
                        }
                        source.SkipField();
                        break;
                }
            // As with the other readers, a call with obj null and an empty stream returns a
            // freshly created action instead of null.
            if (obj == null)
            {
                var tmp = new global::Belsavel.Tutorials.TutorialActionMessage();
                global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                obj = tmp;
            }
            ;
            return obj;
        }

        /// <summary>
        /// Writes every position field unconditionally, with no null or default check, because all
        /// of them are value types: nine floats, two enums and their tags always appear.
        /// </summary>
        private static void Write(Belsavel.Tutorials.TutorialActionPositionInfoMessage obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (((object)(obj)).GetType() != typeof(global::Belsavel.Tutorials.TutorialActionPositionInfoMessage)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Tutorials.TutorialActionPositionInfoMessage), ((object)(obj)).GetType());
            {
                // Floats use the Fixed32 wire type, four little-endian bytes after a tag byte of
                // (1 << 3) | 5 = 13, so each costs five bytes regardless of value, zero included.
                global::System.Single val = obj.distance;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, dest);
                global::ProtoBuf.ProtoWriter.WriteSingle(val, dest);
            }
            {
                global::System.Single val = obj.xPosition;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
                global::ProtoBuf.ProtoWriter.WriteSingle(val, dest);
            }
            {
                global::System.Single val = obj.yPosition;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
                global::ProtoBuf.ProtoWriter.WriteSingle(val, dest);
            }
            {
                global::System.Single val = obj.zPosition;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, dest);
                global::ProtoBuf.ProtoWriter.WriteSingle(val, dest);
            }
            {
                global::System.Single val = obj.xRotation;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, dest);
                global::ProtoBuf.ProtoWriter.WriteSingle(val, dest);
            }
            {
                global::System.Single val = obj.yRotation;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, dest);
                global::ProtoBuf.ProtoWriter.WriteSingle(val, dest);
            }
            {
                global::System.Single val = obj.zRotation;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed32, dest);
                global::ProtoBuf.ProtoWriter.WriteSingle(val, dest);
            }
            {
                // The enum is written by matching each accepted numeric value and writing the same
                // integer as a varint; only values 0 to 3 are accepted.
                global::Belsavel.Core.Direction val = obj.direction;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
                switch (val)
                {
                    case ((global::Belsavel.Core.Direction)(0)): global::ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
                        break;
                    case ((global::Belsavel.Core.Direction)(1)): global::ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
                        break;
                    case ((global::Belsavel.Core.Direction)(2)): global::ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
                        break;
                    case ((global::Belsavel.Core.Direction)(3)): global::ProtoBuf.ProtoWriter.WriteInt32((int)3, dest);
                        break;
                    // Any other value, such as a cast from an out-of-range integer, makes
                    // ThrowEnumException throw after the field header has already gone to dest,
                    // leaving the output incomplete.
                    default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, val);
                        break;
                }
            }
            {
                // The anchor enum follows the same pattern with accepted values 0 to 8; adding an
                // enum member with a new value requires a new case here, or writing it throws.
                global::Belsavel.Core.Anchor val = obj.anchor;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
                switch (val)
                {
                    case ((global::Belsavel.Core.Anchor)(0)): global::ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
                        break;
                    case ((global::Belsavel.Core.Anchor)(1)): global::ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
                        break;
                    case ((global::Belsavel.Core.Anchor)(2)): global::ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
                        break;
                    case ((global::Belsavel.Core.Anchor)(3)): global::ProtoBuf.ProtoWriter.WriteInt32((int)3, dest);
                        break;
                    case ((global::Belsavel.Core.Anchor)(4)): global::ProtoBuf.ProtoWriter.WriteInt32((int)4, dest);
                        break;
                    case ((global::Belsavel.Core.Anchor)(5)): global::ProtoBuf.ProtoWriter.WriteInt32((int)5, dest);
                        break;
                    case ((global::Belsavel.Core.Anchor)(6)): global::ProtoBuf.ProtoWriter.WriteInt32((int)6, dest);
                        break;
                    case ((global::Belsavel.Core.Anchor)(7)): global::ProtoBuf.ProtoWriter.WriteInt32((int)7, dest);
                        break;
                    case ((global::Belsavel.Core.Anchor)(8)): global::ProtoBuf.ProtoWriter.WriteInt32((int)8, dest);
                        break;
                    default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, val);
                        break;
                }
            }
            {
                // The three scale floats keep field numbers 10 to 12, after the two enums, so the
                // written order follows field numbers rather than grouping them with the other
                // float fields.
                global::System.Single val = obj.xScale;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Fixed32, dest);
                global::ProtoBuf.ProtoWriter.WriteSingle(val, dest);
            }
            {
                global::System.Single val = obj.yScale;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Fixed32, dest);
                global::ProtoBuf.ProtoWriter.WriteSingle(val, dest);
            }
            {
                global::System.Single val = obj.zScale;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Fixed32, dest);
                global::ProtoBuf.ProtoWriter.WriteSingle(val, dest);
            }
        }
    }
}
