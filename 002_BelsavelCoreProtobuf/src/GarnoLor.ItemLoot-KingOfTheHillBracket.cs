/*
 * Serializes and deserializes several item-related message classes and a king-of-the-hill bracket
 * message to and from the protobuf wire format, using protobuf-net's ProtoWriter and ProtoReader
 * inside a TypeModel subclass. Each Write method rejects subclasses and then emits fields in
 * ascending field-number order. Each Read method loops over field headers and dispatches on the
 * field number. It creates the target lazily on the first header, overwrites scalars, appends
 * repeated values to whatever collection the target already holds, and skips unknown fields.
 * Nested messages are framed with StartSubItem and EndSubItem around a call to the matching Write
 * or Read overload, so these overloads call one another for nested types.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using Belsavel.Loot;
using Belsavel.Items;
using Belsavel.EntityComponentSystem;
using Belsavel.Core;
using Belsavel.LimitedTimeEvents.KingOfTheHill;
using Belsavel.Social;
using Belsavel.Puzzle;

namespace Belsavel.Core.Protobuf
{
	public sealed partial class GarnoLor : TypeModel
	{
		/// <summary>
		/// Writes all eleven fields of an ItemLootMessage. Integer fields are written
		/// unconditionally, so a zero still costs a header and a value byte. String and array
		/// fields are written only when non-null.
		/// </summary>
		private static void Write(ItemLootMessage a, ProtoWriter b)
		{
			// The check requires the exact type: a subclass instance raises an exception through
			// ThrowUnexpectedSubtype instead of being written as the base type.
			if (a.GetType() != typeof(ItemLootMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(ItemLootMessage), a.GetType());
			}
			int num = a.id;
			// Int32 values go out as varints, so small non-negative ids take one or two bytes,
			// while a negative value takes ten bytes under standard protobuf int32 encoding.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteInt32(num, b);
			int num2 = a.itemId;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoWriter.WriteInt32(num2, b);
			int num3 = a.secondaryItemId;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoWriter.WriteInt32(num3, b);
			string text = a.changeEvent;
			if (text != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, b);
				ProtoWriter.WriteString(text, b);
			}
			// Repeated ints are written unpacked, with one field-5 header per element. An array of
			// three ids produces three separate field-5 entries, and a null or empty array writes
			// nothing.
			int[] array = a.activeQuestIds;
			if (array != null)
			{
				int[] array2 = array;
				for (int i = 0; i < array2.Length; i++)
				{
					int num4 = array2[i];
					ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
					ProtoWriter.WriteInt32(num4, b);
				}
			}
			int num5 = a.startTime;
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
			ProtoWriter.WriteInt32(num5, b);
			int num6 = a.endTime;
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
			ProtoWriter.WriteInt32(num6, b);
			int num7 = a.minLevel;
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
			ProtoWriter.WriteInt32(num7, b);
			int num8 = a.maxLevel;
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, b);
			ProtoWriter.WriteInt32(num8, b);
			// Null elements inside the array are dropped rather than written. A round trip of
			// ["a", null, "b"] therefore comes back as ["a", "b"], shifting the later keys'
			// positions.
			string[] array3 = a.lootEntryKeys;
			if (array3 != null)
			{
				string[] array4 = array3;
				for (int j = 0; j < array4.Length; j++)
				{
					string text2 = array4[j];
					if (text2 != null)
					{
						ProtoWriter.WriteFieldHeader(10, WireType.String, b);
						ProtoWriter.WriteString(text2, b);
					}
				}
			}
			int num9 = a.activeWorldEventId;
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, b);
			ProtoWriter.WriteInt32(num9, b);
		}

		/// <summary>
		/// Reads an ItemLootMessage into the instance passed in or, when a is null, into one
		/// created on the first field header. The loop ends when ReadFieldHeader returns 0, which
		/// marks the end of the current message or sub-item.
		/// </summary>
		private static ItemLootMessage Read(ItemLootMessage a, ProtoReader b)
		{
			int fieldNumber;
			while ((fieldNumber = b.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
				case 1:
				{
					// Lazy creation: NoteObject registers the new instance with the reader so
					// reference tracking can resolve it. This same guard is repeated in every
					// case.
					if (a == null)
					{
						ItemLootMessage itemLootMessage = new ItemLootMessage();
						ProtoReader.NoteObject(itemLootMessage, b);
						a = itemLootMessage;
					}
					// Scalar fields are overwritten, so if field 1 appears twice in the stream the
					// last value wins.
					int id = b.ReadInt32();
					a.id = id;
					continue;
				}
				case 2:
				{
					if (a == null)
					{
						ItemLootMessage itemLootMessage2 = new ItemLootMessage();
						ProtoReader.NoteObject(itemLootMessage2, b);
						a = itemLootMessage2;
					}
					int itemId = b.ReadInt32();
					a.itemId = itemId;
					continue;
				}
				case 3:
				{
					if (a == null)
					{
						ItemLootMessage itemLootMessage3 = new ItemLootMessage();
						ProtoReader.NoteObject(itemLootMessage3, b);
						a = itemLootMessage3;
					}
					int secondaryItemId = b.ReadInt32();
					a.secondaryItemId = secondaryItemId;
					continue;
				}
				case 4:
				{
					if (a == null)
					{
						ItemLootMessage itemLootMessage4 = new ItemLootMessage();
						ProtoReader.NoteObject(itemLootMessage4, b);
						a = itemLootMessage4;
					}
					string text = b.ReadString();
					// A null string from the reader leaves the current changeEvent value
					// untouched.
					if (text != null)
					{
						a.changeEvent = text;
					}
					continue;
				}
				case 5:
				{
					if (a == null)
					{
						ItemLootMessage itemLootMessage5 = new ItemLootMessage();
						ProtoReader.NoteObject(itemLootMessage5, b);
						a = itemLootMessage5;
					}
					// Field 5 may arrive unpacked (one Variant entry per value) or packed (one
					// length-delimited block). Both forms are collected into list and then
					// appended after any ids the target already holds.
					int[] array = a.activeQuestIds;
					int[] array2;
					List<int> list = new List<int>();
					if (b.WireType != WireType.String)
					{
						// TryReadFieldHeader consumes the next header only when it carries the
						// same field number. A run of consecutive field-5 entries is therefore
						// read in one pass, and any other header is left for the outer loop.
						fieldNumber = b.FieldNumber;
						do
						{
							list.Add(b.ReadInt32());
						}
						while (b.TryReadFieldHeader(fieldNumber));
					}
					else
					{
						// In the packed form, HasSubValue keeps returning true until the
						// length-prefixed block is used up, and EndSubItem then returns the reader
						// to the enclosing message.
						SubItemToken token = ProtoReader.StartSubItem(b);
						while (ProtoReader.HasSubValue(WireType.Variant, b))
						{
							list.Add(b.ReadInt32());
						}
						ProtoReader.EndSubItem(token, b);
					}
					int[] array3 = array;
					int num;
					if (array == null)
					{
						num = 0;
					}
					else
					{
						num = array3.Length;
					}
					// fieldNumber is reused here to hold the existing array length. The outer
					// while reassigns it from ReadFieldHeader before it is used again as a field
					// number. Example: existing [4, 7] plus incoming [9] gives a new array of
					// length 3 filled as [4, 7, 9].
					fieldNumber = num;
					array2 = new int[fieldNumber + list.Count];
					if (fieldNumber != 0)
					{
						array.CopyTo(array2, 0);
					}
					list.CopyTo(array2, fieldNumber);
					if (array2 != null)
					{
						a.activeQuestIds = array2;
					}
					continue;
				}
				case 6:
				{
					if (a == null)
					{
						ItemLootMessage itemLootMessage6 = new ItemLootMessage();
						ProtoReader.NoteObject(itemLootMessage6, b);
						a = itemLootMessage6;
					}
					int startTime = b.ReadInt32();
					a.startTime = startTime;
					continue;
				}
				case 7:
				{
					if (a == null)
					{
						ItemLootMessage itemLootMessage7 = new ItemLootMessage();
						ProtoReader.NoteObject(itemLootMessage7, b);
						a = itemLootMessage7;
					}
					int endTime = b.ReadInt32();
					a.endTime = endTime;
					continue;
				}
				case 8:
				{
					if (a == null)
					{
						ItemLootMessage itemLootMessage8 = new ItemLootMessage();
						ProtoReader.NoteObject(itemLootMessage8, b);
						a = itemLootMessage8;
					}
					int minLevel = b.ReadInt32();
					a.minLevel = minLevel;
					continue;
				}
				case 9:
				{
					if (a == null)
					{
						ItemLootMessage itemLootMessage9 = new ItemLootMessage();
						ProtoReader.NoteObject(itemLootMessage9, b);
						a = itemLootMessage9;
					}
					int maxLevel = b.ReadInt32();
					a.maxLevel = maxLevel;
					continue;
				}
				case 10:
				{
					if (a == null)
					{
						ItemLootMessage itemLootMessage10 = new ItemLootMessage();
						ProtoReader.NoteObject(itemLootMessage10, b);
						a = itemLootMessage10;
					}
					// Field 10 is read only in unpacked form, one string per header, and appended
					// to the existing keys the same way as field 5. Existing ["x"] plus incoming
					// "y" and "z" yields ["x", "y", "z"].
					string[] array4 = a.lootEntryKeys;
					string[] array5;
					List<string> list2 = new List<string>();
					fieldNumber = b.FieldNumber;
					do
					{
						list2.Add(b.ReadString());
					}
					while (b.TryReadFieldHeader(fieldNumber));
					string[] array6 = array4;
					int num2;
					if (array4 == null)
					{
						num2 = 0;
					}
					else
					{
						num2 = array6.Length;
					}
					fieldNumber = num2;
					array5 = new string[fieldNumber + list2.Count];
					if (fieldNumber != 0)
					{
						array4.CopyTo(array5, 0);
					}
					list2.CopyTo(array5, fieldNumber);
					if (array5 != null)
					{
						a.lootEntryKeys = array5;
					}
					continue;
				}
				case 11:
				{
					if (a == null)
					{
						ItemLootMessage itemLootMessage11 = new ItemLootMessage();
						ProtoReader.NoteObject(itemLootMessage11, b);
						a = itemLootMessage11;
					}
					int activeWorldEventId = b.ReadInt32();
					a.activeWorldEventId = activeWorldEventId;
					continue;
				}
				}
				// An unknown field number still forces an instance to exist. SkipField then
				// discards the payload according to its wire type, so input carrying extra fields
				// still reads.
				if (a == null)
				{
					ItemLootMessage itemLootMessage12 = new ItemLootMessage();
					ProtoReader.NoteObject(itemLootMessage12, b);
					a = itemLootMessage12;
				}
				b.SkipField();
			}
			// A message with no headers at all still returns a fresh default instance, so this
			// method never returns null.
			if (a == null)
			{
				ItemLootMessage itemLootMessage13 = new ItemLootMessage();
				ProtoReader.NoteObject(itemLootMessage13, b);
				a = itemLootMessage13;
			}
			return a;
		}

		/// <summary>
		/// Writes ItemMessage fields 1 to 6. The three ints are always written; name, icon and
		/// labelReplacement are written only when non-null.
		/// </summary>
		private static void Write(ItemMessage a, ProtoWriter b)
		{
			if (a.GetType() != typeof(ItemMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(ItemMessage), a.GetType());
			}
			int num = a.itemId;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteInt32(num, b);
			string text = a.name;
			if (text != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, b);
				ProtoWriter.WriteString(text, b);
			}
			int num2 = a.quantity;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoWriter.WriteInt32(num2, b);
			string text2 = a.icon;
			if (text2 != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, b);
				ProtoWriter.WriteString(text2, b);
			}
			string text3 = a.labelReplacement;
			if (text3 != null)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, b);
				ProtoWriter.WriteString(text3, b);
			}
			int num3 = a.bonusAmount;
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
			ProtoWriter.WriteInt32(num3, b);
		}

		/// <summary>
		/// Reads ItemMessage with the same lazy-create, overwrite-scalars, skip-unknown pattern as
		/// the ItemLootMessage reader. A null string leaves the matching member as it was.
		/// </summary>
		private static ItemMessage Read(ItemMessage a, ProtoReader b)
		{
			int fieldNumber;
			while ((fieldNumber = b.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
				case 1:
				{
					if (a == null)
					{
						ItemMessage itemMessage = new ItemMessage();
						ProtoReader.NoteObject(itemMessage, b);
						a = itemMessage;
					}
					int itemId = b.ReadInt32();
					a.itemId = itemId;
					continue;
				}
				case 2:
				{
					if (a == null)
					{
						ItemMessage itemMessage2 = new ItemMessage();
						ProtoReader.NoteObject(itemMessage2, b);
						a = itemMessage2;
					}
					string text = b.ReadString();
					if (text != null)
					{
						a.name = text;
					}
					continue;
				}
				case 3:
				{
					if (a == null)
					{
						ItemMessage itemMessage3 = new ItemMessage();
						ProtoReader.NoteObject(itemMessage3, b);
						a = itemMessage3;
					}
					int quantity = b.ReadInt32();
					a.quantity = quantity;
					continue;
				}
				case 4:
				{
					if (a == null)
					{
						ItemMessage itemMessage4 = new ItemMessage();
						ProtoReader.NoteObject(itemMessage4, b);
						a = itemMessage4;
					}
					string text2 = b.ReadString();
					if (text2 != null)
					{
						a.icon = text2;
					}
					continue;
				}
				case 5:
				{
					if (a == null)
					{
						ItemMessage itemMessage5 = new ItemMessage();
						ProtoReader.NoteObject(itemMessage5, b);
						a = itemMessage5;
					}
					string text3 = b.ReadString();
					if (text3 != null)
					{
						a.labelReplacement = text3;
					}
					continue;
				}
				case 6:
				{
					if (a == null)
					{
						ItemMessage itemMessage6 = new ItemMessage();
						ProtoReader.NoteObject(itemMessage6, b);
						a = itemMessage6;
					}
					int bonusAmount = b.ReadInt32();
					a.bonusAmount = bonusAmount;
					continue;
				}
				}
				if (a == null)
				{
					ItemMessage itemMessage7 = new ItemMessage();
					ProtoReader.NoteObject(itemMessage7, b);
					a = itemMessage7;
				}
				b.SkipField();
			}
			if (a == null)
			{
				ItemMessage itemMessage8 = new ItemMessage();
				ProtoReader.NoteObject(itemMessage8, b);
				a = itemMessage8;
			}
			return a;
		}

		/// <summary>
		/// ItemPartMessage has two int fields, and both are always written, even when zero.
		/// </summary>
		private static void Write(ItemPartMessage a, ProtoWriter b)
		{
			if (a.GetType() != typeof(ItemPartMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(ItemPartMessage), a.GetType());
			}
			int num = a.partId;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteInt32(num, b);
			int num2 = a.quantity;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoWriter.WriteInt32(num2, b);
		}

		/// <summary>
		/// Reads part id and quantity; an empty input yields a default instance with both at their
		/// defaults.
		/// </summary>
		private static ItemPartMessage Read(ItemPartMessage a, ProtoReader b)
		{
			int fieldNumber;
			while ((fieldNumber = b.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
				case 1:
				{
					if (a == null)
					{
						ItemPartMessage itemPartMessage = new ItemPartMessage();
						ProtoReader.NoteObject(itemPartMessage, b);
						a = itemPartMessage;
					}
					int partId = b.ReadInt32();
					a.partId = partId;
					continue;
				}
				case 2:
				{
					if (a == null)
					{
						ItemPartMessage itemPartMessage2 = new ItemPartMessage();
						ProtoReader.NoteObject(itemPartMessage2, b);
						a = itemPartMessage2;
					}
					int quantity = b.ReadInt32();
					a.quantity = quantity;
					continue;
				}
				}
				if (a == null)
				{
					ItemPartMessage itemPartMessage3 = new ItemPartMessage();
					ProtoReader.NoteObject(itemPartMessage3, b);
					a = itemPartMessage3;
				}
				b.SkipField();
			}
			if (a == null)
			{
				ItemPartMessage itemPartMessage4 = new ItemPartMessage();
				ProtoReader.NoteObject(itemPartMessage4, b);
				a = itemPartMessage4;
			}
			return a;
		}

		/// <summary>
		/// Writes item id and quantity as fields 1 and 2, unconditionally.
		/// </summary>
		private static void Write(ItemQuantityMessage a, ProtoWriter b)
		{
			if (a.GetType() != typeof(ItemQuantityMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(ItemQuantityMessage), a.GetType());
			}
			int num = a.itemId;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteInt32(num, b);
			int num2 = a.quantity;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoWriter.WriteInt32(num2, b);
		}

		/// <summary>
		/// Two-field reader for ItemQuantityMessage. Repeated headers overwrite earlier values, and
		/// unknown fields are skipped.
		/// </summary>
		private static ItemQuantityMessage Read(ItemQuantityMessage a, ProtoReader b)
		{
			int fieldNumber;
			while ((fieldNumber = b.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
				case 1:
				{
					if (a == null)
					{
						ItemQuantityMessage itemQuantityMessage = new ItemQuantityMessage();
						ProtoReader.NoteObject(itemQuantityMessage, b);
						a = itemQuantityMessage;
					}
					int itemId = b.ReadInt32();
					a.itemId = itemId;
					continue;
				}
				case 2:
				{
					if (a == null)
					{
						ItemQuantityMessage itemQuantityMessage2 = new ItemQuantityMessage();
						ProtoReader.NoteObject(itemQuantityMessage2, b);
						a = itemQuantityMessage2;
					}
					int quantity = b.ReadInt32();
					a.quantity = quantity;
					continue;
				}
				}
				if (a == null)
				{
					ItemQuantityMessage itemQuantityMessage3 = new ItemQuantityMessage();
					ProtoReader.NoteObject(itemQuantityMessage3, b);
					a = itemQuantityMessage3;
				}
				b.SkipField();
			}
			if (a == null)
			{
				ItemQuantityMessage itemQuantityMessage4 = new ItemQuantityMessage();
				ProtoReader.NoteObject(itemQuantityMessage4, b);
				a = itemQuantityMessage4;
			}
			return a;
		}

		/// <summary>
		/// Each requirement is written as its own length-delimited field-1 entry. StartSubItem
		/// opens the nested frame, the nested Write fills its body, and EndSubItem completes the
		/// length prefix.
		/// </summary>
		private static void Write(ItemRequirementComponentMessage a, ProtoWriter b)
		{
			if (a.GetType() != typeof(ItemRequirementComponentMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(ItemRequirementComponentMessage), a.GetType());
			}
			List<ItemRequirementMessage> requirements = a.requirements;
			if (requirements != null)
			{
				List<ItemRequirementMessage> list = requirements;
				foreach (ItemRequirementMessage current in list)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, b);
					SubItemToken token = ProtoWriter.StartSubItem(current, b);
					GarnoLor.Write(current, b);
					ProtoWriter.EndSubItem(token, b);
				}
			}
		}

		/// <summary>
		/// Reads the requirement list, adding every nested entry to a.requirements when that list
		/// already exists, or to a newly created list otherwise.
		/// </summary>
		private static ItemRequirementComponentMessage Read(ItemRequirementComponentMessage a, ProtoReader b)
		{
			int fieldNumber;
			while ((fieldNumber = b.ReadFieldHeader()) > 0)
			{
				if (fieldNumber == 1)
				{
					if (a == null)
					{
						ItemRequirementComponentMessage itemRequirementComponentMessage = new ItemRequirementComponentMessage();
						ProtoReader.NoteObject(itemRequirementComponentMessage, b);
						a = itemRequirementComponentMessage;
					}
					List<ItemRequirementMessage> list = a.requirements;
					// list2 keeps the original reference so the code can later tell whether a new
					// list had to be created.
					List<ItemRequirementMessage> list2 = list;
					if (list == null)
					{
						list = new List<ItemRequirementMessage>();
					}
					fieldNumber = b.FieldNumber;
					do
					{
						List<ItemRequirementMessage> targetList = list;
						SubItemToken token = ProtoReader.StartSubItem(b);
						// Passing null makes the nested reader build a fresh
						// ItemRequirementMessage for each entry. The sub-item token limits that
						// reader to the entry's own bytes.
						ItemRequirementMessage itemRequirementMessage = GarnoLor.Read((ItemRequirementMessage)null, b);
						ProtoReader.EndSubItem(token, b);
						targetList.Add(itemRequirementMessage);
					}
					while (b.TryReadFieldHeader(fieldNumber));
					// If the original list existed, items were added to it in place, list2 equals
					// list, and no assignment is needed. If it was null, the new list differs and
					// is assigned. Example: null requirements plus two entries ends with
					// a.requirements set to a new two-element list.
					list2 = ((list2 == list) ? null : list);
					if (list2 != null)
					{
						a.requirements = list2;
					}
				}
				else
				{
					if (a == null)
					{
						ItemRequirementComponentMessage itemRequirementComponentMessage2 = new ItemRequirementComponentMessage();
						ProtoReader.NoteObject(itemRequirementComponentMessage2, b);
						a = itemRequirementComponentMessage2;
					}
					b.SkipField();
				}
			}
			if (a == null)
			{
				ItemRequirementComponentMessage itemRequirementComponentMessage3 = new ItemRequirementComponentMessage();
				ProtoReader.NoteObject(itemRequirementComponentMessage3, b);
				a = itemRequirementComponentMessage3;
			}
			return a;
		}

		/// <summary>
		/// Three int fields are always written, so a zero fulfilledCount is still sent explicitly.
		/// </summary>
		private static void Write(ItemRequirementMessage a, ProtoWriter b)
		{
			if (a.GetType() != typeof(ItemRequirementMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(ItemRequirementMessage), a.GetType());
			}
			int num = a.itemId;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteInt32(num, b);
			int num2 = a.requiredCount;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoWriter.WriteInt32(num2, b);
			int num3 = a.fulfilledCount;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoWriter.WriteInt32(num3, b);
		}

		/// <summary>
		/// Reads itemId, requiredCount and fulfilledCount. Each is overwritten if repeated, and
		/// other field numbers are skipped.
		/// </summary>
		private static ItemRequirementMessage Read(ItemRequirementMessage a, ProtoReader b)
		{
			int fieldNumber;
			while ((fieldNumber = b.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
				case 1:
				{
					if (a == null)
					{
						ItemRequirementMessage itemRequirementMessage = new ItemRequirementMessage();
						ProtoReader.NoteObject(itemRequirementMessage, b);
						a = itemRequirementMessage;
					}
					int itemId = b.ReadInt32();
					a.itemId = itemId;
					continue;
				}
				case 2:
				{
					if (a == null)
					{
						ItemRequirementMessage itemRequirementMessage2 = new ItemRequirementMessage();
						ProtoReader.NoteObject(itemRequirementMessage2, b);
						a = itemRequirementMessage2;
					}
					int requiredCount = b.ReadInt32();
					a.requiredCount = requiredCount;
					continue;
				}
				case 3:
				{
					if (a == null)
					{
						ItemRequirementMessage itemRequirementMessage3 = new ItemRequirementMessage();
						ProtoReader.NoteObject(itemRequirementMessage3, b);
						a = itemRequirementMessage3;
					}
					int fulfilledCount = b.ReadInt32();
					a.fulfilledCount = fulfilledCount;
					continue;
				}
				}
				if (a == null)
				{
					ItemRequirementMessage itemRequirementMessage4 = new ItemRequirementMessage();
					ProtoReader.NoteObject(itemRequirementMessage4, b);
					a = itemRequirementMessage4;
				}
				b.SkipField();
			}
			if (a == null)
			{
				ItemRequirementMessage itemRequirementMessage5 = new ItemRequirementMessage();
				ProtoReader.NoteObject(itemRequirementMessage5, b);
				a = itemRequirementMessage5;
			}
			return a;
		}

		/// <summary>
		/// Board summaries are written as repeated nested messages under field 1, one
		/// length-delimited entry per list element, in list order.
		/// </summary>
		private static void Write(ItemSummariesMessage a, ProtoWriter b)
		{
			if (a.GetType() != typeof(ItemSummariesMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(ItemSummariesMessage), a.GetType());
			}
			List<BoardItemSummariesMessage> boardSummaries = a.boardSummaries;
			if (boardSummaries != null)
			{
				List<BoardItemSummariesMessage> list = boardSummaries;
				foreach (BoardItemSummariesMessage current in list)
				{
					// Field 1 uses the String wire type because each nested summary is
					// length-delimited.
					ProtoWriter.WriteFieldHeader(1, WireType.String, b);
					SubItemToken token = ProtoWriter.StartSubItem(current, b);
					GarnoLor.Write(current, b);
					ProtoWriter.EndSubItem(token, b);
				}
			}
		}

		/// <summary>
		/// Mirrors the requirements reader. Nested entries are read with a null target and
		/// appended, and a new list is assigned only when none existed before.
		/// </summary>
		private static ItemSummariesMessage Read(ItemSummariesMessage a, ProtoReader b)
		{
			int fieldNumber;
			while ((fieldNumber = b.ReadFieldHeader()) > 0)
			{
				if (fieldNumber == 1)
				{
					if (a == null)
					{
						ItemSummariesMessage itemSummariesMessage = new ItemSummariesMessage();
						ProtoReader.NoteObject(itemSummariesMessage, b);
						a = itemSummariesMessage;
					}
					List<BoardItemSummariesMessage> list = a.boardSummaries;
					List<BoardItemSummariesMessage> list2 = list;
					if (list == null)
					{
						list = new List<BoardItemSummariesMessage>();
					}
					fieldNumber = b.FieldNumber;
					do
					{
						List<BoardItemSummariesMessage> targetList = list;
						SubItemToken token = ProtoReader.StartSubItem(b);
						BoardItemSummariesMessage boardItemSummariesMessage = GarnoLor.Read((BoardItemSummariesMessage)null, b);
						ProtoReader.EndSubItem(token, b);
						targetList.Add(boardItemSummariesMessage);
					}
					while (b.TryReadFieldHeader(fieldNumber));
					list2 = ((list2 == list) ? null : list);
					if (list2 != null)
					{
						a.boardSummaries = list2;
					}
				}
				else
				{
					if (a == null)
					{
						ItemSummariesMessage itemSummariesMessage2 = new ItemSummariesMessage();
						ProtoReader.NoteObject(itemSummariesMessage2, b);
						a = itemSummariesMessage2;
					}
					b.SkipField();
				}
			}
			if (a == null)
			{
				ItemSummariesMessage itemSummariesMessage3 = new ItemSummariesMessage();
				ProtoReader.NoteObject(itemSummariesMessage3, b);
				a = itemSummariesMessage3;
			}
			return a;
		}

		/// <summary>
		/// Writes a KingOfTheHillBracketMessage. id (field 1) and enthronementTime (field 5) go
		/// through WriteInt64, while promotionEventId and the intervals use WriteInt32. Nested
		/// messages and lists are written only when non-null.
		/// </summary>
		private static void Write(KingOfTheHillBracketMessage a, ProtoWriter b)
		{
			if (a.GetType() != typeof(KingOfTheHillBracketMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(KingOfTheHillBracketMessage), a.GetType());
			}
			long num = a.id;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteInt64(num, b);
			int num2 = a.promotionEventId;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoWriter.WriteInt32(num2, b);
			// A single optional nested message: when null the field is omitted entirely rather
			// than written as an empty sub-item.
			ForeignUserInfoMessage currentKingUserInfo = a.currentKingUserInfo;
			if (currentKingUserInfo != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, b);
				SubItemToken token = ProtoWriter.StartSubItem(currentKingUserInfo, b);
				GarnoLor.Write(currentKingUserInfo, b);
				ProtoWriter.EndSubItem(token, b);
			}
			// Recent kings repeat field 4, one sub-item per element, in list order.
			List<ForeignUserInfoMessage> recentKingUserInfos = a.recentKingUserInfos;
			if (recentKingUserInfos != null)
			{
				List<ForeignUserInfoMessage> list = recentKingUserInfos;
				foreach (ForeignUserInfoMessage current in list)
				{
					ProtoWriter.WriteFieldHeader(4, WireType.String, b);
					SubItemToken token = ProtoWriter.StartSubItem(current, b);
					GarnoLor.Write(current, b);
					ProtoWriter.EndSubItem(token, b);
				}
			}
			long num3 = a.enthronementTime;
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
			ProtoWriter.WriteInt64(num3, b);
			// Enthronement and dethronement rewards share the PuzzleItemRewardListMessage type but
			// use separate field numbers, 6 and 7.
			PuzzleItemRewardListMessage enthronementRewards = a.enthronementRewards;
			if (enthronementRewards != null)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.String, b);
				SubItemToken token = ProtoWriter.StartSubItem(enthronementRewards, b);
				GarnoLor.Write(enthronementRewards, b);
				ProtoWriter.EndSubItem(token, b);
			}
			PuzzleItemRewardListMessage dethronementRewards = a.dethronementRewards;
			if (dethronementRewards != null)
			{
				ProtoWriter.WriteFieldHeader(7, WireType.String, b);
				SubItemToken token = ProtoWriter.StartSubItem(dethronementRewards, b);
				GarnoLor.Write(dethronementRewards, b);
				ProtoWriter.EndSubItem(token, b);
			}
			// Intervals are written unpacked, one field-8 header per int. An empty or null list
			// writes nothing.
			List<int> dethronementIntervals = a.dethronementIntervals;
			if (dethronementIntervals != null)
			{
				List<int> list2 = dethronementIntervals;
				foreach (int current2 in list2)
				{
					ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
					ProtoWriter.WriteInt32(current2, b);
				}
			}
			// Leaderboard rewards are written last as nested field 9, only when present.
			KingOfTheHillLeaderboardRewardDictionaryMessage leaderboardRewards = a.leaderboardRewards;
			if (leaderboardRewards != null)
			{
				ProtoWriter.WriteFieldHeader(9, WireType.String, b);
				SubItemToken token = ProtoWriter.StartSubItem(leaderboardRewards, b);
				GarnoLor.Write(leaderboardRewards, b);
				ProtoWriter.EndSubItem(token, b);
			}
		}
	}
}
