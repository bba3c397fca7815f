/*
 * Converts several performance-report and tile-placement message classes to and from the protocol
 * buffers wire format using the ProtoBuf library's reader and writer. The Write methods here first
 * reject any object whose runtime type is not exactly the declared class, then emit fields in
 * ascending field-number order. The Read methods loop over field headers until the current message
 * ends, create the target object on first need, dispatch on the field number, skip unknown
 * numbers, and return a new empty object when nothing was read. Nested messages are bracketed by
 * StartSubItem and EndSubItem around a call to the overload for that field's type. Repeated fields
 * collect runs of same-numbered entries and append them to any existing array.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using ProtoBuf;
namespace Belsavel.Core.Protobuf
{
    public sealed partial class GarnoLor : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Fills a PerformanceTestResultsMessage from the reader, merging into the passed instance
        /// when one is given and otherwise building a new one. Field 1 is a string, fields 2 to 6
        /// are nested messages each decoded by the overload for its type, and field 7 is a double.
        /// Fields can arrive in any order, and a repeated number simply overwrites or merges into
        /// the earlier value. The result is never null, because an empty message still yields a
        /// fresh object.
        /// </summary>
        private static global::Belsavel.Test.PerformanceTestResultsMessage Read(global::Belsavel.Test.PerformanceTestResultsMessage instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns 0 once the end of the current message or sub-item is
            // reached, so the loop stops there. Any positive value is the field number of the next
            // entry, and its wire type stays with the reader for the typed read that follows.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // Shared by the string case only; each loop pass assigns it before it is used.
                string str;
                switch (num)
                {
                    case 1:
                        {
                            // The instance is created only once a field actually arrives, so a
                            // caller that passes null gets an object built here. NoteObject
                            // records the new object with the reader so that data referring back
                            // to it during this read can resolve to it. The same guard is repeated
                            // in every case because any field may be the first one seen.
                            if (instance == null)
                            {
                                global::Belsavel.Test.PerformanceTestResultsMessage loc0 = new global::Belsavel.Test.PerformanceTestResultsMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(loc0, source);
                                instance = loc0;
                            }
                            str = source.ReadString();
                            // A null string from the reader leaves any testCaseId already on the
                            // instance untouched rather than clearing it.
                            if (str != null)
                            {
                                instance.testCaseId = str;
                            }
                            continue;
                        }
                    case 2:
                        {
                            if (instance == null)
                            {
                                global::Belsavel.Test.PerformanceTestResultsMessage loc1 = new global::Belsavel.Test.PerformanceTestResultsMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(loc1, source);
                                instance = loc1;
                            }
                            // The current nested value is handed to the child Read so that
                            // incoming fields merge into it. If the instance already holds a
                            // loadTimeMessage, only the fields present in this entry change and
                            // the rest keep their values; if it holds none, the child Read creates
                            // one.
                            global::Belsavel.PerformanceTracking.ChangeEvents.LoadTimeEventMessage loc2 = instance.loadTimeMessage;
                            // StartSubItem reads the length prefix and limits the reader to that
                            // many bytes, which is what makes the child loop see a 0 header at the
                            // right place. EndSubItem must follow the child Read with the same
                            // token to restore the outer limit; skipping it or reordering the two
                            // calls would leave the reader bounded to the nested message.
                            global::ProtoBuf.SubItemToken loc3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            global::Belsavel.PerformanceTracking.ChangeEvents.LoadTimeEventMessage loc4 = GarnoLor.Read(loc2, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(loc3, source);
                            global::Belsavel.PerformanceTracking.ChangeEvents.LoadTimeEventMessage loc5 = loc4;
                            // Only a non-null result replaces the field, so an existing
                            // loadTimeMessage is never cleared by this case.
                            if (loc5 != null)
                            {
                                instance.loadTimeMessage = loc5;
                            }
                            continue;
                        }
                    case 3:
                        {
                            if (instance == null)
                            {
                                global::Belsavel.Test.PerformanceTestResultsMessage loc6 = new global::Belsavel.Test.PerformanceTestResultsMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(loc6, source);
                                instance = loc6;
                            }
                            // Same merge-into-existing pattern as field 2, here for the
                            // object-logger counts decoded by the ObjectLoggerResultsMessage
                            // overload in this file.
                            global::Belsavel.Test.ObjectLoggerResultsMessage loc7 = instance.objectLoggerResultsMessage;
                            global::ProtoBuf.SubItemToken loc8 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            global::Belsavel.Test.ObjectLoggerResultsMessage loc9 = GarnoLor.Read(loc7, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(loc8, source);
                            global::Belsavel.Test.ObjectLoggerResultsMessage loc10 = loc9;
                            if (loc10 != null)
                            {
                                instance.objectLoggerResultsMessage = loc10;
                            }
                            continue;
                        }
                    case 4:
                        {
                            if (instance == null)
                            {
                                global::Belsavel.Test.PerformanceTestResultsMessage loc11 = new global::Belsavel.Test.PerformanceTestResultsMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(loc11, source);
                                instance = loc11;
                            }
                            // Field 4 merges into any existing fpsMessage in the same way, with
                            // the FPSSampleMessage overload doing the inner decoding.
                            global::Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage loc12 = instance.fpsMessage;
                            global::ProtoBuf.SubItemToken loc13 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            global::Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage loc14 = GarnoLor.Read(loc12, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(loc13, source);
                            global::Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage loc15 = loc14;
                            if (loc15 != null)
                            {
                                instance.fpsMessage = loc15;
                            }
                            continue;
                        }
                    case 5:
                        {
                            if (instance == null)
                            {
                                global::Belsavel.Test.PerformanceTestResultsMessage loc16 = new global::Belsavel.Test.PerformanceTestResultsMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(loc16, source);
                                instance = loc16;
                            }
                            // Field 5 holds the stall sample; as with the other nested fields, a
                            // second occurrence in the stream merges into the object produced by
                            // the first.
                            global::Belsavel.PerformanceTracking.ChangeEvents.StallSampleMessage loc17 = instance.stallsMessage;
                            global::ProtoBuf.SubItemToken loc18 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            global::Belsavel.PerformanceTracking.ChangeEvents.StallSampleMessage loc19 = GarnoLor.Read(loc17, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(loc18, source);
                            global::Belsavel.PerformanceTracking.ChangeEvents.StallSampleMessage loc20 = loc19;
                            if (loc20 != null)
                            {
                                instance.stallsMessage = loc20;
                            }
                            continue;
                        }
                    case 6:
                        {
                            if (instance == null)
                            {
                                global::Belsavel.Test.PerformanceTestResultsMessage loc21 = new global::Belsavel.Test.PerformanceTestResultsMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(loc21, source);
                                instance = loc21;
                            }
                            // Field 6 carries the dialog timing message and follows the same
                            // sub-item bracketing; StartSubItem and EndSubItem must stay paired
                            // around the child Read.
                            global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage loc22 = instance.dialogShowTimeMessage;
                            global::ProtoBuf.SubItemToken loc23 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage loc24 = GarnoLor.Read(loc22, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(loc23, source);
                            global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage loc25 = loc24;
                            if (loc25 != null)
                            {
                                instance.dialogShowTimeMessage = loc25;
                            }
                            continue;
                        }
                    case 7:
                        {
                            if (instance == null)
                            {
                                global::Belsavel.Test.PerformanceTestResultsMessage loc26 = new global::Belsavel.Test.PerformanceTestResultsMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(loc26, source);
                                instance = loc26;
                            }
                            // Read as a double and assigned directly, so a later occurrence of
                            // field 7 replaces an earlier one; there is no null check because a
                            // double cannot be null.
                            double loc27 = source.ReadDouble();
                            instance.memoryUseDelta = loc27;
                            continue;
                        }
                    default:
                        {
                            // Unknown field numbers are skipped rather than rejected, so data
                            // carrying extra fields still loads. The instance is still created
                            // here, meaning a message made only of unknown fields returns a new
                            // object with default values.
                            if (instance == null)
                            {
                                global::Belsavel.Test.PerformanceTestResultsMessage loc28 = new global::Belsavel.Test.PerformanceTestResultsMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(loc28, source);
                                instance = loc28;
                            }
                            source.SkipField();
                            continue;
                        }
                }
            }
            // Reached when the loop saw no fields at all and no instance was passed in, as with a
            // zero-length nested message; returning a new object keeps the caller from ever
            // receiving null.
            if (instance == null)
            {
                global::Belsavel.Test.PerformanceTestResultsMessage loc29 = new global::Belsavel.Test.PerformanceTestResultsMessage();
                global::ProtoBuf.ProtoReader.NoteObject(loc29, source);
                instance = loc29;
            }
            return instance;
        }

        /// <summary>
        /// Writes all six counters of an ObjectLoggerResultsMessage as varint fields 1 to 6. The
        /// instance must be non-null, since GetType is called on it first.
        /// </summary>
        private static void Write(global::Belsavel.Test.ObjectLoggerResultsMessage instance, global::ProtoBuf.ProtoWriter dest)
        {
            // Only the exact class is accepted; an instance of a derived class reaches
            // ThrowUnexpectedSubtype, which throws, because these field layouts describe only the
            // declared type.
            if (instance.GetType() != typeof(global::Belsavel.Test.ObjectLoggerResultsMessage))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Test.ObjectLoggerResultsMessage), instance.GetType());
            }
            // Each counter is written unconditionally, zeros included, so every output of this
            // method carries all six fields. Under standard varint encoding a value like 300 takes
            // two bytes, while a negative int32 is sign-extended and takes ten.
            int num = instance.numGameObjects;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            int num0 = instance.numRunningAnimations;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num0, dest);
            int num1 = instance.numMeshRenderers;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
            int num2 = instance.numSpriteRenderers;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
            int num3 = instance.numUpdates;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
            int num4 = instance.numFixedUpdates;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
        }

        /// <summary>
        /// Fills an ObjectLoggerResultsMessage from six int32 fields, merging into the given
        /// instance or building a new one. Fields not present in the stream keep whatever value the
        /// instance already had, or the default for a newly created object.
        /// </summary>
        private static global::Belsavel.Test.ObjectLoggerResultsMessage Read(global::Belsavel.Test.ObjectLoggerResultsMessage instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // Holds each decoded int32 before it is stored; every case assigns it first.
                int num0;
                switch (num)
                {
                    case 1:
                        {
                            if (instance == null)
                            {
                                global::Belsavel.Test.ObjectLoggerResultsMessage loc0 = new global::Belsavel.Test.ObjectLoggerResultsMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(loc0, source);
                                instance = loc0;
                            }
                            // Assigned directly, so if field 1 appears twice with 3 and then 7,
                            // numGameObjects ends as 7.
                            num0 = source.ReadInt32();
                            instance.numGameObjects = num0;
                            continue;
                        }
                    case 2:
                        {
                            if (instance == null)
                            {
                                global::Belsavel.Test.ObjectLoggerResultsMessage loc1 = new global::Belsavel.Test.ObjectLoggerResultsMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(loc1, source);
                                instance = loc1;
                            }
                            // numRunningAnimations follows the same last-value-wins rule as the
                            // other counters.
                            num0 = source.ReadInt32();
                            instance.numRunningAnimations = num0;
                            continue;
                        }
                    case 3:
                        {
                            if (instance == null)
                            {
                                global::Belsavel.Test.ObjectLoggerResultsMessage loc2 = new global::Belsavel.Test.ObjectLoggerResultsMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(loc2, source);
                                instance = loc2;
                            }
                            // numMeshRenderers is read as a plain int32 from field 3.
                            num0 = source.ReadInt32();
                            instance.numMeshRenderers = num0;
                            continue;
                        }
                    case 4:
                        {
                            if (instance == null)
                            {
                                global::Belsavel.Test.ObjectLoggerResultsMessage loc3 = new global::Belsavel.Test.ObjectLoggerResultsMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(loc3, source);
                                instance = loc3;
                            }
                            // numSpriteRenderers comes from field 4 and overwrites any value
                            // already on the instance.
                            num0 = source.ReadInt32();
                            instance.numSpriteRenderers = num0;
                            continue;
                        }
                    case 5:
                        {
                            if (instance == null)
                            {
                                global::Belsavel.Test.ObjectLoggerResultsMessage loc4 = new global::Belsavel.Test.ObjectLoggerResultsMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(loc4, source);
                                instance = loc4;
                            }
                            // numUpdates comes from field 5, read the same way.
                            num0 = source.ReadInt32();
                            instance.numUpdates = num0;
                            continue;
                        }
                    case 6:
                        {
                            if (instance == null)
                            {
                                global::Belsavel.Test.ObjectLoggerResultsMessage loc5 = new global::Belsavel.Test.ObjectLoggerResultsMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(loc5, source);
                                instance = loc5;
                            }
                            // numFixedUpdates, field 6, is the last known number; anything higher
                            // falls to the default case.
                            num0 = source.ReadInt32();
                            instance.numFixedUpdates = num0;
                            continue;
                        }
                    // Unknown fields are skipped while still ensuring an instance exists.
                    default:
                        {
                            if (instance == null)
                            {
                                global::Belsavel.Test.ObjectLoggerResultsMessage loc6 = new global::Belsavel.Test.ObjectLoggerResultsMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(loc6, source);
                                instance = loc6;
                            }
                            source.SkipField();
                            continue;
                        }
                }
            }
            // Covers an empty message with no instance passed in, so the result is never null.
            if (instance == null)
            {
                global::Belsavel.Test.ObjectLoggerResultsMessage loc7 = new global::Belsavel.Test.ObjectLoggerResultsMessage();
                global::ProtoBuf.ProtoReader.NoteObject(loc7, source);
                instance = loc7;
            }
            return instance;
        }

        /// <summary>
        /// Writes a PerformanceTrackingChangeEventMessage: two optional nested messages in fields 1
        /// and 2, then two repeated nested-message fields 3 and 4. The instance must be non-null
        /// and of exactly this class.
        /// </summary>
        private static void Write(global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceTrackingChangeEventMessage instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceTrackingChangeEventMessage))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceTrackingChangeEventMessage), instance.GetType());
            }
            // The base change-event data goes out as length-delimited field 1 only when present,
            // so a null ChangeEventMessage produces no bytes for that field. StartSubItem opens
            // the nested block before the child Write and EndSubItem closes it after, recording
            // the nested length; the three calls must stay in this order.
            global::Belsavel.Core.ChangeEvents.ChangeEventMessage loc0 = instance.ChangeEventMessage;
            if (loc0 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken loc1 = global::ProtoBuf.ProtoWriter.StartSubItem(loc0, dest);
                GarnoLor.Write(loc0, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(loc1, dest);
            }
            // The FPS sample is optional in the same way and becomes field 2 when set.
            global::Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage loc2 = instance.fpsSample;
            if (loc2 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken loc3 = global::ProtoBuf.ProtoWriter.StartSubItem(loc2, dest);
                GarnoLor.Write(loc2, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(loc3, dest);
            }
            // Each array element is written as its own field 3 entry, not as one packed block.
            // Null elements are skipped, so an array holding a, null and b produces two entries
            // and reads back as a two-element array. A null array writes nothing.
            global::Belsavel.PerformanceTracking.ChangeEvents.LoadTimeEventMessage[] loc4 = instance.loadTimes;
            if (loc4 != null)
            {
                global::Belsavel.PerformanceTracking.ChangeEvents.LoadTimeEventMessage[] loc5 = loc4;
                // Indexes over the local copy of the array reference, so reassigning
                // instance.loadTimes during the loop would not change which elements are written.
                for (int loc6 = 0; loc6 < loc5.Length; ++loc6)
                {
                    global::Belsavel.PerformanceTracking.ChangeEvents.LoadTimeEventMessage loc7 = loc5[loc6];
                    if (loc7 == null)
                    {
                        continue;
                    }
                    // The header is written only after the null check, so skipped elements leave
                    // no trace in the output.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken loc8 = global::ProtoBuf.ProtoWriter.StartSubItem(loc7, dest);
                    GarnoLor.Write(loc7, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(loc8, dest);
                }
            }
            // Dialog show times follow the same per-element rule as field 3, using field 4 and
            // skipping null entries.
            global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage[] loc9 = instance.dialogTimes;
            if (loc9 != null)
            {
                global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage[] loc10 = loc9;
                for (int loc11 = 0; loc11 < loc10.Length; ++loc11)
                {
                    global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage loc12 = loc10[loc11];
                    if (loc12 == null)
                    {
                        continue;
                    }
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken loc13 = global::ProtoBuf.ProtoWriter.StartSubItem(loc12, dest);
                    GarnoLor.Write(loc12, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(loc13, dest);
                }
            }
        }

        /// <summary>
        /// Fills a PerformanceTrackingChangeEventMessage, merging the nested fields 1 and 2 into
        /// existing values and appending the repeated fields 3 and 4 to any arrays already on the
        /// instance. Returns a new object when the stream is empty and none was passed in.
        /// </summary>
        private static global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceTrackingChangeEventMessage Read(global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceTrackingChangeEventMessage instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (instance == null)
                            {
                                global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceTrackingChangeEventMessage loc0 = new global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceTrackingChangeEventMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(loc0, source);
                                instance = loc0;
                            }
                            // Merges into any existing ChangeEventMessage; a null result from the
                            // child Read would leave the field as it was.
                            global::Belsavel.Core.ChangeEvents.ChangeEventMessage loc1 = instance.ChangeEventMessage;
                            global::ProtoBuf.SubItemToken loc2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            global::Belsavel.Core.ChangeEvents.ChangeEventMessage loc3 = GarnoLor.Read(loc1, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(loc2, source);
                            global::Belsavel.Core.ChangeEvents.ChangeEventMessage loc4 = loc3;
                            if (loc4 != null)
                            {
                                instance.ChangeEventMessage = loc4;
                            }
                            continue;
                        }
                    case 2:
                        {
                            if (instance == null)
                            {
                                global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceTrackingChangeEventMessage loc5 = new global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceTrackingChangeEventMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(loc5, source);
                                instance = loc5;
                            }
                            // The FPS sample merges the same way, through the FPSSampleMessage
                            // overload.
                            global::Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage loc6 = instance.fpsSample;
                            global::ProtoBuf.SubItemToken loc7 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            global::Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage loc8 = GarnoLor.Read(loc6, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(loc7, source);
                            global::Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage loc9 = loc8;
                            if (loc9 != null)
                            {
                                instance.fpsSample = loc9;
                            }
                            continue;
                        }
                    case 3:
                        {
                            if (instance == null)
                            {
                                global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceTrackingChangeEventMessage loc10 = new global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceTrackingChangeEventMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(loc10, source);
                                instance = loc10;
                            }
                            // The existing array is captured before decoding so the new elements
                            // can be appended to it rather than replacing it.
                            global::Belsavel.PerformanceTracking.ChangeEvents.LoadTimeEventMessage[] loc11 = instance.loadTimes;
                            // Collects this run of field-3 entries before a single new array is
                            // built.
                            List<global::Belsavel.PerformanceTracking.ChangeEvents.LoadTimeEventMessage> loc12 = new List<global::Belsavel.PerformanceTracking.ChangeEvents.LoadTimeEventMessage>();
                            // The current field number is saved so TryReadFieldHeader consumes the
                            // next header only when it repeats this same number; any other header
                            // is left for the outer loop.
                            int loc13 = source.FieldNumber;
                            // A do-while is used because the header for the first element has
                            // already been consumed by the outer loop, so at least one element
                            // must be read here.
                            do
                            {
                                List<global::Belsavel.PerformanceTracking.ChangeEvents.LoadTimeEventMessage> loc14 = loc12;
                                global::ProtoBuf.SubItemToken loc15 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                // Each element is decoded into a fresh object by passing null, so
                                // entries never merge into each other. Every element gets its own
                                // StartSubItem and EndSubItem pair because each is separately
                                // length-prefixed.
                                global::Belsavel.PerformanceTracking.ChangeEvents.LoadTimeEventMessage loc16 = GarnoLor.Read(default(global::Belsavel.PerformanceTracking.ChangeEvents.LoadTimeEventMessage), source);
                                global::ProtoBuf.ProtoReader.EndSubItem(loc15, source);
                                loc14.Add(loc16);
                            }
                            while (source.TryReadFieldHeader(loc13));
                            // A null existing array counts as length 0, so the first run of field
                            // 3 builds an array of just the new items.
                            global::Belsavel.PerformanceTracking.ChangeEvents.LoadTimeEventMessage[] loc17 = loc11;
                            int loc18;
                            if (loc11 == null)
                            {
                                loc18 = 0;
                            }
                            else
                            {
                                loc18 = loc17.Length;
                            }
                            int loc19 = loc18;
                            // The result is sized to hold the old and new elements; with 2
                            // existing load times and 3 new entries it has length 5.
                            global::Belsavel.PerformanceTracking.ChangeEvents.LoadTimeEventMessage[] loc20 = new global::Belsavel.PerformanceTracking.ChangeEvents.LoadTimeEventMessage[loc19 + loc12.Count];
                            if (loc19 != 0)
                            {
                                // Old elements keep their positions at the front; the copy is
                                // skipped when there are none.
                                loc11.CopyTo(loc20, 0);
                            }
                            // New elements start right after the old ones, so in the 2 + 3 example
                            // they land at indexes 2 to 4. If field 3 entries are split by other
                            // fields, each run appends again, keeping stream order.
                            loc12.CopyTo(loc20, loc19);
                            global::Belsavel.PerformanceTracking.ChangeEvents.LoadTimeEventMessage[] loc21 = loc20;
                            if (loc21 != null)
                            {
                                // The instance then holds a new array rather than the one it had
                                // before this run.
                                instance.loadTimes = loc21;
                            }
                            continue;
                        }
                    case 4:
                        {
                            if (instance == null)
                            {
                                global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceTrackingChangeEventMessage loc22 = new global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceTrackingChangeEventMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(loc22, source);
                                instance = loc22;
                            }
                            // The same append logic as field 3, applied to the dialog show times
                            // in field 4.
                            global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage[] loc23 = instance.dialogTimes;
                            List<global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage> loc24 = new List<global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage>();
                            // Saved so only immediately following field-4 headers extend this run.
                            int loc25 = source.FieldNumber;
                            do
                            {
                                List<global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage> loc26 = loc24;
                                global::ProtoBuf.SubItemToken loc27 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                // Each dialog entry is decoded into a new object, one sub-item at
                                // a time.
                                global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage loc28 = GarnoLor.Read(default(global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage), source);
                                global::ProtoBuf.ProtoReader.EndSubItem(loc27, source);
                                loc26.Add(loc28);
                            }
                            while (source.TryReadFieldHeader(loc25));
                            global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage[] loc29 = loc23;
                            int loc30;
                            // A null dialogTimes array contributes no elements to the combined
                            // result.
                            if (loc23 == null)
                            {
                                loc30 = 0;
                            }
                            else
                            {
                                loc30 = loc29.Length;
                            }
                            int loc31 = loc30;
                            // Sized as existing length plus the count collected in this run.
                            global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage[] loc32 = new global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage[loc31 + loc24.Count];
                            if (loc31 != 0)
                            {
                                loc23.CopyTo(loc32, 0);
                            }
                            // New dialog entries go after the existing ones, preserving their
                            // order in the stream.
                            loc24.CopyTo(loc32, loc31);
                            global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage[] loc33 = loc32;
                            if (loc33 != null)
                            {
                                instance.dialogTimes = loc33;
                            }
                            continue;
                        }
                    // Unknown fields are skipped while still ensuring an instance exists.
                    default:
                        {
                            if (instance == null)
                            {
                                global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceTrackingChangeEventMessage loc34 = new global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceTrackingChangeEventMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(loc34, source);
                                instance = loc34;
                            }
                            source.SkipField();
                            continue;
                        }
                }
            }
            // Covers an empty message with no instance supplied.
            if (instance == null)
            {
                global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceTrackingChangeEventMessage loc35 = new global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceTrackingChangeEventMessage();
                global::ProtoBuf.ProtoReader.NoteObject(loc35, source);
                instance = loc35;
            }
            return instance;
        }

        /// <summary>
        /// Writes a PlaceGroundTileChangeEventMessage as an optional nested base event in field 1
        /// followed by three int32 varints. The instance must be non-null and of exactly this
        /// class.
        /// </summary>
        private static void Write(global::Belsavel.Core.ChangeEvents.PlaceGroundTileChangeEventMessage instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::Belsavel.Core.ChangeEvents.PlaceGroundTileChangeEventMessage))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.ChangeEvents.PlaceGroundTileChangeEventMessage), instance.GetType());
            }
            // The base change-event data is written as field 1 only when set, bracketed by the
            // usual StartSubItem and EndSubItem pair.
            global::Belsavel.Core.ChangeEvents.ChangeEventMessage loc0 = instance.ChangeEventMessage;
            if (loc0 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken loc1 = global::ProtoBuf.ProtoWriter.StartSubItem(loc0, dest);
                GarnoLor.Write(loc0, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(loc1, dest);
            }
            // tileId, x and z are always written as fields 2, 3 and 4, even when they are zero, so
            // a reader always receives all three.
            int num = instance.tileId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            int num0 = instance.x;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num0, dest);
            int num1 = instance.z;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
        }

        /// <summary>
        /// Fills a PlaceGroundTileChangeEventMessage, merging the nested base event and overwriting
        /// the three integer fields as they arrive. Integers not present keep their prior values.
        /// </summary>
        private static global::Belsavel.Core.ChangeEvents.PlaceGroundTileChangeEventMessage Read(global::Belsavel.Core.ChangeEvents.PlaceGroundTileChangeEventMessage instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                int num0;
                switch (num)
                {
                    case 1:
                        {
                            if (instance == null)
                            {
                                global::Belsavel.Core.ChangeEvents.PlaceGroundTileChangeEventMessage loc0 = new global::Belsavel.Core.ChangeEvents.PlaceGroundTileChangeEventMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(loc0, source);
                                instance = loc0;
                            }
                            // The existing base event is passed in so new data merges into it
                            // instead of discarding it.
                            global::Belsavel.Core.ChangeEvents.ChangeEventMessage loc1 = instance.ChangeEventMessage;
                            global::ProtoBuf.SubItemToken loc2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            global::Belsavel.Core.ChangeEvents.ChangeEventMessage loc3 = GarnoLor.Read(loc1, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(loc2, source);
                            global::Belsavel.Core.ChangeEvents.ChangeEventMessage loc4 = loc3;
                            if (loc4 != null)
                            {
                                instance.ChangeEventMessage = loc4;
                            }
                            continue;
                        }
                    case 2:
                        {
                            if (instance == null)
                            {
                                global::Belsavel.Core.ChangeEvents.PlaceGroundTileChangeEventMessage loc5 = new global::Belsavel.Core.ChangeEvents.PlaceGroundTileChangeEventMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(loc5, source);
                                instance = loc5;
                            }
                            // tileId is taken from field 2; a repeated field 2 keeps the last
                            // value.
                            num0 = source.ReadInt32();
                            instance.tileId = num0;
                            continue;
                        }
                    case 3:
                        {
                            if (instance == null)
                            {
                                global::Belsavel.Core.ChangeEvents.PlaceGroundTileChangeEventMessage loc6 = new global::Belsavel.Core.ChangeEvents.PlaceGroundTileChangeEventMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(loc6, source);
                                instance = loc6;
                            }
                            // x comes from field 3 as a signed int32.
                            num0 = source.ReadInt32();
                            instance.x = num0;
                            continue;
                        }
                    case 4:
                        {
                            if (instance == null)
                            {
                                global::Belsavel.Core.ChangeEvents.PlaceGroundTileChangeEventMessage loc7 = new global::Belsavel.Core.ChangeEvents.PlaceGroundTileChangeEventMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(loc7, source);
                                instance = loc7;
                            }
                            // z comes from field 4; there is no range check, so any int32 is
                            // accepted.
                            num0 = source.ReadInt32();
                            instance.z = num0;
                            continue;
                        }
                    // Unknown field numbers are skipped.
                    default:
                        {
                            if (instance == null)
                            {
                                global::Belsavel.Core.ChangeEvents.PlaceGroundTileChangeEventMessage loc8 = new global::Belsavel.Core.ChangeEvents.PlaceGroundTileChangeEventMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(loc8, source);
                                instance = loc8;
                            }
                            source.SkipField();
                            continue;
                        }
                }
            }
            // Covers an empty message with no instance supplied, so the caller always gets an
            // object.
            if (instance == null)
            {
                global::Belsavel.Core.ChangeEvents.PlaceGroundTileChangeEventMessage loc9 = new global::Belsavel.Core.ChangeEvents.PlaceGroundTileChangeEventMessage();
                global::ProtoBuf.ProtoReader.NoteObject(loc9, source);
                instance = loc9;
            }
            return instance;
        }

        /// <summary>
        /// Writes a PlaceWallTileChangeEventMessage with the same first four fields as the
        /// ground-tile message plus a wall orientation in field 5. The instance must be non-null
        /// and of exactly this class.
        /// </summary>
        private static void Write(global::Belsavel.Game.ChangeEvents.PlaceWallTileChangeEventMessage instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::Belsavel.Game.ChangeEvents.PlaceWallTileChangeEventMessage))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.ChangeEvents.PlaceWallTileChangeEventMessage), instance.GetType());
            }
            // Field 1 is written only when the base event is present.
            global::Belsavel.Core.ChangeEvents.ChangeEventMessage loc0 = instance.ChangeEventMessage;
            if (loc0 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken loc1 = global::ProtoBuf.ProtoWriter.StartSubItem(loc0, dest);
                GarnoLor.Write(loc0, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(loc1, dest);
            }
            // tileId, x and z go out unconditionally as fields 2 to 4.
            int num = instance.tileId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            int num0 = instance.x;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num0, dest);
            int num1 = instance.z;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
            // The field-5 header is written before the value is checked, so when an orientation is
            // rejected the header has already been sent when the exception is raised.
            global::Belsavel.CellBoard.WallOrientation loc2 = instance.orientation;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            // Only the three orientation values numbered 0, 1 and 2 are accepted, and each is
            // written as that same number. Any other value, such as an orientation cast from 3,
            // goes to ThrowEnumException and the write fails.
            switch (loc2)
            {
                case ((global::Belsavel.CellBoard.WallOrientation)(0)):
                    {
                        global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                        break;
                    }
                case ((global::Belsavel.CellBoard.WallOrientation)(1)):
                    {
                        global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                        break;
                    }
                case ((global::Belsavel.CellBoard.WallOrientation)(2)):
                    {
                        global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                        break;
                    }
                default:
                    {
                        global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, loc2);
                        break;
                    }
            }
        }

        /// <summary>
        /// Fills a PlaceWallTileChangeEventMessage, merging the nested base event and overwriting
        /// tileId, x, z and orientation as their fields arrive. An orientation number outside 0 to
        /// 2 causes an exception instead of being stored.
        /// </summary>
        private static global::Belsavel.Game.ChangeEvents.PlaceWallTileChangeEventMessage Read(global::Belsavel.Game.ChangeEvents.PlaceWallTileChangeEventMessage instance, global::ProtoBuf.ProtoReader source)
        {
            // Holds the decoded orientation between the mapping switch and the assignment; it is
            // declared once, outside the loop.
            global::Belsavel.CellBoard.WallOrientation loc12 = default(global::Belsavel.CellBoard.WallOrientation);
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                int num0;
                switch (num)
                {
                    case 1:
                        {
                            if (instance == null)
                            {
                                global::Belsavel.Game.ChangeEvents.PlaceWallTileChangeEventMessage loc0 = new global::Belsavel.Game.ChangeEvents.PlaceWallTileChangeEventMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(loc0, source);
                                instance = loc0;
                            }
                            // The existing base event is merged into by the child Read and
                            // replaced only when that call returns a non-null object.
                            global::Belsavel.Core.ChangeEvents.ChangeEventMessage loc1 = instance.ChangeEventMessage;
                            global::ProtoBuf.SubItemToken loc2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            global::Belsavel.Core.ChangeEvents.ChangeEventMessage loc3 = GarnoLor.Read(loc1, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(loc2, source);
                            global::Belsavel.Core.ChangeEvents.ChangeEventMessage loc4 = loc3;
                            if (loc4 != null)
                            {
                                instance.ChangeEventMessage = loc4;
                            }
                            continue;
                        }
                    case 2:
                        {
                            if (instance == null)
                            {
                                global::Belsavel.Game.ChangeEvents.PlaceWallTileChangeEventMessage loc5 = new global::Belsavel.Game.ChangeEvents.PlaceWallTileChangeEventMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(loc5, source);
                                instance = loc5;
                            }
                            // tileId is taken from field 2, last value wins.
                            num0 = source.ReadInt32();
                            instance.tileId = num0;
                            continue;
                        }
                    case 3:
                        {
                            if (instance == null)
                            {
                                global::Belsavel.Game.ChangeEvents.PlaceWallTileChangeEventMessage loc6 = new global::Belsavel.Game.ChangeEvents.PlaceWallTileChangeEventMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(loc6, source);
                                instance = loc6;
                            }
                            // x comes from field 3 with no range check.
                            num0 = source.ReadInt32();
                            instance.x = num0;
                            continue;
                        }
                    case 4:
                        {
                            if (instance == null)
                            {
                                global::Belsavel.Game.ChangeEvents.PlaceWallTileChangeEventMessage loc7 = new global::Belsavel.Game.ChangeEvents.PlaceWallTileChangeEventMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(loc7, source);
                                instance = loc7;
                            }
                            // z comes from field 4, also unchecked.
                            num0 = source.ReadInt32();
                            instance.z = num0;
                            continue;
                        }
                    case 5:
                        {
                            if (instance == null)
                            {
                                global::Belsavel.Game.ChangeEvents.PlaceWallTileChangeEventMessage loc8 = new global::Belsavel.Game.ChangeEvents.PlaceWallTileChangeEventMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(loc8, source);
                                instance = loc8;
                            }
                            // The raw number is mapped back to an orientation before it reaches
                            // the instance; a stream value of 2 becomes orientation 2.
                            num0 = source.ReadInt32();
                            switch (num0)
                            {
                                case 0:
                                    {
                                        loc12 = ((global::Belsavel.CellBoard.WallOrientation)(0));
                                        break;
                                    }
                                case 1:
                                    {
                                        loc12 = ((global::Belsavel.CellBoard.WallOrientation)(1));
                                        break;
                                    }
                                case 2:
                                    {
                                        loc12 = ((global::Belsavel.CellBoard.WallOrientation)(2));
                                        break;
                                    }
                                default:
                                    {
                                        // Any other number, for example 5, is reported through
                                        // ThrowEnumException, which throws, so the assignment
                                        // below is not reached for that entry.
                                        source.ThrowEnumException(typeof(global::Belsavel.CellBoard.WallOrientation), num0);
                                        break;
                                    }
                            }
                            // Only a validated orientation reaches the instance, and a later field
                            // 5 replaces an earlier one.
                            global::Belsavel.CellBoard.WallOrientation loc13 = loc12;
                            instance.orientation = loc13;
                            continue;
                        }
                    default:
                        {
                            // Unknown field numbers are skipped while still ensuring an instance
                            // exists.
                            if (instance == null)
                            {
                                global::Belsavel.Game.ChangeEvents.PlaceWallTileChangeEventMessage loc14 = new global::Belsavel.Game.ChangeEvents.PlaceWallTileChangeEventMessage();
                                global::ProtoBuf.ProtoReader.NoteObject(loc14, source);
                                instance = loc14;
                            }
                            source.SkipField();
                            continue;
                        }
                }
            }
            // Covers an empty message with no instance supplied, returning a new object whose
            // orientation is the enum default.
            if (instance == null)
            {
                global::Belsavel.Game.ChangeEvents.PlaceWallTileChangeEventMessage loc15 = new global::Belsavel.Game.ChangeEvents.PlaceWallTileChangeEventMessage();
                global::ProtoBuf.ProtoReader.NoteObject(loc15, source);
                instance = loc15;
            }
            return instance;
        }
    }
}
