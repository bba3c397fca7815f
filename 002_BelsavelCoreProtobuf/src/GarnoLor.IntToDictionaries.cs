/*
 * Serializes and deserializes messages that each hold an int-keyed dictionary as two parallel
 * arrays: keys in field 1 and values in field 2. Each Write overload calls the object's
 * BeforeProtbufSerialize hook, rejects subclasses, and then emits every key and then every value
 * with its own field header. Each Read overload takes an existing instance or null, creates the
 * instance on the first field it meets, and gathers each field into a list that becomes a fresh
 * array. It then calls AfterProtobufDeserialize once the reader reports the end of the message.
 * Scalar fields are read in both repeated and packed form, while message-valued fields are read
 * only as repeated sub-items, and the array-valued overloads reach the element types' own Read and
 * Write overloads through overload resolution.
 */
#pragma warning disable 1591, 0612, 0618
using System;
using System.Collections.Generic;

namespace Belsavel.Core.Protobuf{
    
    public sealed partial class GarnoLor : global::ProtoBuf.Meta.TypeModel {

        /// <summary>
        /// Writes keys as varint int32 and values as fixed 64-bit doubles; does nothing for a null
        /// keys or values array, so an absent array and an empty one produce the same bytes.
        /// </summary>
        static void Write(IntToDoubleDictionaryMessage obj, ProtoBuf.ProtoWriter writer){
            // Runs before any bytes are written, so the hook can still set up keys and values for
            // the loops below.
            obj.BeforeProtbufSerialize();
            // Compares the exact runtime type because this routine knows only the two fields of
            // this class, and a subclass's extra state would be dropped without a sound.
            if (obj.GetType() != typeof(IntToDoubleDictionaryMessage)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(IntToDoubleDictionaryMessage), obj.GetType());
            // field 1 'keys'
            if(obj.keys != null) {
                // Writes each key with its own header instead of a packed block; for field 1 with
                // a varint the header is the single byte 8, so keys {5, 7} cost four bytes, and a
                // negative key is sign-extended to a ten-byte varint.
                foreach (var item in obj.keys) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(item, writer);
                }
            }
            // field 2 'values'
            if(obj.values != null) {
                // A fixed-64 header for field 2 is the byte 17, followed by eight bytes per
                // double, so three values take 3 × 9 = 27 bytes.
                foreach (var item in obj.values) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed64, writer);
                    ProtoBuf.ProtoWriter.WriteDouble(item, writer);
                }
            }
        }
        /// <summary>
        /// Returns obj filled in, or a new instance when obj is null, which is how the
        /// nested-message readers call it; fields it reads replace the arrays on obj rather than
        /// appending to them.
        /// </summary>
        static IntToDoubleDictionaryMessage Read(IntToDoubleDictionaryMessage obj, ProtoBuf.ProtoReader reader){
            int fieldNum;
            // field 1 'keys'            
            while((fieldNum = reader.ReadFieldHeader()) > 0) {
                if (fieldNum == 1){
                    // Creates the instance only once a field arrives and registers it with the
                    // reader through NoteObject before any of its fields are stored.
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new IntToDoubleDictionaryMessage(), reader);
                    List<int> tmp1 = new List<int>();
                    // A non-length-delimited wire type means the writer used one header per
                    // element, which is what the Write above produces; a length-delimited one
                    // means a packed block that another writer may have produced.
                    if (reader.WireType != ProtoBuf.WireType.String) {
                        int field1 = reader.FieldNumber;
                        // A do-while is used because the header for the first element has already
                        // been read; TryReadFieldHeader consumes the next header only if it has
                        // the same field number, and otherwise leaves it for the outer loop.
                        do {
                            tmp1.Add(reader.ReadInt32());
                        } while(reader.TryReadFieldHeader(field1));
                    } else {
                        // StartSubItem limits reading to the packed block's length prefix, so
                        // HasSubValue turns false exactly when the block is used up.
                        var token1 = ProtoBuf.ProtoReader.StartSubItem(reader);
                        while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
                            tmp1.Add(reader.ReadInt32());
                        }
                        // Must be paired with StartSubItem to move the reader past the block and
                        // restore the outer limit; skipping it would leave later fields
                        // unreadable.
                        ProtoBuf.ProtoReader.EndSubItem(token1, reader);
                    }
                    // Copies into an exact-sized array; if field 1 appears again after another
                    // field, that later run builds a new array that replaces this one.
                    int[] newItem1 = new int[tmp1.Count];
                    tmp1.CopyTo(newItem1, 0);
                    obj.keys = newItem1;
                    continue;
                }
                if (fieldNum == 2){
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new IntToDoubleDictionaryMessage(), reader);
                    List<double> tmp2 = new List<double>();
                    // Same two encodings as the keys; in the packed form a length prefix of 24
                    // holds three doubles.
                    if (reader.WireType != ProtoBuf.WireType.String) {
                        int field2 = reader.FieldNumber;
                        do {
                            tmp2.Add(reader.ReadDouble());
                        } while(reader.TryReadFieldHeader(field2));
                    } else {
                        var token2 = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Packed elements have no headers of their own, so the element wire type
                        // is stated here for HasSubValue to size each read as eight bytes.
                        while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed64, reader)) {
                            tmp2.Add(reader.ReadDouble());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token2, reader);
                    }
                    double[] newItem2 = new double[tmp2.Count];
                    tmp2.CopyTo(newItem2, 0);
                    obj.values = newItem2;
                    continue;
                }
                // Unknown field numbers are skipped, but the instance is still created, so a
                // message with only unknown fields still yields an object.
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new IntToDoubleDictionaryMessage(), reader);
                // SkipField advances past the value according to its wire type, keeping the reader
                // aligned for the next header.
                reader.SkipField();
            }
            // Also covers an empty message, which yields a new instance whose arrays are whatever
            // its constructor leaves; the after-hook runs only here, once every field has been
            // stored.
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new IntToDoubleDictionaryMessage(), reader);obj.AfterProtobufDeserialize();
return obj;
        }
        /// <summary>
        /// Same layout as the double variant, except that values go out as fixed 32-bit floats: the
        /// header byte for field 2 becomes 21, followed by four bytes per value.
        /// </summary>
        static void Write(IntToFloatDictionaryMessage obj, ProtoBuf.ProtoWriter writer){
            obj.BeforeProtbufSerialize();
            if (obj.GetType() != typeof(IntToFloatDictionaryMessage)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(IntToFloatDictionaryMessage), obj.GetType());
            // field 1 'keys'
            if(obj.keys != null) {
                foreach (var item in obj.keys) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(item, writer);
                }
            }
            // field 2 'values'
            if(obj.values != null) {
                foreach (var item in obj.values) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, writer);
                    ProtoBuf.ProtoWriter.WriteSingle(item, writer);
                }
            }
        }
        /// <summary>
        /// Mirrors the double reader, differing only in element type and wire width; see the notes
        /// there for the shared control flow.
        /// </summary>
        static IntToFloatDictionaryMessage Read(IntToFloatDictionaryMessage obj, ProtoBuf.ProtoReader reader){
            int fieldNum;
            // field 1 'keys'            
            while((fieldNum = reader.ReadFieldHeader()) > 0) {
                if (fieldNum == 1){
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new IntToFloatDictionaryMessage(), reader);
                    List<int> tmp1 = new List<int>();
                    if (reader.WireType != ProtoBuf.WireType.String) {
                        int field1 = reader.FieldNumber;
                        do {
                            tmp1.Add(reader.ReadInt32());
                        } while(reader.TryReadFieldHeader(field1));
                    } else {
                        var token1 = ProtoBuf.ProtoReader.StartSubItem(reader);
                        while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
                            tmp1.Add(reader.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token1, reader);
                    }
                    int[] newItem1 = new int[tmp1.Count];
                    tmp1.CopyTo(newItem1, 0);
                    obj.keys = newItem1;
                    continue;
                }
                if (fieldNum == 2){
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new IntToFloatDictionaryMessage(), reader);
                    List<float> tmp2 = new List<float>();
                    if (reader.WireType != ProtoBuf.WireType.String) {
                        int field2 = reader.FieldNumber;
                        do {
                            tmp2.Add(reader.ReadSingle());
                        } while(reader.TryReadFieldHeader(field2));
                    } else {
                        var token2 = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // A packed float block is read four bytes at a time, so a length prefix of
                        // 12 yields three floats.
                        while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, reader)) {
                            tmp2.Add(reader.ReadSingle());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token2, reader);
                    }
                    float[] newItem2 = new float[tmp2.Count];
                    tmp2.CopyTo(newItem2, 0);
                    obj.values = newItem2;
                    continue;
                }
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new IntToFloatDictionaryMessage(), reader);
                reader.SkipField();
            }
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new IntToFloatDictionaryMessage(), reader);obj.AfterProtobufDeserialize();
return obj;
        }
        /// <summary>
        /// Values here are nested messages, each written as a length-delimited sub-item under field
        /// 2, with header byte 18.
        /// </summary>
        static void Write(IntToIntArrayDictionaryMessage obj, ProtoBuf.ProtoWriter writer){
            obj.BeforeProtbufSerialize();
            if (obj.GetType() != typeof(IntToIntArrayDictionaryMessage)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(IntToIntArrayDictionaryMessage), obj.GetType());
            // field 1 'keys'
            if(obj.keys != null) {
                foreach (var item in obj.keys) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(item, writer);
                }
            }
            // field 2 'values'
            if(obj.values != null) {
                foreach (var item in obj.values) {
                    // A null element writes nothing, so values {a, null, b} read back as a
                    // two-element array {a, b} while the keys keep their own count.
                    if (item != null) {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                        // StartSubItem and EndSubItem frame the nested bytes with their length
                        // prefix; the token ties the two calls together and they must nest in
                        // order.
                        var token2 = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                        // Resolves to the Write overload for the element's static type, so nested
                        // serialization runs that type's own hooks and subtype check.
                        Write(item, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
                    }
                }
            }
        }
        /// <summary>
        /// Keys are read as in the other readers; values are read as a run of nested messages, each
        /// built by the element type's reader.
        /// </summary>
        static IntToIntArrayDictionaryMessage Read(IntToIntArrayDictionaryMessage obj, ProtoBuf.ProtoReader reader){
            int fieldNum;
            // field 1 'keys'            
            while((fieldNum = reader.ReadFieldHeader()) > 0) {
                if (fieldNum == 1){
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new IntToIntArrayDictionaryMessage(), reader);
                    List<int> tmp1 = new List<int>();
                    if (reader.WireType != ProtoBuf.WireType.String) {
                        int field1 = reader.FieldNumber;
                        do {
                            tmp1.Add(reader.ReadInt32());
                        } while(reader.TryReadFieldHeader(field1));
                    } else {
                        var token1 = ProtoBuf.ProtoReader.StartSubItem(reader);
                        while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
                            tmp1.Add(reader.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token1, reader);
                    }
                    int[] newItem1 = new int[tmp1.Count];
                    tmp1.CopyTo(newItem1, 0);
                    obj.keys = newItem1;
                    continue;
                }
                if (fieldNum == 2){
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new IntToIntArrayDictionaryMessage(), reader);
                    List<IntArrayMessage> tmp2 = new List<IntArrayMessage>();
                    // There is no packed branch because a message element cannot be packed; every
                    // element arrives with its own length-delimited header.
                    int field2 = reader.FieldNumber;
                    do {
                        // Each element gets its own StartSubItem/EndSubItem pair, so the nested
                        // Read sees the end of the element as its own end of stream.
                        var tok2 = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing a typed null selects the element overload and makes it create a
                        // fresh element instead of reusing one.
                        tmp2.Add(Read((IntArrayMessage)null, reader));
                        ProtoBuf.ProtoReader.EndSubItem(tok2, reader);
                    } while(reader.TryReadFieldHeader(field2));
                    IntArrayMessage[] newItem2 = new IntArrayMessage[tmp2.Count];
                    tmp2.CopyTo(newItem2, 0);
                    obj.values = newItem2;
                    continue;
                }
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new IntToIntArrayDictionaryMessage(), reader);
                reader.SkipField();
            }
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new IntToIntArrayDictionaryMessage(), reader);obj.AfterProtobufDeserialize();
return obj;
        }
        /// <summary>
        /// Both keys and values are varint int32, so every entry costs a header byte plus one to
        /// ten bytes for each side.
        /// </summary>
        static void Write(IntToIntDictionaryMessage obj, ProtoBuf.ProtoWriter writer){
            obj.BeforeProtbufSerialize();
            if (obj.GetType() != typeof(IntToIntDictionaryMessage)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(IntToIntDictionaryMessage), obj.GetType());
            // field 1 'keys'
            if(obj.keys != null) {
                foreach (var item in obj.keys) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(item, writer);
                }
            }
            // field 2 'values'
            if(obj.values != null) {
                foreach (var item in obj.values) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(item, writer);
                }
            }
        }
        /// <summary>
        /// Keys and values share identical decoding; a packed block of either field is read as
        /// varints until its length is used up.
        /// </summary>
        static IntToIntDictionaryMessage Read(IntToIntDictionaryMessage obj, ProtoBuf.ProtoReader reader){
            int fieldNum;
            // field 1 'keys'            
            while((fieldNum = reader.ReadFieldHeader()) > 0) {
                if (fieldNum == 1){
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new IntToIntDictionaryMessage(), reader);
                    List<int> tmp1 = new List<int>();
                    if (reader.WireType != ProtoBuf.WireType.String) {
                        int field1 = reader.FieldNumber;
                        do {
                            tmp1.Add(reader.ReadInt32());
                        } while(reader.TryReadFieldHeader(field1));
                    } else {
                        var token1 = ProtoBuf.ProtoReader.StartSubItem(reader);
                        while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
                            tmp1.Add(reader.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token1, reader);
                    }
                    int[] newItem1 = new int[tmp1.Count];
                    tmp1.CopyTo(newItem1, 0);
                    obj.keys = newItem1;
                    continue;
                }
                if (fieldNum == 2){
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new IntToIntDictionaryMessage(), reader);
                    List<int> tmp2 = new List<int>();
                    if (reader.WireType != ProtoBuf.WireType.String) {
                        int field2 = reader.FieldNumber;
                        do {
                            tmp2.Add(reader.ReadInt32());
                        } while(reader.TryReadFieldHeader(field2));
                    } else {
                        var token2 = ProtoBuf.ProtoReader.StartSubItem(reader);
                        while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
                            tmp2.Add(reader.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token2, reader);
                    }
                    int[] newItem2 = new int[tmp2.Count];
                    tmp2.CopyTo(newItem2, 0);
                    obj.values = newItem2;
                    continue;
                }
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new IntToIntDictionaryMessage(), reader);
                reader.SkipField();
            }
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new IntToIntDictionaryMessage(), reader);obj.AfterProtobufDeserialize();
return obj;
        }
        /// <summary>
        /// Values are nested long-array messages, written as length-delimited sub-items and skipped
        /// when null, in the same way as the int-array variant.
        /// </summary>
        static void Write(IntToLongArrayDictionaryMessage obj, ProtoBuf.ProtoWriter writer){
            obj.BeforeProtbufSerialize();
            if (obj.GetType() != typeof(IntToLongArrayDictionaryMessage)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(IntToLongArrayDictionaryMessage), obj.GetType());
            // field 1 'keys'
            if(obj.keys != null) {
                foreach (var item in obj.keys) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(item, writer);
                }
            }
            // field 2 'values'
            if(obj.values != null) {
                foreach (var item in obj.values) {
                    if (item != null) {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                        var token2 = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
                    }
                }
            }
        }
        /// <summary>
        /// Values are read as repeated sub-items only, each handed to the long-array reader with a
        /// fresh instance.
        /// </summary>
        static IntToLongArrayDictionaryMessage Read(IntToLongArrayDictionaryMessage obj, ProtoBuf.ProtoReader reader){
            int fieldNum;
            // field 1 'keys'            
            while((fieldNum = reader.ReadFieldHeader()) > 0) {
                if (fieldNum == 1){
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new IntToLongArrayDictionaryMessage(), reader);
                    List<int> tmp1 = new List<int>();
                    if (reader.WireType != ProtoBuf.WireType.String) {
                        int field1 = reader.FieldNumber;
                        do {
                            tmp1.Add(reader.ReadInt32());
                        } while(reader.TryReadFieldHeader(field1));
                    } else {
                        var token1 = ProtoBuf.ProtoReader.StartSubItem(reader);
                        while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
                            tmp1.Add(reader.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token1, reader);
                    }
                    int[] newItem1 = new int[tmp1.Count];
                    tmp1.CopyTo(newItem1, 0);
                    obj.keys = newItem1;
                    continue;
                }
                if (fieldNum == 2){
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new IntToLongArrayDictionaryMessage(), reader);
                    List<LongArrayMessage> tmp2 = new List<LongArrayMessage>();
                    int field2 = reader.FieldNumber;
                    do {
                        var tok2 = ProtoBuf.ProtoReader.StartSubItem(reader);
                        tmp2.Add(Read((LongArrayMessage)null, reader));
                        ProtoBuf.ProtoReader.EndSubItem(tok2, reader);
                    } while(reader.TryReadFieldHeader(field2));
                    LongArrayMessage[] newItem2 = new LongArrayMessage[tmp2.Count];
                    tmp2.CopyTo(newItem2, 0);
                    obj.values = newItem2;
                    continue;
                }
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new IntToLongArrayDictionaryMessage(), reader);
                reader.SkipField();
            }
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new IntToLongArrayDictionaryMessage(), reader);obj.AfterProtobufDeserialize();
return obj;
        }
        /// <summary>
        /// Keys stay int32, but values are written as 64-bit varints, so a value of 300 takes two
        /// bytes after its header byte 16.
        /// </summary>
        static void Write(IntToLongDictionaryMessage obj, ProtoBuf.ProtoWriter writer){
            obj.BeforeProtbufSerialize();
            if (obj.GetType() != typeof(IntToLongDictionaryMessage)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(IntToLongDictionaryMessage), obj.GetType());
            // field 1 'keys'
            if(obj.keys != null) {
                foreach (var item in obj.keys) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(item, writer);
                }
            }
            // field 2 'values'
            if(obj.values != null) {
                foreach (var item in obj.values) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                    // WriteInt64 writes the value as a plain varint rather than a zigzag varint,
                    // so any negative long takes ten bytes.
                    ProtoBuf.ProtoWriter.WriteInt64(item, writer);
                }
            }
        }
        /// <summary>
        /// Reads 64-bit values in either repeated or packed form; in packed form the varints are
        /// read back to back until the block's length is used up.
        /// </summary>
        static IntToLongDictionaryMessage Read(IntToLongDictionaryMessage obj, ProtoBuf.ProtoReader reader){
            int fieldNum;
            // field 1 'keys'            
            while((fieldNum = reader.ReadFieldHeader()) > 0) {
                if (fieldNum == 1){
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new IntToLongDictionaryMessage(), reader);
                    List<int> tmp1 = new List<int>();
                    if (reader.WireType != ProtoBuf.WireType.String) {
                        int field1 = reader.FieldNumber;
                        do {
                            tmp1.Add(reader.ReadInt32());
                        } while(reader.TryReadFieldHeader(field1));
                    } else {
                        var token1 = ProtoBuf.ProtoReader.StartSubItem(reader);
                        while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
                            tmp1.Add(reader.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token1, reader);
                    }
                    int[] newItem1 = new int[tmp1.Count];
                    tmp1.CopyTo(newItem1, 0);
                    obj.keys = newItem1;
                    continue;
                }
                if (fieldNum == 2){
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new IntToLongDictionaryMessage(), reader);
                    List<long> tmp2 = new List<long>();
                    if (reader.WireType != ProtoBuf.WireType.String) {
                        int field2 = reader.FieldNumber;
                        do {
                            tmp2.Add(reader.ReadInt64());
                        } while(reader.TryReadFieldHeader(field2));
                    } else {
                        var token2 = ProtoBuf.ProtoReader.StartSubItem(reader);
                        while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
                            // Packed varints carry no per-element size, so each ReadInt64 takes
                            // bytes until a byte without the continuation bit ends the value.
                            tmp2.Add(reader.ReadInt64());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token2, reader);
                    }
                    long[] newItem2 = new long[tmp2.Count];
                    tmp2.CopyTo(newItem2, 0);
                    obj.values = newItem2;
                    continue;
                }
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new IntToLongDictionaryMessage(), reader);
                reader.SkipField();
            }
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new IntToLongDictionaryMessage(), reader);obj.AfterProtobufDeserialize();
return obj;
        }
        /// <summary>
        /// Values are nested string-array messages, with the same null skipping and sub-item
        /// framing as the other message-valued writers.
        /// </summary>
        static void Write(IntToStringArrayDictionaryMessage obj, ProtoBuf.ProtoWriter writer){
            obj.BeforeProtbufSerialize();
            if (obj.GetType() != typeof(IntToStringArrayDictionaryMessage)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(IntToStringArrayDictionaryMessage), obj.GetType());
            // field 1 'keys'
            if(obj.keys != null) {
                foreach (var item in obj.keys) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(item, writer);
                }
            }
            // field 2 'values'
            if(obj.values != null) {
                foreach (var item in obj.values) {
                    if (item != null) {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                        var token2 = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
                    }
                }
            }
        }
        /// <summary>
        /// Reads the string-array values as repeated sub-items, each decoded by the string-array
        /// reader into a new instance.
        /// </summary>
        static IntToStringArrayDictionaryMessage Read(IntToStringArrayDictionaryMessage obj, ProtoBuf.ProtoReader reader){
            int fieldNum;
            // field 1 'keys'            
            while((fieldNum = reader.ReadFieldHeader()) > 0) {
                if (fieldNum == 1){
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new IntToStringArrayDictionaryMessage(), reader);
                    List<int> tmp1 = new List<int>();
                    if (reader.WireType != ProtoBuf.WireType.String) {
                        int field1 = reader.FieldNumber;
                        do {
                            tmp1.Add(reader.ReadInt32());
                        } while(reader.TryReadFieldHeader(field1));
                    } else {
                        var token1 = ProtoBuf.ProtoReader.StartSubItem(reader);
                        while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
                            tmp1.Add(reader.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token1, reader);
                    }
                    int[] newItem1 = new int[tmp1.Count];
                    tmp1.CopyTo(newItem1, 0);
                    obj.keys = newItem1;
                    continue;
                }
                if (fieldNum == 2){
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new IntToStringArrayDictionaryMessage(), reader);
                    List<StringArrayMessage> tmp2 = new List<StringArrayMessage>();
                    int field2 = reader.FieldNumber;
                    do {
                        var tok2 = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // The typed null picks the string-array overload and makes it allocate the
                        // element it returns.
                        tmp2.Add(Read((StringArrayMessage)null, reader));
                        ProtoBuf.ProtoReader.EndSubItem(tok2, reader);
                    } while(reader.TryReadFieldHeader(field2));
                    StringArrayMessage[] newItem2 = new StringArrayMessage[tmp2.Count];
                    tmp2.CopyTo(newItem2, 0);
                    obj.values = newItem2;
                    continue;
                }
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new IntToStringArrayDictionaryMessage(), reader);
                reader.SkipField();
            }
            if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new IntToStringArrayDictionaryMessage(), reader);obj.AfterProtobufDeserialize();
return obj;
        }
        /// <summary>
        /// Values are plain strings, written as length-delimited fields under field 2 without
        /// nested-message framing.
        /// </summary>
        static void Write(IntToStringDictionaryMessage obj, ProtoBuf.ProtoWriter writer){
            obj.BeforeProtbufSerialize();
            if (obj.GetType() != typeof(IntToStringDictionaryMessage)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(IntToStringDictionaryMessage), obj.GetType());
            // field 1 'keys'
            if(obj.keys != null) {
                foreach (var item in obj.keys) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(item, writer);
                }
            }
            // field 2 'values'
            if(obj.values != null) {
                foreach (var item in obj.values) {
                    // A null string is skipped, not written as an empty one, so it shortens the
                    // values sequence; an empty string is still written, as header byte 18
                    // followed by a zero length.
                    if (item != null) {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                        // WriteString writes the UTF-8 bytes after a varint length, so "abc"
                        // becomes 18, 3, then three bytes.
                        ProtoBuf.ProtoWriter.WriteString(item, writer);
                    }
                }
            }
        }
}
}
#pragma warning restore 1591, 0612, 0618
