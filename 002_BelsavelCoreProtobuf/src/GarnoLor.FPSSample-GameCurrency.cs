/*
 * Converts several message types to and from protocol buffers wire data through static Read and
 * Write overloads on the GarnoLor type model: an FPS sample, a game context, currency amounts and
 * groups of them, a currency exchange-rate change event, an exchange rate and a currency. Each
 * Write first rejects any subclass of its message type, then emits field headers and values in
 * ascending field-number order. Each Read loops over field headers until the reader reports none.
 * It creates the target the first time it needs one, or merges into an instance the caller passes
 * in. Nested messages go through the matching overload between StartSubItem and EndSubItem, so the
 * group and change-event overloads call the currency-amount and change-event overloads. Repeated
 * fields are appended to any array the target already holds rather than replacing it.
 */
using System;
using ProtoBuf.Meta;
using ProtoBuf;

namespace Belsavel.Core.Protobuf
{
	public sealed partial class GarnoLor : TypeModel
	{
        /// <summary>
        /// Fills an FPS sample from the reader. Fields 1–3 and 7–11 are single-precision floats,
        /// and fields 4–6 are repeated arrays merged onto existing content. If obj is null, an
        /// instance is created on the first field seen, or at the end if there are no fields. A
        /// caller can therefore pass null and still always get a non-null result, even for an empty
        /// message.
        /// </summary>
        private static Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage Read(Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage obj, ProtoReader reader)
        {
            int num;
            // ReadFieldHeader returns the next field number and yields zero or less when the
            // current message or sub-item is exhausted. That ends the loop, which keeps a nested
            // read from running past its own length-delimited region.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                case 1:
                    {
                        // Each case repeats this lazy creation so whichever field arrives first
                        // builds the target. NoteObject registers the new instance with the reader
                        // before any of its fields are set.
                        if (ReferenceEquals(obj, null))
                        {
                            obj = new Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        // Field 1 is read with ReadSingle, so the value is taken as a 32-bit float
                        // from the wire.
                        var __Const7 = reader.ReadSingle();
                        obj.fpsAvg = __Const7;
                        break;
                    }
                case 2:
                    {
                        if (ReferenceEquals(obj, null))
                        {
                            obj = new Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        var __Const8 = reader.ReadSingle();
                        obj.fpsStdDeviation = __Const8;
                        break;
                    }
                case 3:
                    {
                        if (ReferenceEquals(obj, null))
                        {
                            obj = new Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        var __Const9 = reader.ReadSingle();
                        obj.fpsMin = __Const9;
                        break;
                    }
                case 4:
                    {
                        if (ReferenceEquals(obj, null))
                        {
                            obj = new Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        // The current array is captured before reading so the new values can be
                        // appended after it rather than overwriting it. Field 4 can therefore
                        // arrive in several chunks and still accumulate.
                        var __Array10 = obj.fpsBuckets;
                        var __List10 = new System.Collections.Generic.List<System.Int32>();
                        // A length-delimited wire type means the integers are packed into one
                        // block. In that case the values are read as varints until the sub-item's
                        // length runs out.
                        if (reader.WireType == WireType.String)
                        {
                            var __Tok10 = ProtoReader.StartSubItem(reader);
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                                __List10.Add(reader.ReadInt32());
                            }
                            // EndSubItem must pair with the StartSubItem token above. It moves the
                            // reader past the packed block so the outer header loop resumes at the
                            // next field.
                            ProtoReader.EndSubItem(__Tok10, reader);
                        }
                        else
                        {
                            // In the unpacked form each integer carries its own header. The first
                            // value's header is already consumed, and TryReadFieldHeader keeps
                            // consuming consecutive headers with this same field number. A run
                            // such as 4,4,4,7 yields three values, then leaves field 7 for the
                            // outer loop.
                            int fieldNum = reader.FieldNumber;
                            do
                            {
                                __List10.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(fieldNum));
                        }
                        System.Int32[] __Value10;
                        // A null existing array counts as length zero. For example, an existing
                        // fpsBuckets of {10,20,30} plus two new values {40,50} gives a
                        // five-element array {10,20,30,40,50}, with the old values at indexes 0–2
                        // and the new ones at 3–4.
                        var __Length10 = __Array10?.Length ?? 0;
                        var __New10 = new System.Int32[__Length10 + __List10.Count];
                        if (__Length10 != 0) { __Array10.CopyTo(__New10, 0); }
                        __List10.CopyTo(__New10, __Length10);
                        __Value10 = __New10;
                        if (__Value10 != null) { obj.fpsBuckets = __Value10; }
                        break;
                    }
                case 5:
                    {
                        if (ReferenceEquals(obj, null))
                        {
                            obj = new Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        // Field 5 uses the same packed-or-unpacked reading and append-merge as
                        // field 4, but accumulates into fpsBucketCounts.
                        var __Array11 = obj.fpsBucketCounts;
                        var __List11 = new System.Collections.Generic.List<System.Int32>();
                        if (reader.WireType == WireType.String)
                        {
                            var __Tok11 = ProtoReader.StartSubItem(reader);
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                                __List11.Add(reader.ReadInt32());
                            }
                            ProtoReader.EndSubItem(__Tok11, reader);
                        }
                        else
                        {
                            int fieldNum = reader.FieldNumber;
                            do
                            {
                                __List11.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(fieldNum));
                        }
                        System.Int32[] __Value11;
                        var __Length11 = __Array11?.Length ?? 0;
                        var __New11 = new System.Int32[__Length11 + __List11.Count];
                        if (__Length11 != 0) { __Array11.CopyTo(__New11, 0); }
                        __List11.CopyTo(__New11, __Length11);
                        __Value11 = __New11;
                        if (__Value11 != null) { obj.fpsBucketCounts = __Value11; }
                        break;
                    }
                case 6:
                    {
                        if (ReferenceEquals(obj, null))
                        {
                            obj = new Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        // Field 6 holds floats rather than integers, so the merge array and list
                        // use Single.
                        var __Array6 = obj.fpsBucketTimes;
                        var __List6 = new System.Collections.Generic.List<System.Single>();
                        if (reader.WireType == WireType.String)
                        {
                            var __Tok6 = ProtoReader.StartSubItem(reader);
                            // Packed floats are read as Fixed32 values, four bytes each, until the
                            // packed block's length is used up. This differs from the varint test
                            // used for the integer arrays above.
                            while (ProtoReader.HasSubValue(WireType.Fixed32, reader))
                            {
                                __List6.Add(reader.ReadSingle());
                            }
                            ProtoReader.EndSubItem(__Tok6, reader);
                        }
                        else
                        {
                            // In the unpacked float form, repeated headers for field 6 are
                            // consumed one by one, with a float read after each header, until a
                            // different field number appears.
                            int fieldNum = reader.FieldNumber;
                            do
                            {
                                __List6.Add(reader.ReadSingle());
                            }
                            while (reader.TryReadFieldHeader(fieldNum));
                        }
                        System.Single[] __Value6;
                        var __Length6 = __Array6?.Length ?? 0;
                        // Existing fpsBucketTimes entries stay first and the newly read floats
                        // follow them. A message with an empty packed block therefore still
                        // reassigns the array, with its length unchanged.
                        var __New6 = new System.Single[__Length6 + __List6.Count];
                        if (__Length6 != 0) { __Array6.CopyTo(__New6, 0); }
                        __List6.CopyTo(__New6, __Length6);
                        __Value6 = __New6;
                        if (__Value6 != null) { obj.fpsBucketTimes = __Value6; }
                        break;
                    }
                case 7:
                    {
                        if (ReferenceEquals(obj, null))
                        {
                            obj = new Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        var __Const10 = reader.ReadSingle();
                        obj.frameTimeAvg = __Const10;
                        break;
                    }
                case 8:
                    {
                        if (ReferenceEquals(obj, null))
                        {
                            obj = new Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        var __Const11 = reader.ReadSingle();
                        obj.frameTimeMax = __Const11;
                        break;
                    }
                case 9:
                    {
                        if (ReferenceEquals(obj, null))
                        {
                            obj = new Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        var __Const12 = reader.ReadSingle();
                        obj.frameTimeStdDeviation = __Const12;
                        break;
                    }
                case 10:
                    {
                        if (ReferenceEquals(obj, null))
                        {
                            obj = new Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        var __Const2 = reader.ReadSingle();
                        // Field 10 is read as a float and stored in drawCallCount. Field 11 below
                        // does the same for batchCount.
                        obj.drawCallCount = __Const2;
                        break;
                    }
                case 11:
                    {
                        if (ReferenceEquals(obj, null))
                        {
                            obj = new Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        var __Const3 = reader.ReadSingle();
                        obj.batchCount = __Const3;
                        break;
                    }
                default:
                    // An unknown field number still forces creation of the target, so the result
                    // is non-null. SkipField then discards the field's payload according to its
                    // wire type, which lets data carrying extra fields parse.
                    if (ReferenceEquals(obj, null))
                    {
                        obj = new Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.SkipField();
                    break;
                }
            }
            // This covers an input with no fields at all. Without it a null obj would be returned
            // for an empty message.
            if (ReferenceEquals(obj, null))
            {
                obj = new Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }

        /// <summary>
        /// Writes a game context. String fields 1, 2, 3 and 13 are written only when non-null, and
        /// the unsigned field 4 only when non-zero. A context with every string null and a zero
        /// ChangeEventVersion therefore produces no bytes at all.
        /// </summary>
        private static void Write(Belsavel.Core.GameContext.GameContextMessage obj, ProtoWriter writer)
        {
            Type type = obj.GetType();
            // Only the exact type is accepted. A derived instance triggers ThrowUnexpectedSubtype
            // instead of being written with this base layout.
            if ((type != typeof(Belsavel.Core.GameContext.GameContextMessage)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.GameContext.GameContextMessage), type);
            }
            // A null string is left off the wire entirely rather than written as empty. On read,
            // the field is then absent and the target keeps whatever value it already had.
            string __Systemdataversion = obj.SystemDataVersion;
            if ((__Systemdataversion != null))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(__Systemdataversion, writer);
            }
            string __Contentcdnversion = obj.contentCdnVersion;
            if ((__Contentcdnversion != null))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(__Contentcdnversion, writer);
            }
            string __Cdnversion = obj.cdnVersion;
            if ((__Cdnversion != null))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(__Cdnversion, writer);
            }
            // Zero is treated as the default and skipped. A reader therefore sees no field 4 and
            // keeps its existing ChangeEventVersion, which is zero for a new instance.
            uint __Changeeventversion = obj.ChangeEventVersion;
            if ((__Changeeventversion != 0))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(__Changeeventversion, writer);
            }
            string __Systemdatapatchid = obj.SystemDataPatchId;
            if ((__Systemdatapatchid != null))
            {
                // SystemDataPatchId uses field number 13, so numbers 5–12 are not used by this
                // message's writer. The matching Read handles 13 explicitly, and any other number
                // falls to SkipField.
                ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
                ProtoWriter.WriteString(__Systemdatapatchid, writer);
            }
        }

        /// <summary>
        /// Reads a game context, calling BeforeDeserialization once before any field is assigned
        /// and AfterDeserialization once after the last. For a supplied instance the first hook
        /// runs immediately. For a new instance it runs at creation inside whichever branch creates
        /// it. Either way the hooks run once each per call.
        /// </summary>
        private static Belsavel.Core.GameContext.GameContextMessage Read(Belsavel.Core.GameContext.GameContextMessage obj, ProtoReader reader)
        {
            if ((obj != null))
            {
                // A caller-supplied instance gets its pre-read hook here, up front. Each
                // lazy-creation branch below calls the hook itself, so the hook runs for new
                // instances too.
                obj.BeforeDeserialization();
            }
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                case 1:
                    {
                        if (ReferenceEquals(obj, null))
                        {
                            obj = new Belsavel.Core.GameContext.GameContextMessage();
                            ProtoReader.NoteObject(obj, reader);
                            // The pre-read hook must follow NoteObject and precede the field
                            // assignment below. Otherwise a value set here could be altered by the
                            // hook afterwards.
                            obj.BeforeDeserialization();
                        }
                        string __Const1 = reader.ReadString();
                        // The assignment is guarded so the target's current SystemDataVersion is
                        // kept unless a non-null string was read.
                        if ((__Const1 != null))
                        {
                            obj.SystemDataVersion = __Const1;
                        }
                        break;
                    }
                case 2:
                    {
                        if (ReferenceEquals(obj, null))
                        {
                            obj = new Belsavel.Core.GameContext.GameContextMessage();
                            ProtoReader.NoteObject(obj, reader);
                            obj.BeforeDeserialization();
                        }
                        string __Const2 = reader.ReadString();
                        if ((__Const2 != null))
                        {
                            obj.contentCdnVersion = __Const2;
                        }
                        break;
                    }
                case 3:
                    {
                        if (ReferenceEquals(obj, null))
                        {
                            obj = new Belsavel.Core.GameContext.GameContextMessage();
                            ProtoReader.NoteObject(obj, reader);
                            obj.BeforeDeserialization();
                        }
                        string __Const3 = reader.ReadString();
                        if ((__Const3 != null))
                        {
                            obj.cdnVersion = __Const3;
                        }
                        break;
                    }
                case 4:
                    {
                        if (ReferenceEquals(obj, null))
                        {
                            obj = new Belsavel.Core.GameContext.GameContextMessage();
                            ProtoReader.NoteObject(obj, reader);
                            obj.BeforeDeserialization();
                        }
                        // Field 4 is read as an unsigned 32-bit varint, matching the WriteUInt32
                        // used by the writer.
                        var __Const4 = reader.ReadUInt32();
                        obj.ChangeEventVersion = __Const4;
                        break;
                    }
                case 13:
                    {
                        if (ReferenceEquals(obj, null))
                        {
                            obj = new Belsavel.Core.GameContext.GameContextMessage();
                            ProtoReader.NoteObject(obj, reader);
                            obj.BeforeDeserialization();
                        }
                        string __Const5 = reader.ReadString();
                        if ((__Const5 != null))
                        {
                            obj.SystemDataPatchId = __Const5;
                        }
                        break;
                    }
                default:
                    if (ReferenceEquals(obj, null))
                    {
                        obj = new Belsavel.Core.GameContext.GameContextMessage();
                        ProtoReader.NoteObject(obj, reader);
                        obj.BeforeDeserialization();
                    }
                    reader.SkipField();
                    break;
                }
            }
            // An empty input still yields an instance that has been through the pre-read hook.
            // That guarantees obj is non-null when AfterDeserialization is called next.
            if (ReferenceEquals(obj, null))
            {
                obj = new Belsavel.Core.GameContext.GameContextMessage();
                ProtoReader.NoteObject(obj, reader);
                obj.BeforeDeserialization();
            }
            // The post-read hook runs only after the loop has consumed every field. It therefore
            // sees the fully merged state, including values kept from a supplied instance.
            obj.AfterDeserialization();
            return obj;
        }

        /// <summary>
        /// Writes a currency amount group. Each non-null element of currencyAmounts becomes its own
        /// field 1 sub-message, written by the GameCurrencyAmountMessage overload. requireAll
        /// follows as field 2.
        /// </summary>
        private static void Write(Belsavel.Currency.GameCurrencyAmountGroupMessage obj, ProtoWriter writer)
        {
            Type type = obj.GetType();
            if ((type != typeof(Belsavel.Currency.GameCurrencyAmountGroupMessage)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Currency.GameCurrencyAmountGroupMessage), type);
            }
            Belsavel.Currency.GameCurrencyAmountMessage[] __Currencyamounts = obj.currencyAmounts;
            if ((__Currencyamounts != null))
            {
                var TokenIterator = __Currencyamounts;
                for (System.Int32 i = 0; i < TokenIterator.Length; ++i)
                {
                    Belsavel.Currency.GameCurrencyAmountMessage tmp = TokenIterator[i];
                    // Null array entries are skipped silently. Writing then reading {A, null, B}
                    // gives back {A, B}, with indexes shifted.
                    if (tmp == null)
                    {
                        continue;
                    }
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    // StartSubItem and EndSubItem bracket the nested write so the element is
                    // length-prefixed. The token returned here must be the one passed to
                    // EndSubItem.
                    SubItemToken token = ProtoWriter.StartSubItem(tmp, writer);
                    Write(tmp, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            // requireAll is written even when false. Unlike the null-string and zero checks in
            // other writers, field 2 is therefore always present in a group's output.
            bool __Requireall = obj.requireAll;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(__Requireall, writer);
        }

        /// <summary>
        /// Reads a currency amount group. Repeated field 1 elements are collected into a list and
        /// appended to any existing currencyAmounts, and field 2 sets requireAll.
        /// </summary>
        private static Belsavel.Currency.GameCurrencyAmountGroupMessage Read(Belsavel.Currency.GameCurrencyAmountGroupMessage obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                case 1:
                    {
                        if (ReferenceEquals(obj, null))
                        {
                            obj = new Belsavel.Currency.GameCurrencyAmountGroupMessage();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        var __Array1 = obj.currencyAmounts;
                        var __List1 = new System.Collections.Generic.List<Belsavel.Currency.GameCurrencyAmountMessage>();
                        // Element messages cannot be packed, so only the repeated-header form is
                        // handled. Each iteration reads one length-delimited sub-message, and
                        // TryReadFieldHeader continues while the next header is still field 1.
                        int fieldNum = reader.FieldNumber;
                        do
                        {
                            var __Item1 = ProtoReader.StartSubItem(reader);
                            // Passing the default (null) tells the element reader to build a fresh
                            // instance. Each element is therefore a separate object, not a merge
                            // into an existing one.
                            var TokenIterator = Read(default(Belsavel.Currency.GameCurrencyAmountMessage), reader);
                            // EndSubItem checks that the element reader consumed exactly the
                            // sub-item's bytes before moving on to the next header.
                            ProtoReader.EndSubItem(__Item1, reader);
                            __List1.Add(TokenIterator);
                        }
                        while (reader.TryReadFieldHeader(fieldNum));
                        Belsavel.Currency.GameCurrencyAmountMessage[] __Value1;
                        // Elements already in the target come first. An existing two-element array
                        // plus three newly read elements gives a five-element array with the new
                        // ones at indexes 2–4.
                        var __Length1 = __Array1?.Length ?? 0;
                        var __New1 = new Belsavel.Currency.GameCurrencyAmountMessage[__Length1 + __List1.Count];
                        if (__Length1 != 0) { __Array1.CopyTo(__New1, 0); }
                        __List1.CopyTo(__New1, __Length1);
                        __Value1 = __New1;
                        if (__Value1 != null) { obj.currencyAmounts = __Value1; }
                        break;
                    }
                case 2:
                    {
                        if (ReferenceEquals(obj, null))
                        {
                            obj = new Belsavel.Currency.GameCurrencyAmountGroupMessage();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        // Field 2 is read as a varint boolean. When it is absent, requireAll keeps
                        // its prior value, or false on a new instance.
                        var __Const2 = reader.ReadBoolean();
                        obj.requireAll = __Const2;
                        break;
                    }
                default:
                    if (ReferenceEquals(obj, null))
                    {
                        obj = new Belsavel.Currency.GameCurrencyAmountGroupMessage();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.SkipField();
                    break;
                }
            }
            if (ReferenceEquals(obj, null))
            {
                obj = new Belsavel.Currency.GameCurrencyAmountGroupMessage();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }

        /// <summary>
        /// Writes a currency amount: currencyId as field 1 (Int32 varint) and amount as field 2
        /// (Int64 varint). Both are always written, even when zero.
        /// </summary>
        private static void Write(Belsavel.Currency.GameCurrencyAmountMessage obj, ProtoWriter writer)
        {
            Type type = obj.GetType();
            if ((type != typeof(Belsavel.Currency.GameCurrencyAmountMessage)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Currency.GameCurrencyAmountMessage), type);
            }
            int __Currencyid = obj.currencyId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(__Currencyid, writer);
            long __Amount = obj.amount;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt64(__Amount, writer);
        }

        /// <summary>
        /// Reads a currency amount. Field 1 sets currencyId and field 2 sets amount, and unknown
        /// fields are skipped. When called with null by the group reader, the instance is created
        /// here.
        /// </summary>
        private static Belsavel.Currency.GameCurrencyAmountMessage Read(Belsavel.Currency.GameCurrencyAmountMessage obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                case 1:
                    {
                        if (ReferenceEquals(obj, null))
                        {
                            obj = new Belsavel.Currency.GameCurrencyAmountMessage();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        var __Const1 = reader.ReadInt32();
                        obj.currencyId = __Const1;
                        break;
                    }
                case 2:
                    {
                        if (ReferenceEquals(obj, null))
                        {
                            obj = new Belsavel.Currency.GameCurrencyAmountMessage();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        // The amount is read as a 64-bit varint, matching the writer's WriteInt64,
                        // so values beyond the 32-bit range survive a round trip.
                        var __Const2 = reader.ReadInt64();
                        obj.amount = __Const2;
                        break;
                    }
                default:
                    if (ReferenceEquals(obj, null))
                    {
                        obj = new Belsavel.Currency.GameCurrencyAmountMessage();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.SkipField();
                    break;
                }
            }
            if (ReferenceEquals(obj, null))
            {
                obj = new Belsavel.Currency.GameCurrencyAmountMessage();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }

        /// <summary>
        /// Writes an exchange-rate change event. The ChangeEventMessage sub-message goes as field 1
        /// only when non-null, followed by primaryCurrencyCost (field 2, Int64), currencyId (field
        /// 3, Int32) and currencyGained (field 4, Int64). These three are always written, including
        /// zero values.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.GameCurrencyExchangeRateChangeEventMessage obj, ProtoWriter writer)
        {
            Type type = obj.GetType();
            if ((type != typeof(Belsavel.Core.ChangeEvents.GameCurrencyExchangeRateChangeEventMessage)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.GameCurrencyExchangeRateChangeEventMessage), type);
            }
            Belsavel.Core.ChangeEvents.ChangeEventMessage __ChangeEventMessage = obj.ChangeEventMessage;
            if ((__ChangeEventMessage != null))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken Tok;
                // The nested ChangeEventMessage is written by its own Write overload inside this
                // length-prefixed sub-item, and Tok closes it afterwards.
                Tok = ProtoWriter.StartSubItem(__ChangeEventMessage, writer);
                Write(__ChangeEventMessage, writer);
                ProtoWriter.EndSubItem(Tok, writer);
            }
            long __Primarycurrencycost = obj.primaryCurrencyCost;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt64(__Primarycurrencycost, writer);
            int __Currencyid = obj.currencyId;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(__Currencyid, writer);
            long __Currencygained = obj.currencyGained;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt64(__Currencygained, writer);
        }

        /// <summary>
        /// Reads an exchange-rate change event. Scalar fields overwrite their targets, while field
        /// 1 merges into any ChangeEventMessage already on the target.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.GameCurrencyExchangeRateChangeEventMessage Read(Belsavel.Core.ChangeEvents.GameCurrencyExchangeRateChangeEventMessage obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                case 1:
                    {
                        if (ReferenceEquals(obj, null))
                        {
                            obj = new Belsavel.Core.ChangeEvents.GameCurrencyExchangeRateChangeEventMessage();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        // The existing nested message is handed to its Read overload, so fields
                        // already set there survive unless the incoming sub-message overwrites
                        // them.
                        var __Obj3 = obj.ChangeEventMessage;
                        SubItemToken Tok;
                        Tok = ProtoReader.StartSubItem(reader);
                        var TokenIterator = Read(__Obj3, reader);
                        ProtoReader.EndSubItem(Tok, reader);
                        __Obj3 = TokenIterator;
                        // The nested result replaces the property only when non-null. The
                        // reference may differ from __Obj3 when that started out null and the
                        // nested reader created one.
                        if ((__Obj3 != null))
                        {
                            obj.ChangeEventMessage = __Obj3;
                        }

                        break;
                    }
                case 2:
                    {
                        if (ReferenceEquals(obj, null))
                        {
                            obj = new Belsavel.Core.ChangeEvents.GameCurrencyExchangeRateChangeEventMessage();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        var __Const2 = reader.ReadInt64();
                        obj.primaryCurrencyCost = __Const2;
                        break;
                    }
                case 3:
                    {
                        if (ReferenceEquals(obj, null))
                        {
                            obj = new Belsavel.Core.ChangeEvents.GameCurrencyExchangeRateChangeEventMessage();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        var __Const3 = reader.ReadInt32();
                        obj.currencyId = __Const3;
                        break;
                    }
                case 4:
                    {
                        if (ReferenceEquals(obj, null))
                        {
                            obj = new Belsavel.Core.ChangeEvents.GameCurrencyExchangeRateChangeEventMessage();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        // currencyGained is read as a 64-bit varint, in the same width the writer
                        // uses for field 4.
                        var __Const4 = reader.ReadInt64();
                        obj.currencyGained = __Const4;
                        break;
                    }
                default:
                    if (ReferenceEquals(obj, null))
                    {
                        obj = new Belsavel.Core.ChangeEvents.GameCurrencyExchangeRateChangeEventMessage();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.SkipField();
                    break;
                }
            }
            if (ReferenceEquals(obj, null))
            {
                obj = new Belsavel.Core.ChangeEvents.GameCurrencyExchangeRateChangeEventMessage();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }

        /// <summary>
        /// Writes an exchange rate: currencyId (field 1), level (field 2),
        /// favorExchangeRate_deprecated (field 3) as Int32 varints, then favorExchangeRate (field
        /// 4) as an 8-byte double. All four fields are always written.
        /// </summary>
        private static void Write(Belsavel.Currency.GameCurrencyExchangeRateMessage obj, ProtoWriter writer)
        {
            Type type = obj.GetType();
            if ((type != typeof(Belsavel.Currency.GameCurrencyExchangeRateMessage)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Currency.GameCurrencyExchangeRateMessage), type);
            }
            int __Currencyid = obj.currencyId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(__Currencyid, writer);
            int __Level = obj.level;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(__Level, writer);
            int __Favorexchangerate_deprecated = obj.favorExchangeRate_deprecated;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(__Favorexchangerate_deprecated, writer);
            double __Favorexchangerate = obj.favorExchangeRate;
            // Field 4 uses the Fixed64 wire type because a double is written as eight raw bytes
            // rather than a varint. The reader must read it with ReadDouble, as done below.
            ProtoWriter.WriteFieldHeader(4, WireType.Fixed64, writer);
            ProtoWriter.WriteDouble(__Favorexchangerate, writer);
        }

        /// <summary>
        /// Reads an exchange rate. Fields 1–3 are read as Int32 and field 4 as a double, so both
        /// rate fields are filled when present.
        /// </summary>
        private static Belsavel.Currency.GameCurrencyExchangeRateMessage Read(Belsavel.Currency.GameCurrencyExchangeRateMessage obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                case 1:
                    {
                        if (ReferenceEquals(obj, null))
                        {
                            obj = new Belsavel.Currency.GameCurrencyExchangeRateMessage();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        var __Const1 = reader.ReadInt32();
                        obj.currencyId = __Const1;
                        break;
                    }
                case 2:
                    {
                        if (ReferenceEquals(obj, null))
                        {
                            obj = new Belsavel.Currency.GameCurrencyExchangeRateMessage();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        var __Const2 = reader.ReadInt32();
                        obj.level = __Const2;
                        break;
                    }
                case 3:
                    {
                        if (ReferenceEquals(obj, null))
                        {
                            obj = new Belsavel.Currency.GameCurrencyExchangeRateMessage();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        var __Const3 = reader.ReadInt32();
                        obj.favorExchangeRate_deprecated = __Const3;
                        break;
                    }
                case 4:
                    {
                        if (ReferenceEquals(obj, null))
                        {
                            obj = new Belsavel.Currency.GameCurrencyExchangeRateMessage();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        // ReadDouble pairs with the Fixed64 encoding of field 4. The integer field
                        // 3 and this double are stored in separate members.
                        var __Const4 = reader.ReadDouble();
                        obj.favorExchangeRate = __Const4;
                        break;
                    }
                default:
                    if (ReferenceEquals(obj, null))
                    {
                        obj = new Belsavel.Currency.GameCurrencyExchangeRateMessage();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.SkipField();
                    break;
                }
            }
            if (ReferenceEquals(obj, null))
            {
                obj = new Belsavel.Currency.GameCurrencyExchangeRateMessage();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }

        /// <summary>
        /// Writes a currency: currencyId is always written as field 1. The name and displayImage
        /// strings follow as fields 2 and 3, but only when non-null.
        /// </summary>
        private static void Write(Belsavel.Currency.GameCurrencyMessage obj, ProtoWriter writer)
        {
            Type type = obj.GetType();
            if ((type != typeof(Belsavel.Currency.GameCurrencyMessage)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Currency.GameCurrencyMessage), type);
            }
            int __Currencyid = obj.currencyId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(__Currencyid, writer);
            string __Name = obj.name;
            if ((__Name != null))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(__Name, writer);
            }
            string __Displayimage = obj.displayImage;
            if ((__Displayimage != null))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(__Displayimage, writer);
            }
        }

        /// <summary>
        /// Reads a currency. The integer id overwrites currencyId, and the two string fields
        /// replace name or displayImage only when the read value is non-null. Unknown field numbers
        /// are skipped.
        /// </summary>
        private static Belsavel.Currency.GameCurrencyMessage Read(Belsavel.Currency.GameCurrencyMessage obj, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                case 1:
                    {
                        if (ReferenceEquals(obj, null))
                        {
                            obj = new Belsavel.Currency.GameCurrencyMessage();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        var __Const1 = reader.ReadInt32();
                        obj.currencyId = __Const1;
                        break;
                    }
                case 2:
                    {
                        if (ReferenceEquals(obj, null))
                        {
                            obj = new Belsavel.Currency.GameCurrencyMessage();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        string __Const2 = reader.ReadString();
                        if ((__Const2 != null))
                        {
                            obj.name = __Const2;
                        }
                        break;
                    }
                case 3:
                    {
                        if (ReferenceEquals(obj, null))
                        {
                            obj = new Belsavel.Currency.GameCurrencyMessage();
                            ProtoReader.NoteObject(obj, reader);
                        }
                        // Field 3 fills displayImage. As with field 2, the guarded assignment
                        // keeps any existing value unless a non-null string was read.
                        string __Const3 = reader.ReadString();
                        if ((__Const3 != null))
                        {
                            obj.displayImage = __Const3;
                        }
                        break;
                    }
                default:
                    if (ReferenceEquals(obj, null))
                    {
                        obj = new Belsavel.Currency.GameCurrencyMessage();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.SkipField();
                    break;
                }
            }
            // For an empty input this creates the instance, so the method returns a non-null
            // currency whose members keep their construction-time values.
            if (ReferenceEquals(obj, null))
            {
                obj = new Belsavel.Currency.GameCurrencyMessage();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
	}
}
