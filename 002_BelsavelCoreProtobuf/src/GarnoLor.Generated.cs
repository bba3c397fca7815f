#pragma warning disable CS1591
namespace Belsavel.Core.Protobuf
{
    public sealed partial class GarnoLor : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Emits only the body of a MetaBabyPropertiesMessage: four optional strings as fields 1 to
        /// 4 and an optional nested world map message as field 5. The caller is responsible for any
        /// enclosing header or sub-item framing, as the nested call below shows.
        /// </summary>
        private static void Write(Belsavel.Game.MetaBabyPropertiesMessage obj, ProtoBuf.ProtoWriter writer)
        {
            // Compares the runtime type exactly, so an instance of any subclass throws through
            // ThrowUnexpectedSubtype instead of being written as this type. The same guard opens
            // every Write overload in this class.
            if ((object)(obj.GetType()) != (object)(typeof(Belsavel.Game.MetaBabyPropertiesMessage))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.MetaBabyPropertiesMessage), obj.GetType());
            {
                // The single local t is reused for all four strings because each one is written
                // and finished before the next is loaded.
                string t = obj.motionFilePrefix;
                // A null string writes neither header nor value, so a reader merging into an
                // existing object keeps that object's current value. An empty string is not null
                // and goes out as a zero-length field.
                if (t != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(t, writer);
                }
                t = obj.assetType;
                if (t != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(t, writer);
                }
                t = obj.unlockedText;
                if (t != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(t, writer);
                }
                t = obj.acquiredText;
                if (t != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(t, writer);
                }
                // worldMapDisplayInfo is the only nested message in this type, so it is the only
                // field here that needs sub-item framing.
                Belsavel.Game.MetaBabyWorldMapInfoMessage field = obj.worldMapDisplayInfo;
                if (field != null)
                {
                    // Nested messages use wire type String, which is a length-delimited block.
                    // StartSubItem and EndSubItem bracket the recursive Write so the writer can
                    // record the block's length, and each token must be ended exactly once, in
                    // order.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(field, writer);
                    // This call binds at compile time to the MetaBabyWorldMapInfoMessage overload
                    // further down, based on the declared type of field.
                    Write(field, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        /// <summary>
        /// Fills obj from the reader, or a new instance if obj is null, and returns it. Because
        /// fields are assigned only as they arrive, passing an existing object merges the incoming
        /// data into it. Fields that are absent from the stream keep their old values, and fields
        /// that are present overwrite them.
        /// </summary>
        private static Belsavel.Game.MetaBabyPropertiesMessage Read(Belsavel.Game.MetaBabyPropertiesMessage obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            // ReadFieldHeader returns the next positive field number. It returns zero once the
            // enclosing message or sub-item has no more data, and that ends the loop.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        // The object is created lazily on the first field of any kind, so a null
                        // argument still yields an instance. NoteObject registers the new instance
                        // with the reader right after construction and before any nested read,
                        // telling the reader which object is now being filled.
                        if (obj == null)
                        {
                            Belsavel.Game.MetaBabyPropertiesMessage created = new Belsavel.Game.MetaBabyPropertiesMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // If field 1 appears more than once, each occurrence overwrites the
                        // previous one, so the last value in the stream wins.
                        string t = reader.ReadString();
                        // A null result leaves the existing value untouched rather than clearing
                        // it. The same pattern repeats for every string field in this file.
                        if (t != null)
                        {
                            obj.motionFilePrefix = t;
                        }
                        break;
                    }
                    case 2:
                    {
                        if (obj == null)
                        {
                            Belsavel.Game.MetaBabyPropertiesMessage created = new Belsavel.Game.MetaBabyPropertiesMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        string t = reader.ReadString();
                        if (t != null)
                        {
                            obj.assetType = t;
                        }
                        break;
                    }
                    case 3:
                    {
                        if (obj == null)
                        {
                            Belsavel.Game.MetaBabyPropertiesMessage created = new Belsavel.Game.MetaBabyPropertiesMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        string t = reader.ReadString();
                        if (t != null)
                        {
                            obj.unlockedText = t;
                        }
                        break;
                    }
                    case 4:
                    {
                        if (obj == null)
                        {
                            Belsavel.Game.MetaBabyPropertiesMessage created = new Belsavel.Game.MetaBabyPropertiesMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        string t = reader.ReadString();
                        if (t != null)
                        {
                            obj.acquiredText = t;
                        }
                        break;
                    }
                    case 5:
                    {
                        if (obj == null)
                        {
                            Belsavel.Game.MetaBabyPropertiesMessage created = new Belsavel.Game.MetaBabyPropertiesMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // The current value is passed down so nested fields merge into an existing
                        // instance. For example, an existing lockTexture "a" followed by an
                        // incoming sub-item that holds only field 3 keeps lockTexture "a" and sets
                        // only unlockParticle.
                        Belsavel.Game.MetaBabyWorldMapInfoMessage field = obj.worldMapDisplayInfo;
                        // StartSubItem limits the nested Read to this field's length-delimited
                        // block. Inside the block, ReadFieldHeader returns zero at the block's
                        // end, which returns control here, and EndSubItem then restores the outer
                        // message's limit.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        Belsavel.Game.MetaBabyWorldMapInfoMessage tmp = Read(field, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        Belsavel.Game.MetaBabyWorldMapInfoMessage value = tmp;
                        // The Read for MetaBabyWorldMapInfoMessage shown below returns either obj
                        // or a newly created instance and never null, so this assignment always
                        // runs, even for an empty sub-item.
                        if (value != null)
                        {
                            obj.worldMapDisplayInfo = value;
                        }
                        break;
                    }
                    default:
                    {
                        if (obj == null)
                        {
                            Belsavel.Game.MetaBabyPropertiesMessage created = new Belsavel.Game.MetaBabyPropertiesMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // Unrecognized field numbers are skipped according to their wire type, so
                        // data carrying extra fields still loads and those fields are dropped.
                        reader.SkipField();
                        break;
                    }
                }
            }
            // Reached only when the message contained no fields at all, for example an empty
            // sub-item or an empty stream. The caller still receives a default instance rather
            // than null.
            if (obj == null)
            {
                Belsavel.Game.MetaBabyPropertiesMessage created = new Belsavel.Game.MetaBabyPropertiesMessage();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                return created;
            }
            return obj;
        }
        /// <summary>
        /// Emits a world map info message: a flag as field 1 and two optional strings as fields 2
        /// and 3.
        /// </summary>
        private static void Write(Belsavel.Game.MetaBabyWorldMapInfoMessage obj, ProtoBuf.ProtoWriter writer)
        {
            if ((object)(obj.GetType()) != (object)(typeof(Belsavel.Game.MetaBabyWorldMapInfoMessage))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.MetaBabyWorldMapInfoMessage), obj.GetType());
            {
                // horizontalFlip is a value type and is written unconditionally. Even false costs
                // a header and a one-byte varint, and a reader always sees field 1 and overwrites
                // its flag.
                bool field = obj.horizontalFlip;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(field, writer);
                string t = obj.lockTexture;
                if (t != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(t, writer);
                }
                t = obj.unlockParticle;
                if (t != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(t, writer);
                }
            }
        }
        /// <summary>
        /// Same lazy-create, merge and skip pattern as the other Read overloads. It returns obj or
        /// a new instance and never null.
        /// </summary>
        private static Belsavel.Game.MetaBabyWorldMapInfoMessage Read(Belsavel.Game.MetaBabyWorldMapInfoMessage obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if (obj == null)
                        {
                            Belsavel.Game.MetaBabyWorldMapInfoMessage created = new Belsavel.Game.MetaBabyWorldMapInfoMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // Unlike the string cases, there is no null check here. Each occurrence of
                        // field 1 simply overwrites the flag, and the last one wins.
                        bool field = reader.ReadBoolean();
                        obj.horizontalFlip = field;
                        break;
                    }
                    case 2:
                    {
                        if (obj == null)
                        {
                            Belsavel.Game.MetaBabyWorldMapInfoMessage created = new Belsavel.Game.MetaBabyWorldMapInfoMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        string t = reader.ReadString();
                        if (t != null)
                        {
                            obj.lockTexture = t;
                        }
                        break;
                    }
                    case 3:
                    {
                        if (obj == null)
                        {
                            Belsavel.Game.MetaBabyWorldMapInfoMessage created = new Belsavel.Game.MetaBabyWorldMapInfoMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        string t = reader.ReadString();
                        if (t != null)
                        {
                            obj.unlockParticle = t;
                        }
                        break;
                    }
                    // Any field number other than 1, 2 or 3 is skipped. The instance is still
                    // created first, so unknown-only data yields an empty object rather than null.
                    default:
                    {
                        if (obj == null)
                        {
                            Belsavel.Game.MetaBabyWorldMapInfoMessage created = new Belsavel.Game.MetaBabyWorldMapInfoMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        reader.SkipField();
                        break;
                    }
                }
            }
            if (obj == null)
            {
                Belsavel.Game.MetaBabyWorldMapInfoMessage created = new Belsavel.Game.MetaBabyWorldMapInfoMessage();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                return created;
            }
            return obj;
        }
        /// <summary>
        /// Emits beforeLevel and afterLevel as fields 1 and 2, each a framed MetaNarrativeMessage.
        /// A null side is omitted entirely, so on read the matching property keeps whatever it held
        /// before.
        /// </summary>
        private static void Write(Belsavel.Game.MetaNarrativeLevelMessage obj, ProtoBuf.ProtoWriter writer)
        {
            if ((object)(obj.GetType()) != (object)(typeof(Belsavel.Game.MetaNarrativeLevelMessage))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.MetaNarrativeLevelMessage), obj.GetType());
            {
                Belsavel.Game.MetaNarrativeMessage field = obj.beforeLevel;
                // A single token variable is enough because each sub-item is closed before the
                // next one starts. Overlapping sub-items would need separate tokens.
                ProtoBuf.SubItemToken token;
                if (field != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    token = ProtoBuf.ProtoWriter.StartSubItem(field, writer);
                    // Binds to the MetaNarrativeMessage overload below, which writes the narrative
                    // body inside the framing opened here.
                    Write(field, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
                field = obj.afterLevel;
                if (field != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    token = ProtoBuf.ProtoWriter.StartSubItem(field, writer);
                    Write(field, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        /// <summary>
        /// Reads the before and after narratives, merging each into the object already present on
        /// obj when one exists.
        /// </summary>
        private static Belsavel.Game.MetaNarrativeLevelMessage Read(Belsavel.Game.MetaNarrativeLevelMessage obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if (obj == null)
                        {
                            Belsavel.Game.MetaNarrativeLevelMessage created = new Belsavel.Game.MetaNarrativeLevelMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // If beforeLevel already holds a narrative, the nested Read updates that
                        // same instance in place instead of allocating a new one. Only the fields
                        // present in the sub-item change.
                        Belsavel.Game.MetaNarrativeMessage field = obj.beforeLevel;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        Belsavel.Game.MetaNarrativeMessage tmp = Read(field, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        Belsavel.Game.MetaNarrativeMessage value = tmp;
                        // The MetaNarrativeMessage Read returns obj or a new instance and never
                        // null, so beforeLevel is always set once field 1 is seen.
                        if (value != null)
                        {
                            obj.beforeLevel = value;
                        }
                        break;
                    }
                    case 2:
                    {
                        if (obj == null)
                        {
                            Belsavel.Game.MetaNarrativeLevelMessage created = new Belsavel.Game.MetaNarrativeLevelMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // Field 2 follows the same merge rule as field 1, but targets afterLevel.
                        Belsavel.Game.MetaNarrativeMessage field = obj.afterLevel;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        Belsavel.Game.MetaNarrativeMessage tmp = Read(field, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        Belsavel.Game.MetaNarrativeMessage value = tmp;
                        if (value != null)
                        {
                            obj.afterLevel = value;
                        }
                        break;
                    }
                    default:
                    {
                        if (obj == null)
                        {
                            Belsavel.Game.MetaNarrativeLevelMessage created = new Belsavel.Game.MetaNarrativeLevelMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        reader.SkipField();
                        break;
                    }
                }
            }
            if (obj == null)
            {
                Belsavel.Game.MetaNarrativeLevelMessage created = new Belsavel.Game.MetaNarrativeLevelMessage();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                return created;
            }
            return obj;
        }
        /// <summary>
        /// Emits a narrative entry: two integers as fields 1 and 2, then six optional strings as
        /// fields 3 to 8.
        /// </summary>
        private static void Write(Belsavel.Game.MetaNarrativeMessage obj, ProtoBuf.ProtoWriter writer)
        {
            if ((object)(obj.GetType()) != (object)(typeof(Belsavel.Game.MetaNarrativeMessage))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.MetaNarrativeMessage), obj.GetType());
            {
                // id and levelId are always written, zero included, so a reader can't tell an
                // unset id from an explicit 0. Under protobuf varint encoding, a negative int32
                // written this way takes the full ten bytes.
                int field = obj.id;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(field, writer);
                // The int local is reused for levelId. The header must still be written before
                // each value.
                field = obj.levelId;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(field, writer);
                string t = obj.text;
                if (t != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(t, writer);
                }
                t = obj.narrativeBackground;
                if (t != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(t, writer);
                }
                t = obj.narrativeForegroundLeft;
                if (t != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(t, writer);
                }
                t = obj.narrativeForegroundRight;
                if (t != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(t, writer);
                }
                t = obj.babyLeft;
                if (t != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(t, writer);
                }
                t = obj.babyRight;
                if (t != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(t, writer);
                }
            }
        }
        /// <summary>
        /// Restores a narrative entry by field number. The two ints are assigned directly, and the
        /// six strings are assigned only when non-null.
        /// </summary>
        private static Belsavel.Game.MetaNarrativeMessage Read(Belsavel.Game.MetaNarrativeMessage obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if (obj == null)
                        {
                            Belsavel.Game.MetaNarrativeMessage created = new Belsavel.Game.MetaNarrativeMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // ReadInt32 accepts the varint written by WriteInt32, including the
                        // ten-byte form used for negative values.
                        int field = reader.ReadInt32();
                        obj.id = field;
                        break;
                    }
                    case 2:
                    {
                        if (obj == null)
                        {
                            Belsavel.Game.MetaNarrativeMessage created = new Belsavel.Game.MetaNarrativeMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int field = reader.ReadInt32();
                        obj.levelId = field;
                        break;
                    }
                    case 3:
                    {
                        if (obj == null)
                        {
                            Belsavel.Game.MetaNarrativeMessage created = new Belsavel.Game.MetaNarrativeMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        string t = reader.ReadString();
                        if (t != null)
                        {
                            obj.text = t;
                        }
                        break;
                    }
                    case 4:
                    {
                        if (obj == null)
                        {
                            Belsavel.Game.MetaNarrativeMessage created = new Belsavel.Game.MetaNarrativeMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        string t = reader.ReadString();
                        if (t != null)
                        {
                            obj.narrativeBackground = t;
                        }
                        break;
                    }
                    case 5:
                    {
                        if (obj == null)
                        {
                            Belsavel.Game.MetaNarrativeMessage created = new Belsavel.Game.MetaNarrativeMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        string t = reader.ReadString();
                        if (t != null)
                        {
                            obj.narrativeForegroundLeft = t;
                        }
                        break;
                    }
                    case 6:
                    {
                        if (obj == null)
                        {
                            Belsavel.Game.MetaNarrativeMessage created = new Belsavel.Game.MetaNarrativeMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        string t = reader.ReadString();
                        if (t != null)
                        {
                            obj.narrativeForegroundRight = t;
                        }
                        break;
                    }
                    case 7:
                    {
                        if (obj == null)
                        {
                            Belsavel.Game.MetaNarrativeMessage created = new Belsavel.Game.MetaNarrativeMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        string t = reader.ReadString();
                        if (t != null)
                        {
                            obj.babyLeft = t;
                        }
                        break;
                    }
                    case 8:
                    {
                        if (obj == null)
                        {
                            Belsavel.Game.MetaNarrativeMessage created = new Belsavel.Game.MetaNarrativeMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        string t = reader.ReadString();
                        if (t != null)
                        {
                            obj.babyRight = t;
                        }
                        break;
                    }
                    // Unknown fields are skipped, so extra fields in newer data do not break this
                    // reader.
                    default:
                    {
                        if (obj == null)
                        {
                            Belsavel.Game.MetaNarrativeMessage created = new Belsavel.Game.MetaNarrativeMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        reader.SkipField();
                        break;
                    }
                }
            }
            if (obj == null)
            {
                Belsavel.Game.MetaNarrativeMessage created = new Belsavel.Game.MetaNarrativeMessage();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                return created;
            }
            return obj;
        }
        /// <summary>
        /// Emits a world entry: id as field 1, two optional strings as fields 2 and 3, and the
        /// level list as repeated field 4.
        /// </summary>
        private static void Write(Belsavel.Game.MetaWorldMessage obj, ProtoBuf.ProtoWriter writer)
        {
            if ((object)(obj.GetType()) != (object)(typeof(Belsavel.Game.MetaWorldMessage))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.MetaWorldMessage), obj.GetType());
            {
                int field = obj.id;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(field, writer);
                string t = obj.worldName;
                if (t != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(t, writer);
                }
                t = obj.minimapIcon;
                if (t != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(t, writer);
                }
                // levels is written unpacked, with one field-4 header per element. Both a null
                // array and an empty array write nothing, so a reader cannot tell them apart and
                // leaves its own levels unchanged.
                int[] values = obj.levels;
                if (values != null)
                {
                    for (int i = 0; i < values.Length; i++)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt32(values[i], writer);
                    }
                }
            }
        }
        /// <summary>
        /// Reads a world entry. Scalar and string fields overwrite, while levels values are
        /// appended to the existing array.
        /// </summary>
        private static Belsavel.Game.MetaWorldMessage Read(Belsavel.Game.MetaWorldMessage obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if (obj == null)
                        {
                            Belsavel.Game.MetaWorldMessage created = new Belsavel.Game.MetaWorldMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int field = reader.ReadInt32();
                        obj.id = field;
                        break;
                    }
                    case 2:
                    {
                        if (obj == null)
                        {
                            Belsavel.Game.MetaWorldMessage created = new Belsavel.Game.MetaWorldMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        string t = reader.ReadString();
                        if (t != null)
                        {
                            obj.worldName = t;
                        }
                        break;
                    }
                    case 3:
                    {
                        if (obj == null)
                        {
                            Belsavel.Game.MetaWorldMessage created = new Belsavel.Game.MetaWorldMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        string t = reader.ReadString();
                        if (t != null)
                        {
                            obj.minimapIcon = t;
                        }
                        break;
                    }
                    case 4:
                    {
                        if (obj == null)
                        {
                            Belsavel.Game.MetaWorldMessage created = new Belsavel.Game.MetaWorldMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // levels accumulates: new values are appended to the array already on obj
                        // rather than replacing it. Reading into an object that already has levels
                        // therefore concatenates the two lists.
                        int[] oldValue = obj.levels;
                        int[] newValue;
                        System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
                        // Packed form: a length-delimited block of consecutive varints with no
                        // per-element headers. The loop reads varints until the sub-item is
                        // exhausted.
                        if (reader.WireType == ProtoBuf.WireType.String)
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                            {
                                list.Add(reader.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        else
                        {
                            // Unpacked form: this element's header was already consumed by the
                            // outer loop. TryReadFieldHeader consumes the next header only if it
                            // is field 4 again, so a run of consecutive field-4 entries is
                            // gathered in one pass. Any other field number is left for the outer
                            // loop.
                            do
                            {
                                list.Add(reader.ReadInt32());
                            } while (reader.TryReadFieldHeader(num));
                        }
                        int[] old = oldValue;
                        // A null existing array counts as length 0, so the copy below is skipped
                        // and the new array holds only the values just read.
                        int oldIdx = old == null ? 0 : old.Length;
                        // For example, existing levels [1, 2] and incoming values 3 and 4 give
                        // oldIdx 2 and a new array of length 4. Array.Copy fills it as [1, 2, 0,
                        // 0], and CopyTo completes it as [1, 2, 3, 4].
                        newValue = new int[oldIdx + list.Count];
                        if (oldIdx != 0) System.Array.Copy(old, 0, newValue, 0, oldIdx);
                        // CopyTo writes the gathered values starting at oldIdx, directly after the
                        // copied old elements.
                        list.CopyTo(newValue, oldIdx);
                        if (newValue != null)
                        {
                            obj.levels = newValue;
                        }
                        break;
                    }
                    default:
                    {
                        if (obj == null)
                        {
                            Belsavel.Game.MetaWorldMessage created = new Belsavel.Game.MetaWorldMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        reader.SkipField();
                        break;
                    }
                }
            }
            if (obj == null)
            {
                Belsavel.Game.MetaWorldMessage created = new Belsavel.Game.MetaWorldMessage();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                return created;
            }
            return obj;
        }
        /// <summary>
        /// Emits all ten integer fields of a recipe amount, numbered 1 to 10. Every field is a
        /// value type, so every field is written even when zero.
        /// </summary>
        private static void Write(Belsavel.Game.RecipeAmountMessage obj, ProtoBuf.ProtoWriter writer)
        {
            if ((object)(obj.GetType()) != (object)(typeof(Belsavel.Game.RecipeAmountMessage))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.RecipeAmountMessage), obj.GetType());
            {
                // recipeType is cast to int and travels as a plain varint. backupRecipeType at
                // field 8 uses the same cast.
                int field = (int)obj.recipeType;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(field, writer);
                field = obj.index;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(field, writer);
                field = obj.recipeStateSet;
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(field, writer);
                field = obj.recipeState;
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(field, writer);
                field = obj.babyId;
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(field, writer);
                field = obj.amount;
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(field, writer);
                field = obj.waveId;
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(field, writer);
                field = (int)obj.backupRecipeType;
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(field, writer);
                field = obj.backupAmount;
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(field, writer);
                field = obj.plate;
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(field, writer);
            }
        }
        /// <summary>
        /// Reads the ten recipe fields by number. Each occurrence overwrites the previous value,
        /// and fields absent from the stream keep the values already on obj.
        /// </summary>
        private static Belsavel.Game.RecipeAmountMessage Read(Belsavel.Game.RecipeAmountMessage obj, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if (obj == null)
                        {
                            Belsavel.Game.RecipeAmountMessage created = new Belsavel.Game.RecipeAmountMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int field = reader.ReadInt32();
                        // The int is cast back to the enum without a range check, so a number
                        // outside the enum's declared members is stored as is, as an undefined
                        // enum value.
                        obj.recipeType = (global::Belsavel.Game.Recipe.RecipeType)field;
                        break;
                    }
                    case 2:
                    {
                        if (obj == null)
                        {
                            Belsavel.Game.RecipeAmountMessage created = new Belsavel.Game.RecipeAmountMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int field = reader.ReadInt32();
                        obj.index = field;
                        break;
                    }
                    case 3:
                    {
                        if (obj == null)
                        {
                            Belsavel.Game.RecipeAmountMessage created = new Belsavel.Game.RecipeAmountMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int field = reader.ReadInt32();
                        obj.recipeStateSet = field;
                        break;
                    }
                    case 4:
                    {
                        if (obj == null)
                        {
                            Belsavel.Game.RecipeAmountMessage created = new Belsavel.Game.RecipeAmountMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int field = reader.ReadInt32();
                        obj.recipeState = field;
                        break;
                    }
                    case 5:
                    {
                        if (obj == null)
                        {
                            Belsavel.Game.RecipeAmountMessage created = new Belsavel.Game.RecipeAmountMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int field = reader.ReadInt32();
                        obj.babyId = field;
                        break;
                    }
                    case 6:
                    {
                        if (obj == null)
                        {
                            Belsavel.Game.RecipeAmountMessage created = new Belsavel.Game.RecipeAmountMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int field = reader.ReadInt32();
                        obj.amount = field;
                        break;
                    }
                    case 7:
                    {
                        if (obj == null)
                        {
                            Belsavel.Game.RecipeAmountMessage created = new Belsavel.Game.RecipeAmountMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int field = reader.ReadInt32();
                        obj.waveId = field;
                        break;
                    }
                    case 8:
                    {
                        if (obj == null)
                        {
                            Belsavel.Game.RecipeAmountMessage created = new Belsavel.Game.RecipeAmountMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int field = reader.ReadInt32();
                        // backupRecipeType is restored with the same unchecked cast as recipeType
                        // at field 1.
                        obj.backupRecipeType = (global::Belsavel.Game.Recipe.RecipeType)field;
                        break;
                    }
                    case 9:
                    {
                        if (obj == null)
                        {
                            Belsavel.Game.RecipeAmountMessage created = new Belsavel.Game.RecipeAmountMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int field = reader.ReadInt32();
                        obj.backupAmount = field;
                        break;
                    }
                    case 10:
                    {
                        if (obj == null)
                        {
                            Belsavel.Game.RecipeAmountMessage created = new Belsavel.Game.RecipeAmountMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        int field = reader.ReadInt32();
                        obj.plate = field;
                        break;
                    }
                    // Fields beyond 10 are skipped, so the ten numbers above are the whole layout
                    // this reader understands.
                    default:
                    {
                        if (obj == null)
                        {
                            Belsavel.Game.RecipeAmountMessage created = new Belsavel.Game.RecipeAmountMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        reader.SkipField();
                        break;
                    }
                }
            }
            if (obj == null)
            {
                Belsavel.Game.RecipeAmountMessage created = new Belsavel.Game.RecipeAmountMessage();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                return created;
            }
            return obj;
        }
        /// <summary>
        /// Emits a social platform message: an optional leaderboard id string as field 1 and an
        /// optional nested IntToStringDictionaryMessage as field 2.
        /// </summary>
        private static void Write(Belsavel.Game.SocialPlatformMessage obj, ProtoBuf.ProtoWriter writer)
        {
            if ((object)(obj.GetType()) != (object)(typeof(Belsavel.Game.SocialPlatformMessage))) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.SocialPlatformMessage), obj.GetType());
            {
                string t = obj.globalLeaderboardId;
                if (t != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(t, writer);
                }
                // IntToStringDictionaryMessage is referenced without a namespace qualifier, so it
                // resolves within Belsavel.Core.Protobuf or an enclosing namespace.
                IntToStringDictionaryMessage field = obj.worldLeaderboardIds;
                if (field != null)
                {
                    // The dictionary is framed as a length-delimited sub-item, just like the other
                    // nested messages, and is skipped entirely when null.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(field, writer);
                    // Overload resolution picks the Write for the declared type
                    // IntToStringDictionaryMessage, which writes the dictionary's body inside this
                    // framing.
                    Write(field, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
    }
}
#pragma warning restore CS1591
