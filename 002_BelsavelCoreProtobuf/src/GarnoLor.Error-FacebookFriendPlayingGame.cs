/*
 * Serializes and deserializes six message types in the protobuf wire format for a protobuf-net
 * TypeModel, with one static Write and one static Read overload per type. Each Write first rejects
 * subclasses, then emits fields in ascending field-number order: string and nested-message fields
 * only when non-null, and every int, bool and enum field every time, even when zero or false. Each
 * Read loops over field headers from the ProtoReader until it gets zero, dispatching on the field
 * number, so fields may arrive in any order and unknown ones are skipped. The target object is
 * created on the first field read, or after the loop for an empty message, and registered with the
 * reader through NoteObject. The two change-event messages nest a ChangeEventMessage as a
 * length-delimited sub-item, handing it to the ChangeEventMessage overloads between paired
 * StartSubItem and EndSubItem calls on the same writer or reader.
 */
using System;
using ProtoBuf.Meta;
#pragma warning disable 1635
#pragma warning disable 0028
namespace Belsavel.Core.Protobuf
{
	public sealed partial class GarnoLor : TypeModel
	{
		/// <summary>
		/// Writes an ErrorMessage as field 1 (message, length-delimited), field 2 (code, varint)
		/// and field 3 (errorType, varint).
		/// </summary>
		static void Write(Belsavel.Core.API.ErrorMessage obj, global::ProtoBuf.ProtoWriter writer)
		{
			// Only the exact ErrorMessage type is accepted; a derived instance would carry members
			// this layout cannot represent, so it is rejected before any bytes are written.
			if(obj.GetType()!=typeof(Belsavel.Core.API.ErrorMessage))ThrowUnexpectedSubtype(typeof(Belsavel.Core.API.ErrorMessage),obj.GetType());
			string tmp;
			// A null message writes nothing, so a reader leaves message at whatever the object
			// already holds. An empty string is still written, as header byte 10 ((1 << 3) | 2)
			// followed by length 0.
			if((tmp = obj.message)!=null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.String,writer);
				global::ProtoBuf.ProtoWriter.WriteString(tmp,writer);
			}
			// The code is written even when it is 0. Field 2 with code 0 becomes two bytes, header
			// 16 ((2 << 3) | 0) then 0, so the reader always sees an explicit value.
			int pFld = obj.code;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2,global::ProtoBuf.WireType.Variant,writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(pFld, writer);
			Belsavel.Core.API.ErrorMessage.ErrorType enum32333;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3,global::ProtoBuf.WireType.Variant,writer);
			// Maps each enum member to its wire number. Only 0 through 5 are accepted; the header
			// for field 3 is already written before the value is checked.
			switch(enum32333 = obj.errorType)
			{
				case Belsavel.Core.API.ErrorMessage.ErrorType.DEFAULT:
					global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
					break;
				case Belsavel.Core.API.ErrorMessage.ErrorType.CONFIRM_1:
					global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
					break;
				case Belsavel.Core.API.ErrorMessage.ErrorType.CONFIRM_2:
					global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
					break;
				// Values 3, 4 and 5 have no named member in this switch and are written as their
				// raw number, so errorType (ErrorType)4 goes out as the varint 4.
				case (Belsavel.Core.API.ErrorMessage.ErrorType)3: case (Belsavel.Core.API.ErrorMessage.ErrorType)4: case (Belsavel.Core.API.ErrorMessage.ErrorType)5: global::ProtoBuf.ProtoWriter.WriteInt32((int)enum32333, writer); break;
				// Any other value, such as (ErrorType)6 or -1, goes to ThrowEnumException instead
				// of being written.
				default:
					global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, enum32333);
					break;
			}
		}
		/// <summary>
		/// Fills obj from the reader, or creates a new ErrorMessage when obj is null. Fields
		/// missing from the stream keep their current values, so passing an existing object merges
		/// into it.
		/// </summary>
		static Belsavel.Core.API.ErrorMessage Read(Belsavel.Core.API.ErrorMessage obj, global::ProtoBuf.ProtoReader reader)
		{
			Belsavel.Core.API.ErrorMessage.ErrorType tmp;
			int fieldNumber;
			// ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item,
			// which ends the loop. A field that repeats overwrites the earlier value, so the last
			// one wins.
			while((fieldNumber=reader.ReadFieldHeader())>0)
				switch(fieldNumber){
					case 1:
						// The object is created lazily and registered with NoteObject before its
						// fields are set, so the reader can keep track of it while this message is
						// being read.
						if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new Belsavel.Core.API.ErrorMessage(),reader);
						string tmp66;
						// Only a non-null string overwrites message; an empty string on the wire
						// still replaces the old value.
						if((tmp66 = reader.ReadString()) != null)
							obj.message = tmp66;
						continue;
					case 2:
						if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new Belsavel.Core.API.ErrorMessage(),reader);
						int pFld68;
						pFld68 = reader.ReadInt32();
						obj.code = pFld68;
						continue;
					case 3:
						if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new Belsavel.Core.API.ErrorMessage(),reader);
						int enum32332;
						// Mirrors the Write mapping: wire values 0 to 5 become ErrorType values,
						// and anything else is rejected, so a stream holding 7 for field 3 fails
						// instead of storing an undeclared member.
						switch(enum32332 = reader.ReadInt32())
						{
							case 0: tmp = Belsavel.Core.API.ErrorMessage.ErrorType.DEFAULT; break;
							case 1: tmp = Belsavel.Core.API.ErrorMessage.ErrorType.CONFIRM_1; break;
							case 2: tmp = Belsavel.Core.API.ErrorMessage.ErrorType.CONFIRM_2; break;
							case 3: case 4: case 5: tmp = (Belsavel.Core.API.ErrorMessage.ErrorType)enum32332; break;
							default:
								reader.ThrowEnumException(typeof(Belsavel.Core.API.ErrorMessage.ErrorType),enum32332);
								// ThrowEnumException does not return normally, but the compiler
								// cannot know that, so tmp is given a value to keep it definitely
								// assigned before use.
								tmp = default(Belsavel.Core.API.ErrorMessage.ErrorType);
								break;
						}
						obj.errorType = tmp;
						continue;
					// Unknown field numbers are consumed with SkipField according to their wire
					// type, so data with fields added later still reads; the object is still
					// created first.
					default:
						if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new Belsavel.Core.API.ErrorMessage(),reader);
						reader.SkipField();
						continue;
				}
			// An empty message, or one with only skipped fields, still yields a fresh, registered
			// ErrorMessage rather than null.
			if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new Belsavel.Core.API.ErrorMessage(),reader);
			return obj;
		}

		/// <summary>
		/// Writes the nested ChangeEventMessage as field 1, then eventId and eventState as int32
		/// fields 2 and 3.
		/// </summary>
		static void Write(Belsavel.LimitedTimeEvents.EventStateFinishedChangeEventMessage obj, global::ProtoBuf.ProtoWriter writer)
		{
			if(obj.GetType()!=typeof(Belsavel.LimitedTimeEvents.EventStateFinishedChangeEventMessage))ThrowUnexpectedSubtype(typeof(Belsavel.LimitedTimeEvents.EventStateFinishedChangeEventMessage),obj.GetType());
			Belsavel.Core.ChangeEvents.ChangeEventMessage tmp;
			// A null ChangeEventMessage is left out entirely, so no empty sub-item is written for
			// it.
			if((tmp = obj.ChangeEventMessage)!=null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.String,writer);
				// StartSubItem opens the length-delimited body of field 1 and returns a token. The
				// nested Write must come next and EndSubItem must get this same token, which
				// closes the body so the reader knows where the sub-message ends.
				global::ProtoBuf.SubItemToken tk = global::ProtoBuf.ProtoWriter.StartSubItem(tmp,writer);
				Write(tmp,writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(tk,writer);
			}
			int pFld72 = obj.eventId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2,global::ProtoBuf.WireType.Variant,writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(pFld72, writer);
			int pFld73 = obj.eventState;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3,global::ProtoBuf.WireType.Variant,writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(pFld73, writer);
		}
		/// <summary>
		/// Reads an EventStateFinishedChangeEventMessage, creating it when obj is null. eventId and
		/// eventState are plain int32 varints with no range check.
		/// </summary>
		static Belsavel.LimitedTimeEvents.EventStateFinishedChangeEventMessage Read(Belsavel.LimitedTimeEvents.EventStateFinishedChangeEventMessage obj, global::ProtoBuf.ProtoReader reader)
		{
			int fieldNumber;
			while((fieldNumber=reader.ReadFieldHeader())>0)
				switch(fieldNumber){
					case 1:
						if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new Belsavel.LimitedTimeEvents.EventStateFinishedChangeEventMessage(),reader);
						// The token bounds the sub-message, so inside the nested Read
						// ReadFieldHeader returns 0 at the end of field 1 and not at the end of
						// the outer message.
						global::ProtoBuf.SubItemToken tk77 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						Belsavel.Core.ChangeEvents.ChangeEventMessage tmp;
						// The current ChangeEventMessage is passed in, so a repeated field 1
						// merges into the existing nested object; the assignment only replaces it
						// when the nested Read returns a non-null value.
						if((tmp = Read(obj.ChangeEventMessage,reader))!=null)
							obj.ChangeEventMessage = tmp;
						// EndSubItem must run after the nested Read, with its token, before the
						// outer loop reads the next header; skipping it would leave the reader
						// positioned inside the sub-message.
						global::ProtoBuf.ProtoReader.EndSubItem(tk77,reader);
						continue;
					case 2:
						if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new Belsavel.LimitedTimeEvents.EventStateFinishedChangeEventMessage(),reader);
						int pFld79;
						pFld79 = reader.ReadInt32();
						obj.eventId = pFld79;
						continue;
					case 3:
						if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new Belsavel.LimitedTimeEvents.EventStateFinishedChangeEventMessage(),reader);
						int pFld80;
						pFld80 = reader.ReadInt32();
						obj.eventState = pFld80;
						continue;
					default:
						if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new Belsavel.LimitedTimeEvents.EventStateFinishedChangeEventMessage(),reader);
						reader.SkipField();
						continue;
				}
			if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new Belsavel.LimitedTimeEvents.EventStateFinishedChangeEventMessage(),reader);
			return obj;
		}

		/// <summary>
		/// Same layout as the event-state message except field 3, which carries taskIndex instead
		/// of eventState.
		/// </summary>
		static void Write(Belsavel.LimitedTimeEvents.EventTaskFinishedChangeEventMessage obj, global::ProtoBuf.ProtoWriter writer)
		{
			if(obj.GetType()!=typeof(Belsavel.LimitedTimeEvents.EventTaskFinishedChangeEventMessage))ThrowUnexpectedSubtype(typeof(Belsavel.LimitedTimeEvents.EventTaskFinishedChangeEventMessage),obj.GetType());
			Belsavel.Core.ChangeEvents.ChangeEventMessage tmp;
			// A null nested message is omitted; otherwise it is written through the same
			// StartSubItem, Write, EndSubItem order as above.
			if((tmp = obj.ChangeEventMessage)!=null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.String,writer);
				global::ProtoBuf.SubItemToken tk = global::ProtoBuf.ProtoWriter.StartSubItem(tmp,writer);
				Write(tmp,writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(tk,writer);
			}
			int pFld83 = obj.eventId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2,global::ProtoBuf.WireType.Variant,writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(pFld83, writer);
			int pFld84 = obj.taskIndex;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3,global::ProtoBuf.WireType.Variant,writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(pFld84, writer);
		}
		/// <summary>
		/// Reads an EventTaskFinishedChangeEventMessage. A stream written for the event-state
		/// message would decode here with its eventState value landing in taskIndex, because only
		/// field numbers are matched.
		/// </summary>
		static Belsavel.LimitedTimeEvents.EventTaskFinishedChangeEventMessage Read(Belsavel.LimitedTimeEvents.EventTaskFinishedChangeEventMessage obj, global::ProtoBuf.ProtoReader reader)
		{
			int fieldNumber;
			while((fieldNumber=reader.ReadFieldHeader())>0)
				switch(fieldNumber){
					case 1:
						if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new Belsavel.LimitedTimeEvents.EventTaskFinishedChangeEventMessage(),reader);
						global::ProtoBuf.SubItemToken tk88 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						Belsavel.Core.ChangeEvents.ChangeEventMessage tmp;
						// Merges into any existing ChangeEventMessage, as in the event-state Read.
						if((tmp = Read(obj.ChangeEventMessage,reader))!=null)
							obj.ChangeEventMessage = tmp;
						global::ProtoBuf.ProtoReader.EndSubItem(tk88,reader);
						continue;
					case 2:
						if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new Belsavel.LimitedTimeEvents.EventTaskFinishedChangeEventMessage(),reader);
						int pFld91;
						pFld91 = reader.ReadInt32();
						obj.eventId = pFld91;
						continue;
					case 3:
						if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new Belsavel.LimitedTimeEvents.EventTaskFinishedChangeEventMessage(),reader);
						int pFld92;
						pFld92 = reader.ReadInt32();
						obj.taskIndex = pFld92;
						continue;
					default:
						if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new Belsavel.LimitedTimeEvents.EventTaskFinishedChangeEventMessage(),reader);
						reader.SkipField();
						continue;
				}
			if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new Belsavel.LimitedTimeEvents.EventTaskFinishedChangeEventMessage(),reader);
			return obj;
		}

		/// <summary>
		/// Writes an ExpansionMessage as fifteen int32 varint fields numbered 1 to 15, all emitted
		/// on every call, even when zero.
		/// </summary>
		static void Write(Belsavel.CellBoard.ExpansionMessage obj, global::ProtoBuf.ProtoWriter writer)
		{
			if(obj.GetType()!=typeof(Belsavel.CellBoard.ExpansionMessage))ThrowUnexpectedSubtype(typeof(Belsavel.CellBoard.ExpansionMessage),obj.GetType());
			int pFld94 = obj.expansionId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.Variant,writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(pFld94, writer);
			// Under int32 varint encoding a negative value takes ten bytes, so x = -1 costs ten
			// bytes where x = 1 costs one.
			int pFld95 = obj.x;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2,global::ProtoBuf.WireType.Variant,writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(pFld95, writer);
			int pFld96 = obj.z;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3,global::ProtoBuf.WireType.Variant,writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(pFld96, writer);
			int pFld97 = obj.width;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4,global::ProtoBuf.WireType.Variant,writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(pFld97, writer);
			int pFld98 = obj.height;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5,global::ProtoBuf.WireType.Variant,writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(pFld98, writer);
			int pFld99 = obj.groupSize;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6,global::ProtoBuf.WireType.Variant,writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(pFld99, writer);
			int pFld100 = obj.cost;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7,global::ProtoBuf.WireType.Variant,writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(pFld100, writer);
			int pFld101 = obj.favorCost;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8,global::ProtoBuf.WireType.Variant,writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(pFld101, writer);
			int pFld102 = obj.maturity;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(9,global::ProtoBuf.WireType.Variant,writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(pFld102, writer);
			int pFld103 = obj.fertilizeCost;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(10,global::ProtoBuf.WireType.Variant,writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(pFld103, writer);
			int pFld104 = obj.minLevel;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(11,global::ProtoBuf.WireType.Variant,writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(pFld104, writer);
			int pFld105 = obj.direction;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(12,global::ProtoBuf.WireType.Variant,writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(pFld105, writer);
			int pFld106 = obj.numPermits;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(13,global::ProtoBuf.WireType.Variant,writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(pFld106, writer);
			// flags is written as a single int32; it is not split into separate fields.
			int pFld107 = obj.flags;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(14,global::ProtoBuf.WireType.Variant,writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(pFld107, writer);
			int pFld108 = obj.boardVersion;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(15,global::ProtoBuf.WireType.Variant,writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(pFld108, writer);
		}
		/// <summary>
		/// Reads an ExpansionMessage by field number, so its fields can appear in any order and an
		/// absent field leaves its old value unchanged.
		/// </summary>
		static Belsavel.CellBoard.ExpansionMessage Read(Belsavel.CellBoard.ExpansionMessage obj, global::ProtoBuf.ProtoReader reader)
		{
			int fieldNumber;
			// Each of the fifteen cases reads one int32 and stores it; none of them is
			// range-checked here.
			while((fieldNumber=reader.ReadFieldHeader())>0)
				switch(fieldNumber){
					case 1:
						if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new Belsavel.CellBoard.ExpansionMessage(),reader);
						int pFld109;
						pFld109 = reader.ReadInt32();
						obj.expansionId = pFld109;
						continue;
					case 2:
						if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new Belsavel.CellBoard.ExpansionMessage(),reader);
						int pFld110;
						pFld110 = reader.ReadInt32();
						obj.x = pFld110;
						continue;
					case 3:
						if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new Belsavel.CellBoard.ExpansionMessage(),reader);
						int pFld111;
						pFld111 = reader.ReadInt32();
						obj.z = pFld111;
						continue;
					case 4:
						if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new Belsavel.CellBoard.ExpansionMessage(),reader);
						int pFld112;
						pFld112 = reader.ReadInt32();
						obj.width = pFld112;
						continue;
					case 5:
						if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new Belsavel.CellBoard.ExpansionMessage(),reader);
						int pFld113;
						pFld113 = reader.ReadInt32();
						obj.height = pFld113;
						continue;
					case 6:
						if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new Belsavel.CellBoard.ExpansionMessage(),reader);
						int pFld114;
						pFld114 = reader.ReadInt32();
						obj.groupSize = pFld114;
						continue;
					case 7:
						if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new Belsavel.CellBoard.ExpansionMessage(),reader);
						int pFld115;
						pFld115 = reader.ReadInt32();
						obj.cost = pFld115;
						continue;
					case 8:
						if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new Belsavel.CellBoard.ExpansionMessage(),reader);
						int pFld116;
						pFld116 = reader.ReadInt32();
						obj.favorCost = pFld116;
						continue;
					case 9:
						if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new Belsavel.CellBoard.ExpansionMessage(),reader);
						int pFld117;
						pFld117 = reader.ReadInt32();
						obj.maturity = pFld117;
						continue;
					case 10:
						if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new Belsavel.CellBoard.ExpansionMessage(),reader);
						int pFld118;
						pFld118 = reader.ReadInt32();
						obj.fertilizeCost = pFld118;
						continue;
					case 11:
						if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new Belsavel.CellBoard.ExpansionMessage(),reader);
						int pFld119;
						pFld119 = reader.ReadInt32();
						obj.minLevel = pFld119;
						continue;
					case 12:
						if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new Belsavel.CellBoard.ExpansionMessage(),reader);
						int pFld120;
						pFld120 = reader.ReadInt32();
						obj.direction = pFld120;
						continue;
					case 13:
						if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new Belsavel.CellBoard.ExpansionMessage(),reader);
						int pFld121;
						pFld121 = reader.ReadInt32();
						obj.numPermits = pFld121;
						continue;
					case 14:
						if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new Belsavel.CellBoard.ExpansionMessage(),reader);
						int pFld122;
						pFld122 = reader.ReadInt32();
						obj.flags = pFld122;
						continue;
					case 15:
						if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new Belsavel.CellBoard.ExpansionMessage(),reader);
						int pFld123;
						pFld123 = reader.ReadInt32();
						obj.boardVersion = pFld123;
						continue;
					// Field numbers above 15 or below 1, or any not matched above, are skipped, so
					// a peer with extra fields can still be read.
					default:
						if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new Belsavel.CellBoard.ExpansionMessage(),reader);
						reader.SkipField();
						continue;
				}
			// With no fields at all, the result is a fresh ExpansionMessage whose ints all keep
			// their default values.
			if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new Belsavel.CellBoard.ExpansionMessage(),reader);
			return obj;
		}

		/// <summary>
		/// Writes an ExpirationViewMessage: image and text as length-delimited fields 1 and 2 when
		/// non-null, then skipReward and showExpirationView as bool fields 3 and 4.
		/// </summary>
		static void Write(ExpirationViewMessage obj, global::ProtoBuf.ProtoWriter writer)
		{
			if(obj.GetType()!=typeof(ExpirationViewMessage))ThrowUnexpectedSubtype(typeof(ExpirationViewMessage),obj.GetType());
			string tmp;
			if((tmp = obj.image)!=null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.String,writer);
				global::ProtoBuf.ProtoWriter.WriteString(tmp,writer);
			}
			if((tmp = obj.text)!=null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2,global::ProtoBuf.WireType.String,writer);
				global::ProtoBuf.ProtoWriter.WriteString(tmp,writer);
			}
			// Bools are written every time; WriteBoolean emits the varint 0 for false and 1 for
			// true.
			bool pFld126 = obj.skipReward;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3,global::ProtoBuf.WireType.Variant,writer);
			global::ProtoBuf.ProtoWriter.WriteBoolean(pFld126, writer);
			bool pFld127 = obj.showExpirationView;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4,global::ProtoBuf.WireType.Variant,writer);
			global::ProtoBuf.ProtoWriter.WriteBoolean(pFld127, writer);
		}
		/// <summary>
		/// Reads an ExpirationViewMessage, creating it when obj is null; absent strings and bools
		/// keep their current values.
		/// </summary>
		static ExpirationViewMessage Read(ExpirationViewMessage obj, global::ProtoBuf.ProtoReader reader)
		{
			int fieldNumber;
			while((fieldNumber=reader.ReadFieldHeader())>0)
				switch(fieldNumber){
					case 1:
						if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new ExpirationViewMessage(),reader);
						string tmp128;
						if((tmp128 = reader.ReadString()) != null)
							obj.image = tmp128;
						continue;
					case 2:
						if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new ExpirationViewMessage(),reader);
						string tmp129;
						if((tmp129 = reader.ReadString()) != null)
							obj.text = tmp129;
						continue;
					case 3:
						if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new ExpirationViewMessage(),reader);
						bool pFld130;
						// ReadBoolean decodes the varint of field 3; any non-zero value reads as
						// true.
						pFld130 = reader.ReadBoolean();
						obj.skipReward = pFld130;
						continue;
					case 4:
						if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new ExpirationViewMessage(),reader);
						bool pFld131;
						pFld131 = reader.ReadBoolean();
						obj.showExpirationView = pFld131;
						continue;
					default:
						if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new ExpirationViewMessage(),reader);
						reader.SkipField();
						continue;
				}
			if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new ExpirationViewMessage(),reader);
			return obj;
		}

		/// <summary>
		/// Writes a FacebookFriendPlayingGameMessage with string fields 1, 2 and 4, each left out
		/// when null, the int32 level as field 3 and two bools as fields 5 and 6.
		/// </summary>
		static void Write(Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage obj, global::ProtoBuf.ProtoWriter writer)
		{
			if(obj.GetType()!=typeof(Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage))ThrowUnexpectedSubtype(typeof(Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage),obj.GetType());
			string tmp;
			if((tmp = obj.fbuid)!=null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.String,writer);
				global::ProtoBuf.ProtoWriter.WriteString(tmp,writer);
			}
			if((tmp = obj.fbName)!=null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2,global::ProtoBuf.WireType.String,writer);
				global::ProtoBuf.ProtoWriter.WriteString(tmp,writer);
			}
			int pFld136 = obj.level;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3,global::ProtoBuf.WireType.Variant,writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(pFld136, writer);
			// profileId is field 4, written after level, which keeps the fields in ascending
			// number order.
			if((tmp = obj.profileId)!=null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4,global::ProtoBuf.WireType.String,writer);
				global::ProtoBuf.ProtoWriter.WriteString(tmp,writer);
			}
			// Both flags are written even when false.
			bool pFld138 = obj.cantSendRequest;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5,global::ProtoBuf.WireType.Variant,writer);
			global::ProtoBuf.ProtoWriter.WriteBoolean(pFld138, writer);
			bool pFld139 = obj.cantSendGift;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6,global::ProtoBuf.WireType.Variant,writer);
			global::ProtoBuf.ProtoWriter.WriteBoolean(pFld139, writer);
		}
		/// <summary>
		/// Reads a FacebookFriendPlayingGameMessage, filling obj or a new instance; a null string
		/// from the reader leaves the matching field unchanged.
		/// </summary>
		static Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage Read(Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage obj, global::ProtoBuf.ProtoReader reader)
		{
			int fieldNumber;
			while((fieldNumber=reader.ReadFieldHeader())>0)
				switch(fieldNumber){
					case 1:
						if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage(),reader);
						string tmp143;
						if((tmp143 = reader.ReadString()) != null)
							obj.fbuid = tmp143;
						continue;
					case 2:
						if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage(),reader);
						string tmp144;
						if((tmp144 = reader.ReadString()) != null)
							obj.fbName = tmp144;
						continue;
					case 3:
						if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage(),reader);
						int pFld145;
						pFld145 = reader.ReadInt32();
						obj.level = pFld145;
						continue;
					case 4:
						if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage(),reader);
						string tmp146;
						if((tmp146 = reader.ReadString()) != null)
							obj.profileId = tmp146;
						continue;
					case 5:
						if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage(),reader);
						bool pFld147;
						pFld147 = reader.ReadBoolean();
						obj.cantSendRequest = pFld147;
						continue;
					case 6:
						if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage(),reader);
						bool pFld148;
						pFld148 = reader.ReadBoolean();
						obj.cantSendGift = pFld148;
						continue;
					default:
						if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage(),reader);
						reader.SkipField();
						continue;
				}
			// As in the other Read methods, an empty message still returns a new, registered
			// object, so callers never get null back.
			if(obj==null)global::ProtoBuf.ProtoReader.NoteObject(obj=new Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage(),reader);
			return obj;
		}
	}
}
#pragma warning restore 0028
#pragma warning restore 1635
