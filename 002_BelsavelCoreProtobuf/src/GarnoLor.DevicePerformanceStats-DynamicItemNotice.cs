/*
 * Converts a set of message types to and from the protobuf wire format by hand, as static Write
 * and Read pairs on a TypeModel subclass that call protobuf-net's ProtoWriter and ProtoReader
 * directly. Each Write emits its fields in ascending field-number order and writes a nested
 * message as a length-prefixed sub-item by calling the Write overload for that nested type. Each
 * Read loops over field headers, dispatches on the field number and creates its target lazily.
 * Overloads are picked by static type, so a nested type chains into its own pair:
 * DevicePerformanceStats and DiscardStoredItem nest a ChangeEventMessage, and DynamicItemNotice
 * nests a DisplayNoticeMessage.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Belsavel.Core.Protobuf
{
    public sealed partial class GarnoLor : TypeModel {
        /// <summary>
        /// Writes an optional nested change event as field 1, then four Int32 values as varint
        /// fields 2 to 5. The same ProtoWriter carries the sub-item state across the nested call,
        /// so all output lands in one stream.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.DevicePerformanceStatsChangeEventMessage obj, ProtoWriter writer) {
            // Only the exact type is accepted and a derived instance is handed to
            // ThrowUnexpectedSubtype, because this fixed layout writes only these members and a
            // subclass's extra data would be lost.
            if (obj.GetType() != typeof(global::Belsavel.Core.ChangeEvents.DevicePerformanceStatsChangeEventMessage)) ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.ChangeEvents.DevicePerformanceStatsChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage changeEvent = obj.ChangeEventMessage;
            // A null nested message is left out entirely rather than written as an empty sub-item,
            // so a reader keeps whatever ChangeEventMessage its target already holds.
            if ((object)(changeEvent) != null) {
                
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // WireType.String marks a length-delimited payload, with header byte (1 << 3) | 2 =
            // 0x0A. StartSubItem opens a length prefix that EndSubItem settles once the nested
            // Write returns, so each token must be ended on the same writer in nesting order.
            SubItemToken token = ProtoWriter.StartSubItem(((object)changeEvent), writer);
            Write(changeEvent, writer);
            ProtoWriter.EndSubItem(token, writer);
            }
            int averageFrameRate = obj.averageFrameRate;
                
            // Int32 fields are written even when zero, so field 2 always costs at least two bytes:
            // header (2 << 3) | 0 = 0x10, then the varint, for example 0x00 for 0 or 0x3C for 60.
            // A negative Int32 in a plain varint is sign-extended to 64 bits and takes ten bytes.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(averageFrameRate, writer);
            int frameRateDeviation = obj.frameRateDeviation;
                
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(frameRateDeviation, writer);
            int zoomLevel = obj.zoomLevel;
                
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(zoomLevel, writer);
            int numberOfSamples = obj.numberOfSamples;
                
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(numberOfSamples, writer);
        }
        /// <summary>
        /// Fills obj if one is passed in, otherwise creates one. A second run over the same object
        /// therefore merges, with later scalar values replacing earlier ones. The method never
        /// returns null.
        /// </summary>
        private static global::Belsavel.Core.ChangeEvents.DevicePerformanceStatsChangeEventMessage Read(global::Belsavel.Core.ChangeEvents.DevicePerformanceStatsChangeEventMessage obj, ProtoReader reader) {
            int fieldHeader;
            // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
            // the loop. The value switched on is the field number, and the wire type is kept
            // inside the reader for the read and skip calls that follow.
            while ((fieldHeader = reader.ReadFieldHeader()) > 0) switch (fieldHeader) {
                // Unknown field numbers are skipped using the wire type just read, so input with
                // extra fields still parses. The object is still created here, so a message made
                // only of unknown fields yields an instance.
                default: 
                if (obj == null) {
                    // NoteObject registers the new instance with the reader right after creation,
                    // before any member is set. Each branch repeats this lazy creation so that obj
                    // exists before it is assigned to.
                    ProtoReader.NoteObject((object)((global::Belsavel.Core.ChangeEvents.DevicePerformanceStatsChangeEventMessage)(obj = new global::Belsavel.Core.ChangeEvents.DevicePerformanceStatsChangeEventMessage())), reader);
                }
                reader.SkipField();
                break;
                case 1: 
                {
                if (obj == null) {
                    ProtoReader.NoteObject((object)((global::Belsavel.Core.ChangeEvents.DevicePerformanceStatsChangeEventMessage)(obj = new global::Belsavel.Core.ChangeEvents.DevicePerformanceStatsChangeEventMessage())), reader);
                }
                // The current nested message is passed into Read, so a repeated field 1 merges
                // into the existing ChangeEventMessage instead of replacing it. When it is null,
                // the nested Read creates a new one.
                Belsavel.Core.ChangeEvents.ChangeEventMessage subitem = obj.ChangeEventMessage;
                // StartSubItem reads the length prefix and limits the reader to it, so the nested
                // Read's loop stops at the sub-item's end. EndSubItem must follow to restore the
                // outer limit.
                SubItemToken subtoken = ProtoReader.StartSubItem(reader);
                if (((object)(subitem = Read(subitem, reader))) != null) {
                obj.ChangeEventMessage = subitem;
                }
                ProtoReader.EndSubItem(subtoken, reader);
                }
                break;
                case 2: 
                {
                if (obj == null) {
                    ProtoReader.NoteObject((object)((global::Belsavel.Core.ChangeEvents.DevicePerformanceStatsChangeEventMessage)(obj = new global::Belsavel.Core.ChangeEvents.DevicePerformanceStatsChangeEventMessage())), reader);
                }
                // ReadInt32 decodes the varint, so 0x10 0x3C sets averageFrameRate to 60. If field
                // 2 appears twice, the last value wins.
                obj.averageFrameRate = reader.ReadInt32();
                }
                break;
                case 3: 
                {
                if (obj == null) {
                    ProtoReader.NoteObject((object)((global::Belsavel.Core.ChangeEvents.DevicePerformanceStatsChangeEventMessage)(obj = new global::Belsavel.Core.ChangeEvents.DevicePerformanceStatsChangeEventMessage())), reader);
                }
                obj.frameRateDeviation = reader.ReadInt32();
                }
                break;
                case 4: 
                {
                if (obj == null) {
                    ProtoReader.NoteObject((object)((global::Belsavel.Core.ChangeEvents.DevicePerformanceStatsChangeEventMessage)(obj = new global::Belsavel.Core.ChangeEvents.DevicePerformanceStatsChangeEventMessage())), reader);
                }
                obj.zoomLevel = reader.ReadInt32();
                }
                break;
                case 5: 
                {
                if (obj == null) {
                    ProtoReader.NoteObject((object)((global::Belsavel.Core.ChangeEvents.DevicePerformanceStatsChangeEventMessage)(obj = new global::Belsavel.Core.ChangeEvents.DevicePerformanceStatsChangeEventMessage())), reader);
                }
                obj.numberOfSamples = reader.ReadInt32();
                }
                break;
            }
            
            // obj is still null here only when the input held no field headers at all, for example
            // a zero-length sub-item. An instance with default values is then created, so callers
            // always get an object back.
            if (obj == null) {
                ProtoReader.NoteObject((object)((global::Belsavel.Core.ChangeEvents.DevicePerformanceStatsChangeEventMessage)(obj = new global::Belsavel.Core.ChangeEvents.DevicePerformanceStatsChangeEventMessage())), reader);
            }
            
            return obj;
        }
        /// <summary>
        /// Writes name as field 1 when it is not null, shownCount as an Int32 varint in field 2,
        /// and avgTime and maxTime as Int64 varints in fields 3 and 4.
        /// </summary>
        private static void Write(Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage obj, ProtoWriter writer) {
            if (obj.GetType() != typeof(global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage)) ThrowUnexpectedSubtype(typeof(global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage), obj.GetType());
            // A null name is left off the wire, so after a round trip the reader's name keeps
            // whatever value its constructor gives it.
            string name = obj.name;
            if ((object)(name) != null) {
                
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(name, writer);
            }
            int shownCount = obj.shownCount;
                
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(shownCount, writer);
            long avgTime = obj.avgTime;
                
            // Int64 varints use seven bits per byte, so avgTime = 1500 encodes as header 0x18,
            // then 0xDC 0x0B: the low seven bits are 92 with the continuation bit set, and the
            // remaining bits give 11.
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt64(avgTime, writer);
            long maxTime = obj.maxTime;
                
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt64(maxTime, writer);
        }
        /// <summary>
        /// Uses the same header loop as the other Read methods. Field 1 is a string, fields 2 to 4
        /// are varints, and any other field is skipped.
        /// </summary>
        private static global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage Read(global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage obj, ProtoReader reader) {
            int fieldHeader;
            while ((fieldHeader = reader.ReadFieldHeader()) > 0) switch (fieldHeader) {
                default: 
                if (obj == null) {
                    ProtoReader.NoteObject((object)((global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage)(obj = new global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage())), reader);
                }
                reader.SkipField();
                break;
                case 1: 
                {
                if (obj == null) {
                    ProtoReader.NoteObject((object)((global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage)(obj = new global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage())), reader);
                }
                string value;
                // The name is assigned only when ReadString returns a non-null reference, so a
                // null leaves the current name in place. If field 1 repeats, the last value
                // replaces the earlier one.
                if (((object)(value = reader.ReadString())) != null) {
                obj.name = value;
                }
                }
                break;
                case 2: 
                {
                if (obj == null) {
                    ProtoReader.NoteObject((object)((global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage)(obj = new global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage())), reader);
                }
                obj.shownCount = reader.ReadInt32();
                }
                break;
                case 3: 
                {
                if (obj == null) {
                    ProtoReader.NoteObject((object)((global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage)(obj = new global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage())), reader);
                }
                // ReadInt64 is needed to match the Int64 used by Write. Reading field 3 as Int32
                // would not fit values above the Int32 range.
                obj.avgTime = reader.ReadInt64();
                }
                break;
                case 4: 
                {
                if (obj == null) {
                    ProtoReader.NoteObject((object)((global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage)(obj = new global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage())), reader);
                }
                obj.maxTime = reader.ReadInt64();
                }
                break;
            }
            
            if (obj == null) {
                ProtoReader.NoteObject((object)((global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage)(obj = new global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage())), reader);
            }
            
            return obj;
        }
        /// <summary>
        /// Writes the optional nested change event as field 1, using the same sub-item framing as
        /// DevicePerformanceStats, then itemId and quantity as Int32 varint fields 2 and 3, both
        /// written even when zero.
        /// </summary>
        private static void Write(global::Belsavel.Core.ChangeEvents.DiscardStoredItemChangeEventMessage obj, ProtoWriter writer) {
            if (obj.GetType() != typeof(global::Belsavel.Core.ChangeEvents.DiscardStoredItemChangeEventMessage)) ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.ChangeEvents.DiscardStoredItemChangeEventMessage), obj.GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage changeEvent = obj.ChangeEventMessage;
            if ((object)(changeEvent) != null) {
                
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(((object)changeEvent), writer);
            Write(changeEvent, writer);
            ProtoWriter.EndSubItem(token, writer);
            }
            int itemId = obj.itemId;
                
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(itemId, writer);
            int quantity = obj.quantity;
                
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(quantity, writer);
        }
        /// <summary>
        /// Reads field 1 as a nested ChangeEventMessage merged into any existing one, and fields 2
        /// and 3 as Int32 varints. Other fields are skipped, and an empty input still returns a new
        /// instance.
        /// </summary>
        private static global::Belsavel.Core.ChangeEvents.DiscardStoredItemChangeEventMessage Read(global::Belsavel.Core.ChangeEvents.DiscardStoredItemChangeEventMessage obj, ProtoReader reader) {
            int fieldHeader;
            while ((fieldHeader = reader.ReadFieldHeader()) > 0) switch (fieldHeader) {
                default: 
                if (obj == null) {
                    ProtoReader.NoteObject((object)((global::Belsavel.Core.ChangeEvents.DiscardStoredItemChangeEventMessage)(obj = new global::Belsavel.Core.ChangeEvents.DiscardStoredItemChangeEventMessage())), reader);
                }
                reader.SkipField();
                break;
                case 1: 
                {
                if (obj == null) {
                    ProtoReader.NoteObject((object)((global::Belsavel.Core.ChangeEvents.DiscardStoredItemChangeEventMessage)(obj = new global::Belsavel.Core.ChangeEvents.DiscardStoredItemChangeEventMessage())), reader);
                }
                Belsavel.Core.ChangeEvents.ChangeEventMessage subitem = obj.ChangeEventMessage;
                // The sub-item limit keeps the nested Read from consuming itemId and quantity,
                // which follow the sub-item in the same outer message.
                SubItemToken subtoken = ProtoReader.StartSubItem(reader);
                if (((object)(subitem = Read(subitem, reader))) != null) {
                obj.ChangeEventMessage = subitem;
                }
                ProtoReader.EndSubItem(subtoken, reader);
                }
                break;
                case 2: 
                {
                if (obj == null) {
                    ProtoReader.NoteObject((object)((global::Belsavel.Core.ChangeEvents.DiscardStoredItemChangeEventMessage)(obj = new global::Belsavel.Core.ChangeEvents.DiscardStoredItemChangeEventMessage())), reader);
                }
                obj.itemId = reader.ReadInt32();
                }
                break;
                case 3: 
                {
                if (obj == null) {
                    ProtoReader.NoteObject((object)((global::Belsavel.Core.ChangeEvents.DiscardStoredItemChangeEventMessage)(obj = new global::Belsavel.Core.ChangeEvents.DiscardStoredItemChangeEventMessage())), reader);
                }
                // A repeated field 3 overwrites the quantity rather than adding to it.
                obj.quantity = reader.ReadInt32();
                }
                break;
            }
            
            if (obj == null) {
                ProtoReader.NoteObject((object)((global::Belsavel.Core.ChangeEvents.DiscardStoredItemChangeEventMessage)(obj = new global::Belsavel.Core.ChangeEvents.DiscardStoredItemChangeEventMessage())), reader);
            }
            
            return obj;
        }
        /// <summary>
        /// Writes three optional strings as fields 1 to 3, each only when not null, then flags as
        /// an Int32 varint in field 4. The exact-type check also applies when this method is
        /// reached through DynamicItemNotice.
        /// </summary>
        private static void Write(Belsavel.DisplayNotice.DisplayNoticeMessage obj, ProtoWriter writer) {
            if (obj.GetType() != typeof(Belsavel.DisplayNotice.DisplayNoticeMessage)) ThrowUnexpectedSubtype(typeof(Belsavel.DisplayNotice.DisplayNoticeMessage), obj.GetType());
            string requiredVC = obj.requiredVC;
            if ((object)(requiredVC) != null) {
                
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(requiredVC, writer);
            }
            string action = obj.action;
            if ((object)(action) != null) {
                
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(action, writer);
            }
            string icon = obj.icon;
            if ((object)(icon) != null) {
                
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(icon, writer);
            }
            // flags is always written, so a message with all three strings null still encodes as
            // the four bytes 0x20 0x00 when flags is 0.
            int flags = obj.flags;
                
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(flags, writer);
        }
        /// <summary>
        /// One value variable is shared by the three string cases. Each case assigns only on a
        /// non-null read, so a null result leaves that member unchanged.
        /// </summary>
        private static Belsavel.DisplayNotice.DisplayNoticeMessage Read(Belsavel.DisplayNotice.DisplayNoticeMessage obj, ProtoReader reader) {
            int fieldHeader;
            string value;
            while ((fieldHeader = reader.ReadFieldHeader()) > 0) switch (fieldHeader) {
                default: 
                if (obj == null) {
                    ProtoReader.NoteObject((object)((Belsavel.DisplayNotice.DisplayNoticeMessage)(obj = new Belsavel.DisplayNotice.DisplayNoticeMessage())), reader);
                }
                reader.SkipField();
                break;
                case 1: 
                {
                if (obj == null) {
                    ProtoReader.NoteObject((object)((Belsavel.DisplayNotice.DisplayNoticeMessage)(obj = new Belsavel.DisplayNotice.DisplayNoticeMessage())), reader);
                }
                if (((object)(value = reader.ReadString())) != null) {
                obj.requiredVC = value;
                }
                }
                break;
                case 2: 
                {
                if (obj == null) {
                    ProtoReader.NoteObject((object)((Belsavel.DisplayNotice.DisplayNoticeMessage)(obj = new Belsavel.DisplayNotice.DisplayNoticeMessage())), reader);
                }
                if (((object)(value = reader.ReadString())) != null) {
                obj.action = value;
                }
                }
                break;
                case 3: 
                {
                if (obj == null) {
                    ProtoReader.NoteObject((object)((Belsavel.DisplayNotice.DisplayNoticeMessage)(obj = new Belsavel.DisplayNotice.DisplayNoticeMessage())), reader);
                }
                if (((object)(value = reader.ReadString())) != null) {
                obj.icon = value;
                }
                }
                break;
                case 4: 
                {
                if (obj == null) {
                    ProtoReader.NoteObject((object)((Belsavel.DisplayNotice.DisplayNoticeMessage)(obj = new Belsavel.DisplayNotice.DisplayNoticeMessage())), reader);
                }
                // flags is read as a whole Int32. If field 4 repeats, the last value wins and
                // nothing is combined with the earlier one.
                obj.flags = reader.ReadInt32();
                }
                break;
            }
            
            if (obj == null) {
                ProtoReader.NoteObject((object)((Belsavel.DisplayNotice.DisplayNoticeMessage)(obj = new Belsavel.DisplayNotice.DisplayNoticeMessage())), reader);
            }
            
            return obj;
        }
        /// <summary>
        /// Writes each list element as its own field 1 entry, one header per element. A null list
        /// and an empty list both produce no bytes, so a reader cannot tell the two apart.
        /// </summary>
        private static void Write(Belsavel.DisplayNotice.DisplayNoticesMessage obj, ProtoWriter writer) {
            if (obj.GetType() != typeof(Belsavel.DisplayNotice.DisplayNoticesMessage)) ThrowUnexpectedSubtype(typeof(Belsavel.DisplayNotice.DisplayNoticesMessage), obj.GetType());
            List<object> displayNotices = obj.displayNotices;
            if ((object)(displayNotices) != null) {
                {List<object>.Enumerator enumerator = displayNotices.GetEnumerator();try { while (enumerator.MoveNext()) {
                
            object x = enumerator.Current;
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // NetObjectOptions.DynamicType stores type information with each element, so one
            // List<object> can hold elements of different types and still be read back. A key of
            // -1 means no model key is supplied for the element.
            BclHelpers.WriteNetObject(x, writer, -1, BclHelpers.NetObjectOptions.DynamicType);
            }} finally { enumerator.Dispose(); }}
            }
        }
        /// <summary>
        /// Reads consecutive runs of field 1 into a list of objects, each element carrying its own
        /// type information. Other field numbers are skipped.
        /// </summary>
        private static global::Belsavel.DisplayNotice.DisplayNoticesMessage Read(global::Belsavel.DisplayNotice.DisplayNoticesMessage obj, ProtoReader reader) {
            int fieldHeader;
            while ((fieldHeader = reader.ReadFieldHeader()) > 0) switch (fieldHeader) {
                default: 
                if (obj == null) {
                    ProtoReader.NoteObject((object)((global::Belsavel.DisplayNotice.DisplayNoticesMessage)(obj = new global::Belsavel.DisplayNotice.DisplayNoticesMessage())), reader);
                }
                reader.SkipField();
                break;
                case 1: 
                {
                if (obj == null) {
                    ProtoReader.NoteObject((object)((global::Belsavel.DisplayNotice.DisplayNoticesMessage)(obj = new global::Belsavel.DisplayNotice.DisplayNoticesMessage())), reader);
                }
                // A new list is started for each run of field 1 entries and then assigned to
                // displayNotices, replacing any list obj already holds. The DownloadSample lists
                // below append instead.
                List<object> notices = new List<object>();
                int fieldNumber = reader.FieldNumber;
                // A do-while is used because the first field 1 header was already consumed by the
                // outer loop. TryReadFieldHeader consumes the next header only if it is also field
                // 1. With fields 1, 1, 1, 2 in order, three elements are read here and field 2
                // goes back to the outer loop.
                do {
                    // With no existing value and no given type, ReadNetObject relies on the type
                    // information that DynamicType wrote to build each element.
                    notices.Add(BclHelpers.ReadNetObject(null, reader, -1, null, BclHelpers.NetObjectOptions.DynamicType));
                } while (reader.TryReadFieldHeader(fieldNumber));
                // notices was created a few lines above, so this check always passes and the list
                // is always assigned.
                if (((object)notices) != null) {
                obj.displayNotices = notices;
                }
                }
                break;
            }
            
            if (obj == null) {
                ProtoReader.NoteObject((object)((global::Belsavel.DisplayNotice.DisplayNoticesMessage)(obj = new global::Belsavel.DisplayNotice.DisplayNoticesMessage())), reader);
            }
            
            return obj;
        }
        /// <summary>
        /// Writes bytesDownloaded as an Int32 varint in field 1, then each entry of filesDownloaded
        /// as field 2 and each entry of failedDownloads as field 3. Each string gets its own
        /// header, because protobuf cannot pack length-delimited values.
        /// </summary>
        private static void Write(Belsavel.PerformanceTracking.ChangeEvents.DownloadSampleMessage obj, ProtoWriter writer) {
            if (obj.GetType() != typeof(global::Belsavel.PerformanceTracking.ChangeEvents.DownloadSampleMessage)) ThrowUnexpectedSubtype(typeof(global::Belsavel.PerformanceTracking.ChangeEvents.DownloadSampleMessage), obj.GetType());
            int bytesDownloaded = obj.bytesDownloaded;
                
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(bytesDownloaded, writer);
            // A null list and an empty list both write nothing for their field, so the two cases
            // read back the same.
            List<string> filesDownloaded = obj.filesDownloaded;
            if ((object)(filesDownloaded) != null) {
                {List<string>.Enumerator enumerator = filesDownloaded.GetEnumerator();try { while (enumerator.MoveNext()) {
                
            string x = enumerator.Current;
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(x, writer);
            }} finally { enumerator.Dispose(); }}
            }
            List<string> failedDownloads = obj.failedDownloads;
            if ((object)(failedDownloads) != null) {
                {List<string>.Enumerator enumerator = failedDownloads.GetEnumerator();try { while (enumerator.MoveNext()) {
                
            string x = enumerator.Current;
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(x, writer);
            }} finally { enumerator.Dispose(); }}
            }
        }
        /// <summary>
        /// Reads field 1 as an Int32 and collects runs of fields 2 and 3 into their string lists.
        /// Other fields are skipped.
        /// </summary>
        private static global::Belsavel.PerformanceTracking.ChangeEvents.DownloadSampleMessage Read(global::Belsavel.PerformanceTracking.ChangeEvents.DownloadSampleMessage obj, ProtoReader reader) {
            int fieldHeader;
            while ((fieldHeader = reader.ReadFieldHeader()) > 0) switch (fieldHeader) {
                default: 
                if (obj == null) {
                    ProtoReader.NoteObject((object)((global::Belsavel.PerformanceTracking.ChangeEvents.DownloadSampleMessage)(obj = new global::Belsavel.PerformanceTracking.ChangeEvents.DownloadSampleMessage())), reader);
                }
                reader.SkipField();
                break;
                case 1: 
                {
                if (obj == null) {
                    ProtoReader.NoteObject((object)((global::Belsavel.PerformanceTracking.ChangeEvents.DownloadSampleMessage)(obj = new global::Belsavel.PerformanceTracking.ChangeEvents.DownloadSampleMessage())), reader);
                }
                obj.bytesDownloaded = reader.ReadInt32();
                }
                break;
                case 2: 
                {
                if (obj == null) {
                    ProtoReader.NoteObject((object)((global::Belsavel.PerformanceTracking.ChangeEvents.DownloadSampleMessage)(obj = new global::Belsavel.PerformanceTracking.ChangeEvents.DownloadSampleMessage())), reader);
                }
                List<string> files;
                // New strings are appended to any list obj already holds, and a list is created
                // only when there is none. Fields 2, 3, 2 in that order therefore end with two
                // entries in filesDownloaded and one in failedDownloads.
                if (((object)(files = obj.filesDownloaded)) == null) {
                    files = new List<string>();
                }
                // The field number is saved so that TryReadFieldHeader continues only while the
                // same repeated field follows. The first field that differs is left for the outer
                // switch.
                int fieldNumber = reader.FieldNumber;
                do {
                    files.Add(reader.ReadString());
                } while (reader.TryReadFieldHeader(fieldNumber));
                if (((object)((object)files)) != null) {
                obj.filesDownloaded = files;
                }
                }
                break;
                case 3: 
                {
                if (obj == null) {
                    ProtoReader.NoteObject((object)((global::Belsavel.PerformanceTracking.ChangeEvents.DownloadSampleMessage)(obj = new global::Belsavel.PerformanceTracking.ChangeEvents.DownloadSampleMessage())), reader);
                }
                List<string> failed;
                // Works like the field 2 case: failedDownloads collects across every run of field
                // 3 and is never reset here.
                if (((object)(failed = obj.failedDownloads)) == null) {
                    failed = new List<string>();
                }
                int fieldNumber = reader.FieldNumber;
                do {
                    failed.Add(reader.ReadString());
                } while (reader.TryReadFieldHeader(fieldNumber));
                if (((object)((object)failed)) != null) {
                obj.failedDownloads = failed;
                }
                }
                break;
            }
            
            if (obj == null) {
                ProtoReader.NoteObject((object)((global::Belsavel.PerformanceTracking.ChangeEvents.DownloadSampleMessage)(obj = new global::Belsavel.PerformanceTracking.ChangeEvents.DownloadSampleMessage())), reader);
            }
            
            return obj;
        }
        /// <summary>
        /// Writes the nested DisplayNoticeMessage as field 1, then a mix of optional strings and
        /// Int32 varints up to field 16. Strings are written only when not null, and every Int32 is
        /// written even when zero.
        /// </summary>
        private static void Write(global::Belsavel.DisplayNotice.DynamicItemNoticeMessage obj, ProtoWriter writer) {
            if (obj.GetType() != typeof(global::Belsavel.DisplayNotice.DynamicItemNoticeMessage)) ThrowUnexpectedSubtype(typeof(global::Belsavel.DisplayNotice.DynamicItemNoticeMessage), obj.GetType());
            Belsavel.DisplayNotice.DisplayNoticeMessage displayNotice = obj.displayNotice;
            // Without a display notice, the output starts directly with the field 2 or field 3
            // header. Readers must therefore not expect field 1 to be present.
            if ((object)(displayNotice) != null) {
                
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(((object)displayNotice), writer);
            // The nested DisplayNoticeMessage Write applies its own exact-type check and writes
            // fields 1 to 4 inside this sub-item. Its numbers do not clash with this message's
            // fields 1 to 4 because the length prefix scopes them.
            Write(displayNotice, writer);
            ProtoWriter.EndSubItem(token, writer);
            }
            string dynamicType = obj.dynamicType;
            if ((object)(dynamicType) != null) {
                
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(dynamicType, writer);
            }
            // itemId sits between the two optional strings and is always present, so field 3
            // appears in every encoded DynamicItemNotice.
            int itemId = obj.itemId;
                
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(itemId, writer);
            string backgroundImageUrl = obj.backgroundImageUrl;
            if ((object)(backgroundImageUrl) != null) {
                
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(backgroundImageUrl, writer);
            }
            string headerText = obj.headerText;
            if ((object)(headerText) != null) {
                
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(headerText, writer);
            }
            string subTitle = obj.subTitle;
            if ((object)(subTitle) != null) {
                
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(subTitle, writer);
            }
            string bodyText = obj.bodyText;
            if ((object)(bodyText) != null) {
                
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            ProtoWriter.WriteString(bodyText, writer);
            }
            string mainAction = obj.mainAction;
            if ((object)(mainAction) != null) {
                
            ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            ProtoWriter.WriteString(mainAction, writer);
            }
            string mainActionText = obj.mainActionText;
            if ((object)(mainActionText) != null) {
                
            ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
            ProtoWriter.WriteString(mainActionText, writer);
            }
            string secondAction = obj.secondAction;
            if ((object)(secondAction) != null) {
                
            ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
            ProtoWriter.WriteString(secondAction, writer);
            }
            int timer = obj.timer;
                
            // timer, expireTime, startTime, endTime and salePrice are written as plain Int32
            // varints with no scaling. Whatever units they hold pass through unchanged, and any
            // negative value takes ten bytes.
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteInt32(timer, writer);
            int expireTime = obj.expireTime;
                
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
            ProtoWriter.WriteInt32(expireTime, writer);
            int startTime = obj.startTime;
                
            ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
            ProtoWriter.WriteInt32(startTime, writer);
            int endTime = obj.endTime;
                
            ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
            ProtoWriter.WriteInt32(endTime, writer);
            int salePrice = obj.salePrice;
                
            ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
            ProtoWriter.WriteInt32(salePrice, writer);
            string sideImageUrl = obj.sideImageUrl;
            if ((object)(sideImageUrl) != null) {
                
            // Field 16 is the first field whose header does not fit in one byte. (16 << 3) | 2 =
            // 130 encodes as 0x82 0x01, while fields 1 to 15 need a single header byte.
            ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
            ProtoWriter.WriteString(sideImageUrl, writer);
            }
        }
    }
}
