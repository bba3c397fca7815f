/*
 * Serializes and deserializes several game event and user-info messages with protobuf-net's
 * low-level ProtoWriter and ProtoReader, as static Write and Read overloads on a partial TypeModel
 * class. Each Write checks that the object is exactly the expected type, then emits fields in
 * ascending field-number order, nesting child messages as length-prefixed sub-items written by the
 * overload for the child's type. Each Read loops over field headers until the reader returns zero,
 * creates the target object on the first header it sees, merges nested messages into any child
 * already present, and skips unknown fields. If no header arrives, Read still returns a new
 * default instance. Scalars are always written, while null strings, null child messages and null
 * arrays are left out.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Belsavel.Core.Protobuf
{
	public sealed partial class GarnoLor : TypeModel
	{
		// Belsavel.CellBoard.FertilizeCellCraftQueueSlotChangeEventMessage
		private static void Write(Belsavel.CellBoard.FertilizeCellCraftQueueSlotChangeEventMessage value, ProtoWriter writer)
		{
			// Matching is exact: an instance of a derived class goes to ThrowUnexpectedSubtype
			// instead of being written with only these fields.
			if (value.GetType() != typeof(Belsavel.CellBoard.FertilizeCellCraftQueueSlotChangeEventMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.CellBoard.FertilizeCellCraftQueueSlotChangeEventMessage), value.GetType());
			}
			Belsavel.Core.ChangeEvents.CellChangeEventMessage fieldObject = value.cellChangeEventMessage;
			// A null child is omitted, so a reader leaves that member as it was; a present child
			// is written as field 1, length-delimited (header byte 0x0A, from 1 << 3 | 2).
			if (fieldObject != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				// StartSubItem and EndSubItem bracket the nested Write so the child's bytes can be
				// framed with their length; the token from each StartSubItem must go back to the
				// matching EndSubItem.
				SubItemToken token = ProtoWriter.StartSubItem(fieldObject, writer);
				Write(fieldObject, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
			// Ints are written even when zero, unlike the null-checked references; craftId 5
			// becomes the two bytes 0x10 0x05 (header 2 << 3 | 0, then the varint).
			int fieldValue1 = value.craftId;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(fieldValue1, writer);
			// As an int32 varint, a negative slotIndex such as -1 is sign-extended to ten bytes,
			// while values 0 to 127 take a single byte after the header 0x18.
			int fieldValue2 = value.slotIndex;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(fieldValue2, writer);
			// fertilizeCost goes out last as field 4 (header 0x22); the order here is ascending,
			// but the Read loop below accepts fields in any order.
			Belsavel.Currency.GameCurrencyAmountGroupMessage fieldObject2 = value.fertilizeCost;
			if (fieldObject2 != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				SubItemToken token2 = ProtoWriter.StartSubItem(fieldObject2, writer);
				Write(fieldObject2, writer);
				ProtoWriter.EndSubItem(token2, writer);
			}
		}
		/// <summary>
		/// Reads from the current reader position; value is either an existing instance to merge
		/// into or null, and it is allocated only once a field header has been read.
		/// </summary>
		private static Belsavel.CellBoard.FertilizeCellCraftQueueSlotChangeEventMessage Read(Belsavel.CellBoard.FertilizeCellCraftQueueSlotChangeEventMessage value, ProtoReader reader)
		{
			int fieldNumber;
			// ReadFieldHeader returns 0 at the end of the input or of the enclosing sub-item,
			// which ends the loop; every handled case uses continue, so only unmatched field
			// numbers fall through to the skip below.
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
					{
						// NoteObject registers the new instance with the reader's object tracking
						// right after construction, before any nested read begins.
						if (value == null)
						{
							value = new Belsavel.CellBoard.FertilizeCellCraftQueueSlotChangeEventMessage();
							ProtoReader.NoteObject(value, reader);
						}
						// The existing child is handed to the nested Read, so a second occurrence
						// of field 1 merges into the same object instead of replacing it.
						Belsavel.Core.ChangeEvents.CellChangeEventMessage originalFieldValue = value.cellChangeEventMessage;
						SubItemToken token = ProtoReader.StartSubItem(reader);
						Belsavel.Core.ChangeEvents.CellChangeEventMessage currentFieldValue = Read(originalFieldValue, reader);
						ProtoReader.EndSubItem(token, reader);
						Belsavel.Core.ChangeEvents.CellChangeEventMessage nextFieldValue = currentFieldValue;
						// The assignment is skipped for a null result, which keeps any child
						// already set.
						if (nextFieldValue != null)
						{
							value.cellChangeEventMessage = nextFieldValue;
						}
						continue;
					}
					case 2:
					{
						if (value == null)
						{
							value = new Belsavel.CellBoard.FertilizeCellCraftQueueSlotChangeEventMessage();
							ProtoReader.NoteObject(value, reader);
						}
						// Scalar fields overwrite: if field 2 arrives twice, first 5 and then 9,
						// craftId ends as 9.
						int currentFieldValue = reader.ReadInt32();
						value.craftId = currentFieldValue;
						continue;
					}
					case 3:
					{
						if (value == null)
						{
							value = new Belsavel.CellBoard.FertilizeCellCraftQueueSlotChangeEventMessage();
							ProtoReader.NoteObject(value, reader);
						}
						int currentFieldValue = reader.ReadInt32();
						value.slotIndex = currentFieldValue;
						continue;
					}
					case 4:
					{
						if (value == null)
						{
							value = new Belsavel.CellBoard.FertilizeCellCraftQueueSlotChangeEventMessage();
							ProtoReader.NoteObject(value, reader);
						}
						Belsavel.Currency.GameCurrencyAmountGroupMessage originalFieldValue2 = value.fertilizeCost;
						SubItemToken token2 = ProtoReader.StartSubItem(reader);
						// Same merge rule as field 1: a cost already on a reused instance is
						// passed in and updated, not discarded.
						Belsavel.Currency.GameCurrencyAmountGroupMessage currentFieldValue2 = Read(originalFieldValue2, reader);
						ProtoReader.EndSubItem(token2, reader);
						Belsavel.Currency.GameCurrencyAmountGroupMessage nextFieldValue2 = currentFieldValue2;
						if (nextFieldValue2 != null)
						{
							value.fertilizeCost = nextFieldValue2;
						}
						continue;
					}
				}
				// Reached only for field numbers with no case; the object is still created, so
				// input holding only unknown fields yields an instance rather than null.
				if (value == null)
				{
					value = new Belsavel.CellBoard.FertilizeCellCraftQueueSlotChangeEventMessage();
					ProtoReader.NoteObject(value, reader);
				}
				// SkipField consumes the unknown field's payload according to its wire type, which
				// leaves the reader on the next header.
				reader.SkipField();
			}
			// Empty input, such as a zero-length sub-item, never enters the loop; this fallback
			// makes the method return a non-null object in every case.
			if (value == null)
			{
				value = new Belsavel.CellBoard.FertilizeCellCraftQueueSlotChangeEventMessage();
				ProtoReader.NoteObject(value, reader);
			}
			return value;
		}
		// Belsavel.Core.ChangeEvents.FertilizeCraftChangeEventMessage
		private static void Write(Belsavel.Core.ChangeEvents.FertilizeCraftChangeEventMessage value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(Belsavel.Core.ChangeEvents.FertilizeCraftChangeEventMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.FertilizeCraftChangeEventMessage), value.GetType());
			}
			// This message has a single field, the cell event as field 1; with a null child the
			// Write emits nothing, giving a zero-length payload when nested.
			Belsavel.Core.ChangeEvents.CellChangeEventMessage fieldObject = value.cellChangeEventMessage;
			if (fieldObject != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(fieldObject, writer);
				Write(fieldObject, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		/// <summary>
		/// Same lazy-create, merge and skip pattern as the read above, but only field 1 is
		/// recognized; any higher field numbers are skipped.
		/// </summary>
		private static Belsavel.Core.ChangeEvents.FertilizeCraftChangeEventMessage Read(Belsavel.Core.ChangeEvents.FertilizeCraftChangeEventMessage value, ProtoReader reader)
		{
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
					{
						if (value == null)
						{
							value = new Belsavel.Core.ChangeEvents.FertilizeCraftChangeEventMessage();
							ProtoReader.NoteObject(value, reader);
						}
						Belsavel.Core.ChangeEvents.CellChangeEventMessage originalFieldValue = value.cellChangeEventMessage;
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// The cell event child is merged in place through its own Read overload,
						// and a null result leaves the member unchanged below.
						Belsavel.Core.ChangeEvents.CellChangeEventMessage currentFieldValue = Read(originalFieldValue, reader);
						ProtoReader.EndSubItem(token, reader);
						Belsavel.Core.ChangeEvents.CellChangeEventMessage nextFieldValue = currentFieldValue;
						if (nextFieldValue != null)
						{
							value.cellChangeEventMessage = nextFieldValue;
						}
						continue;
					}
				}
				// An input carrying only unrecognized fields still produces an instance here
				// before the skip.
				if (value == null)
				{
					value = new Belsavel.Core.ChangeEvents.FertilizeCraftChangeEventMessage();
					ProtoReader.NoteObject(value, reader);
				}
				reader.SkipField();
			}
			if (value == null)
			{
				value = new Belsavel.Core.ChangeEvents.FertilizeCraftChangeEventMessage();
				ProtoReader.NoteObject(value, reader);
			}
			return value;
		}
		// Belsavel.CellBoard.ChangeEvents.FertilizeExpansionChangeEventMessage
		private static void Write(Belsavel.CellBoard.ChangeEvents.FertilizeExpansionChangeEventMessage value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(Belsavel.CellBoard.ChangeEvents.FertilizeExpansionChangeEventMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.CellBoard.ChangeEvents.FertilizeExpansionChangeEventMessage), value.GetType());
			}
			// Here field 1 holds the base ChangeEventMessage, written through that type's own
			// overload rather than the cell-specific one used above.
			Belsavel.Core.ChangeEvents.ChangeEventMessage fieldObject = value.ChangeEventMessage;
			if (fieldObject != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(fieldObject, writer);
				Write(fieldObject, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
			// expansionId is written as field 2 even when zero, so a reader always sees it in the
			// output of this method.
			int fieldValue1 = value.expansionId;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(fieldValue1, writer);
			// A cost of 300 needs two varint bytes, 0xAC 0x02, after the header 0x18 for field 3.
			int fieldValue2 = value.proratedFertilizeCost;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(fieldValue2, writer);
		}
		/// <summary>
		/// Reads fields 1 to 3 in whatever order they arrive; later duplicates of fields 2 or 3
		/// overwrite earlier ones.
		/// </summary>
		private static Belsavel.CellBoard.ChangeEvents.FertilizeExpansionChangeEventMessage Read(Belsavel.CellBoard.ChangeEvents.FertilizeExpansionChangeEventMessage value, ProtoReader reader)
		{
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
					{
						if (value == null)
						{
							value = new Belsavel.CellBoard.ChangeEvents.FertilizeExpansionChangeEventMessage();
							ProtoReader.NoteObject(value, reader);
						}
						Belsavel.Core.ChangeEvents.ChangeEventMessage originalFieldValue = value.ChangeEventMessage;
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// The base event child is merged in place, so a repeated field 1 updates
						// the same object.
						Belsavel.Core.ChangeEvents.ChangeEventMessage currentFieldValue = Read(originalFieldValue, reader);
						ProtoReader.EndSubItem(token, reader);
						Belsavel.Core.ChangeEvents.ChangeEventMessage nextFieldValue = currentFieldValue;
						if (nextFieldValue != null)
						{
							value.ChangeEventMessage = nextFieldValue;
						}
						continue;
					}
					case 2:
					{
						if (value == null)
						{
							value = new Belsavel.CellBoard.ChangeEvents.FertilizeExpansionChangeEventMessage();
							ProtoReader.NoteObject(value, reader);
						}
						int currentFieldValue = reader.ReadInt32();
						value.expansionId = currentFieldValue;
						continue;
					}
					case 3:
					{
						if (value == null)
						{
							value = new Belsavel.CellBoard.ChangeEvents.FertilizeExpansionChangeEventMessage();
							ProtoReader.NoteObject(value, reader);
						}
						int currentFieldValue = reader.ReadInt32();
						value.proratedFertilizeCost = currentFieldValue;
						continue;
					}
				}
				// Unknown numbers create the object if needed and are then skipped.
				if (value == null)
				{
					value = new Belsavel.CellBoard.ChangeEvents.FertilizeExpansionChangeEventMessage();
					ProtoReader.NoteObject(value, reader);
				}
				reader.SkipField();
			}
			if (value == null)
			{
				value = new Belsavel.CellBoard.ChangeEvents.FertilizeExpansionChangeEventMessage();
				ProtoReader.NoteObject(value, reader);
			}
			return value;
		}
		// Belsavel.GlobalCraftQueue.FertilizeGlobalCraftChangeEventMessage
		private static void Write(Belsavel.GlobalCraftQueue.FertilizeGlobalCraftChangeEventMessage value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(Belsavel.GlobalCraftQueue.FertilizeGlobalCraftChangeEventMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.GlobalCraftQueue.FertilizeGlobalCraftChangeEventMessage), value.GetType());
			}
			// Layout: base event as field 1, then four int32 varints as fields 2 to 5. craftId and
			// slotIndex sit at 3 and 4 here, not at 2 and 3 as in the cell craft queue message, so
			// the two layouts are not interchangeable.
			Belsavel.Core.ChangeEvents.ChangeEventMessage fieldObject = value.ChangeEventMessage;
			if (fieldObject != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(fieldObject, writer);
				Write(fieldObject, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
			int fieldValue1 = value.craftQueueId;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(fieldValue1, writer);
			int fieldValue2 = value.craftId;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(fieldValue2, writer);
			int fieldValue3 = value.slotIndex;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(fieldValue3, writer);
			// favorCost is the last field, 5, header 0x28; like the other ints it is written even
			// at zero.
			int fieldValue4 = value.favorCost;
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(fieldValue4, writer);
		}
		/// <summary>
		/// Mirrors the Write above field for field; a field number outside 1 to 5 is skipped rather
		/// than rejected.
		/// </summary>
		private static Belsavel.GlobalCraftQueue.FertilizeGlobalCraftChangeEventMessage Read(Belsavel.GlobalCraftQueue.FertilizeGlobalCraftChangeEventMessage value, ProtoReader reader)
		{
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
					{
						if (value == null)
						{
							value = new Belsavel.GlobalCraftQueue.FertilizeGlobalCraftChangeEventMessage();
							ProtoReader.NoteObject(value, reader);
						}
						Belsavel.Core.ChangeEvents.ChangeEventMessage originalFieldValue = value.ChangeEventMessage;
						SubItemToken token = ProtoReader.StartSubItem(reader);
						Belsavel.Core.ChangeEvents.ChangeEventMessage currentFieldValue = Read(originalFieldValue, reader);
						ProtoReader.EndSubItem(token, reader);
						Belsavel.Core.ChangeEvents.ChangeEventMessage nextFieldValue = currentFieldValue;
						if (nextFieldValue != null)
						{
							value.ChangeEventMessage = nextFieldValue;
						}
						continue;
					}
					case 2:
					{
						if (value == null)
						{
							value = new Belsavel.GlobalCraftQueue.FertilizeGlobalCraftChangeEventMessage();
							ProtoReader.NoteObject(value, reader);
						}
						int currentFieldValue = reader.ReadInt32();
						// Field 2 maps to craftQueueId here, so a payload written for the cell
						// craft queue message would land its craftId in this member.
						value.craftQueueId = currentFieldValue;
						continue;
					}
					case 3:
					{
						if (value == null)
						{
							value = new Belsavel.GlobalCraftQueue.FertilizeGlobalCraftChangeEventMessage();
							ProtoReader.NoteObject(value, reader);
						}
						int currentFieldValue = reader.ReadInt32();
						value.craftId = currentFieldValue;
						continue;
					}
					case 4:
					{
						if (value == null)
						{
							value = new Belsavel.GlobalCraftQueue.FertilizeGlobalCraftChangeEventMessage();
							ProtoReader.NoteObject(value, reader);
						}
						int currentFieldValue = reader.ReadInt32();
						value.slotIndex = currentFieldValue;
						continue;
					}
					case 5:
					{
						if (value == null)
						{
							value = new Belsavel.GlobalCraftQueue.FertilizeGlobalCraftChangeEventMessage();
							ProtoReader.NoteObject(value, reader);
						}
						int currentFieldValue = reader.ReadInt32();
						value.favorCost = currentFieldValue;
						continue;
					}
				}
				// As in the other reads, the instance exists before SkipField runs, so
				// unknown-only input still yields an object.
				if (value == null)
				{
					value = new Belsavel.GlobalCraftQueue.FertilizeGlobalCraftChangeEventMessage();
					ProtoReader.NoteObject(value, reader);
				}
				reader.SkipField();
			}
			if (value == null)
			{
				value = new Belsavel.GlobalCraftQueue.FertilizeGlobalCraftChangeEventMessage();
				ProtoReader.NoteObject(value, reader);
			}
			return value;
		}
		// Belsavel.Social.ForeignUserInfoMessage
		private static void Write(Belsavel.Social.ForeignUserInfoMessage value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(Belsavel.Social.ForeignUserInfoMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Social.ForeignUserInfoMessage), value.GetType());
			}
			// userId is written as an int64 varint under field 1 (header 0x08) even when zero.
			long fieldValue1 = value.userId;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt64(fieldValue1, writer);
			string fieldValue2 = value.name;
			// A null name is left out entirely; a non-null one is written as a length-prefixed
			// UTF-8 string under field 2 (header 0x12).
			if (fieldValue2 != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(fieldValue2, writer);
			}
			string fieldValue3 = value.fbuid;
			if (fieldValue3 != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(fieldValue3, writer);
			}
			// level is an int32 varint under field 4 (header 0x20), always written.
			int fieldValue4 = value.level;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(fieldValue4, writer);
		}
		/// <summary>
		/// Fills userId, name, fbuid and level from fields 1 to 4; other field numbers are skipped.
		/// </summary>
		private static Belsavel.Social.ForeignUserInfoMessage Read(Belsavel.Social.ForeignUserInfoMessage value, ProtoReader reader)
		{
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
					{
						if (value == null)
						{
							value = new Belsavel.Social.ForeignUserInfoMessage();
							ProtoReader.NoteObject(value, reader);
						}
						long currentFieldValue = reader.ReadInt64();
						value.userId = currentFieldValue;
						continue;
					}
					case 2:
					{
						if (value == null)
						{
							value = new Belsavel.Social.ForeignUserInfoMessage();
							ProtoReader.NoteObject(value, reader);
						}
						string currentFieldValue = reader.ReadString();
						// A null result is not assigned, so a name already on a reused instance
						// stays in place.
						if (currentFieldValue != null)
						{
							value.name = currentFieldValue;
						}
						continue;
					}
					case 3:
					{
						if (value == null)
						{
							value = new Belsavel.Social.ForeignUserInfoMessage();
							ProtoReader.NoteObject(value, reader);
						}
						string currentFieldValue = reader.ReadString();
						if (currentFieldValue != null)
						{
							value.fbuid = currentFieldValue;
						}
						continue;
					}
					case 4:
					{
						if (value == null)
						{
							value = new Belsavel.Social.ForeignUserInfoMessage();
							ProtoReader.NoteObject(value, reader);
						}
						// Overwrites level on each occurrence of field 4; the last value read
						// wins.
						int currentFieldValue = reader.ReadInt32();
						value.level = currentFieldValue;
						continue;
					}
				}
				if (value == null)
				{
					value = new Belsavel.Social.ForeignUserInfoMessage();
					ProtoReader.NoteObject(value, reader);
				}
				reader.SkipField();
			}
			if (value == null)
			{
				value = new Belsavel.Social.ForeignUserInfoMessage();
				ProtoReader.NoteObject(value, reader);
			}
			return value;
		}
		// Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage
		private static void Write(Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage value, ProtoWriter writer)
		{
			// Exact type check as in every Write here; a subclass instance throws.
			if (value.GetType() != typeof(Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage), value.GetType());
			}
			// The three summary floats go out as Fixed32, four data bytes each after a header such
			// as 0x0D for field 1, whatever the value.
			float fieldValue1 = value.fpsAvg;
			ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(fieldValue1, writer);
			float fieldValue2 = value.fpsStdDeviation;
			ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(fieldValue2, writer);
			float fieldValue3 = value.fpsMin;
			ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(fieldValue3, writer);
			// Arrays are written unpacked, with a header before every element: fpsBuckets {10, 20,
			// 30} becomes 0x20 0x0A 0x20 0x14 0x20 0x1E. A null array writes nothing, and so does
			// an empty one, so the two look the same on the wire.
			int[] fieldValueList1 = value.fpsBuckets;
			if (fieldValueList1 != null)
			{
				foreach (int current in fieldValueList1)
				{
					ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
					ProtoWriter.WriteInt32(current, writer);
				}
			}
			// fpsBucketCounts and fpsBucketTimes are written separately from fpsBuckets; nothing
			// here checks that the three arrays have equal lengths, and each keeps its own element
			// order.
			int[] fieldValueList2 = value.fpsBucketCounts;
			if (fieldValueList2 != null)
			{
				foreach (int current2 in fieldValueList2)
				{
					ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
					ProtoWriter.WriteInt32(current2, writer);
				}
			}
			// Each float element costs five bytes, the header 0x35 for field 6 plus four data
			// bytes, since a header is repeated per element.
			float[] fieldValueList3 = value.fpsBucketTimes;
			if (fieldValueList3 != null)
			{
				foreach (float current3 in fieldValueList3)
				{
					ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, writer);
					ProtoWriter.WriteSingle(current3, writer);
				}
			}
			// The frame time statistics follow as fields 7 to 9, all Fixed32 and always written.
			float fieldValue4 = value.frameTimeAvg;
			ProtoWriter.WriteFieldHeader(7, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(fieldValue4, writer);
			float fieldValue5 = value.frameTimeMax;
			ProtoWriter.WriteFieldHeader(8, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(fieldValue5, writer);
			float fieldValue6 = value.frameTimeStdDeviation;
			ProtoWriter.WriteFieldHeader(9, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(fieldValue6, writer);
			// drawCallCount and batchCount are floats, so they are written as Fixed32 like the
			// timing values, not as varints; field 10 has header 0x55 and field 11 has 0x5D.
			float fieldValue7 = value.drawCallCount;
			ProtoWriter.WriteFieldHeader(10, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(fieldValue7, writer);
			float fieldValue8 = value.batchCount;
			ProtoWriter.WriteFieldHeader(11, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(fieldValue8, writer);
		}
	}
}
