/*
 * Converts several message types to and from the protocol buffer wire format through
 * protobuf-net's ProtoReader and ProtoWriter, as static Read and Write overloads on a TypeModel
 * partial class. Each Write checks that the runtime type is exact, then emits fields in ascending
 * field number, and recurses into the matching Write overload for nested messages and array
 * elements, which it frames as length-delimited sub-items. Each Read loops over field headers
 * until the reader reports none left, dispatches on the field number, and skips fields it does not
 * know. Overloads find each other by parameter type, so the field numbers and wire types in a Read
 * must match those in the Write for the same type. Reads create their target lazily, register it
 * with the reader, and end by returning a non-null instance.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using Belsavel.Core.ChangeEvents;
using Belsavel.Gate;
using Belsavel.Energy;
using Belsavel.OrderBoard;
using Belsavel.Items;
using Belsavel.Core.API;

namespace Belsavel.Core.Protobuf
{
	public sealed partial class GarnoLor: global::ProtoBuf.Meta.TypeModel
	{

#pragma warning disable 1591

		/// <summary>
		/// Merges the fields of the current sub-item into value, or into a new instance when value
		/// is null. When a caller passes an existing object, any field the stream does not mention
		/// keeps its value.
		/// </summary>
		private static Belsavel.Core.API.OrderBoardUpdateTicketsMessage Read(Belsavel.Core.API.OrderBoardUpdateTicketsMessage value, ProtoReader source)
		{
			int num;
			// ReadFieldHeader returns zero at the end of the enclosing sub-item or stream, and
			// that ends the loop.
			while ((num = source.ReadFieldHeader()) > 0)
				switch (num != 1 ? 0 : 1)
				{
					// The switch expression maps field 1 to case 1 and every other field number to
					// 0, so any field other than 1 goes to default.
					case 1:
						// NoteObject registers the new instance with the reader before its fields
						// are read. Every branch repeats this step, so whichever field comes
						// first, known or unknown, creates the object.
						if (value == null)
							global::ProtoBuf.ProtoReader.NoteObject(value = new Belsavel.Core.API.OrderBoardUpdateTicketsMessage(), source);
						// The current RequestMessage is handed to the nested Read so that it
						// merges into that object. Several field 1 entries in one stream therefore
						// build up one request instead of replacing each other.
						global::Belsavel.Core.API.RequestMessage requestMessage1 = value.RequestMessage;
						// StartSubItem reads the length prefix and limits the nested Read to that
						// span. EndSubItem must follow it to return the reader to the outer
						// message.
						SubItemToken token1 = ProtoReader.StartSubItem(source);
						global::Belsavel.Core.API.RequestMessage requestMessage2 = GarnoLor.Read(requestMessage1, source);
						ProtoReader.EndSubItem(token1, source);
						global::Belsavel.Core.API.RequestMessage requestMessage3 = requestMessage2;
						if (requestMessage3 != null)
						{
							value.RequestMessage = requestMessage3;
							continue;
						}
						continue;
					// An unrecognised field is skipped according to its wire type rather than
					// failing, and it still causes the instance to be created.
					default:
						if (value == null)
							global::ProtoBuf.ProtoReader.NoteObject(value = new Belsavel.Core.API.OrderBoardUpdateTicketsMessage(), source);
						source.SkipField();
						continue;
				}
			// A sub-item with no fields at all still yields a new, registered instance, so callers
			// never get null back from this Read.
			if (value == null)
				global::ProtoBuf.ProtoReader.NoteObject(value = new Belsavel.Core.API.OrderBoardUpdateTicketsMessage(), source);
			return value;
		}
		/// <summary>
		/// Accepts only the exact type. A derived instance makes ThrowUnexpectedSubtype throw
		/// instead of being written as the base type. A null value fails at GetType, so callers
		/// must pass an object.
		/// </summary>
		private static void Write(global::Belsavel.OrderBoard.OrderDiscardComponentMessage value, ProtoWriter dest)
		{
			if (value.GetType() != typeof (global::Belsavel.OrderBoard.OrderDiscardComponentMessage))
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::Belsavel.OrderBoard.OrderDiscardComponentMessage), value.GetType());
			// The boolean is written even when it is false, so field 1 is always present in the
			// output.
			bool flag = value.previousOrderWasDiscarded;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(flag, dest);
		}
		/// <summary>
		/// Uses the same loop as the other Reads. If field 1 appears more than once, the last value
		/// read is kept.
		/// </summary>
		private static global::Belsavel.OrderBoard.OrderDiscardComponentMessage Read(global::Belsavel.OrderBoard.OrderDiscardComponentMessage value, ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
				switch (num != 1 ? 0 : 1)
				{
					case 1:
						if (value == null)
							global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.OrderBoard.OrderDiscardComponentMessage(), source);
						bool flag = source.ReadBoolean();
						value.previousOrderWasDiscarded = flag;
						continue;
					default:
						if (value == null)
							global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.OrderBoard.OrderDiscardComponentMessage(), source);
						source.SkipField();
						continue;
				}
			if (value == null)
				global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.OrderBoard.OrderDiscardComponentMessage(), source);
			return value;
		}
		/// <summary>
		/// A null itemRewards array writes nothing. The result is an empty sub-item, which Read
		/// turns into an instance whose itemRewards it never assigns.
		/// </summary>
		private static void Write(global::Belsavel.OrderBoard.OrderItemRewardsComponentMessage value, ProtoWriter dest)
		{
			if (value.GetType() != typeof (global::Belsavel.OrderBoard.OrderItemRewardsComponentMessage))
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::Belsavel.OrderBoard.OrderItemRewardsComponentMessage), value.GetType());
			global::Belsavel.Items.ItemQuantityMessage[] itemRewards = value.itemRewards;
			if (itemRewards == null)
				return;
			// Each element becomes its own unpacked field 1 entry, and null elements are dropped.
			// An array [a, null, b] is therefore read back as [a, b].
			foreach (global::Belsavel.Items.ItemQuantityMessage message in itemRewards)
			{
				if (message != null)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
					// StartSubItem reserves room for the length prefix, and EndSubItem fills it in
					// once the nested Write has finished.
					SubItemToken token = ProtoWriter.StartSubItem(message, dest);
					GarnoLor.Write(message, dest);
					ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
		/// <summary>
		/// Reads repeated field 1 entries as ItemQuantityMessage sub-items and appends them to the
		/// array already on value.
		/// </summary>
		private static global::Belsavel.OrderBoard.OrderItemRewardsComponentMessage Read(global::Belsavel.OrderBoard.OrderItemRewardsComponentMessage value, ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
				switch (num != 1 ? 0 : 1)
				{
					case 1:
						if (value == null)
							global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.OrderBoard.OrderItemRewardsComponentMessage(), source);
						// Existing rewards are kept, and the entries read now are placed after
						// them. If field 1 runs are separated by other fields, each run takes this
						// case again and extends the array once more.
						global::Belsavel.Items.ItemQuantityMessage[] items = value.itemRewards;
						global::Belsavel.Items.ItemQuantityMessage[] itemQuantityMessageArray;
						List<global::Belsavel.Items.ItemQuantityMessage> itemQuantityMessageList = new List<global::Belsavel.Items.ItemQuantityMessage>();
						// num is reused to hold the current field number. TryReadFieldHeader
						// consumes the next header only when it carries this same number, so one
						// pass of the loop collects a run of consecutive entries.
						num = source.FieldNumber;
						do
						{
							List<global::Belsavel.Items.ItemQuantityMessage> itemQuantityMessages = itemQuantityMessageList;
							SubItemToken token = ProtoReader.StartSubItem(source);
							// Each element starts from null, so every entry becomes a new
							// ItemQuantityMessage rather than merging into an old one.
							global::Belsavel.Items.ItemQuantityMessage itemQuantityMessage = GarnoLor.Read((global::Belsavel.Items.ItemQuantityMessage) null, source);
							ProtoReader.EndSubItem(token, source);
							itemQuantityMessages.Add(itemQuantityMessage);
						}
						while (source.TryReadFieldHeader(num));
						global::Belsavel.Items.ItemQuantityMessage[] itemQuantityMessageArray1 = items;
						// Example: with two existing rewards and three just read, length is 2 and
						// the new array holds 5. The old rewards fill slots 0 and 1, and the new
						// ones fill slots 2 to 4. From here on, num holds the old length rather
						// than a field number.
						int length = items == null ? 0 : itemQuantityMessageArray1.Length;
						num = length;
						itemQuantityMessageArray = new global::Belsavel.Items.ItemQuantityMessage[length + itemQuantityMessageList.Count];
						if (num != 0)
							items.CopyTo((Array) itemQuantityMessageArray, 0);
						itemQuantityMessageList.CopyTo(itemQuantityMessageArray, num);
						global::Belsavel.Items.ItemQuantityMessage[] itemQuantityMessageArray2 = itemQuantityMessageArray;
						if (itemQuantityMessageArray2 != null)
						{
							value.itemRewards = itemQuantityMessageArray2;
							continue;
						}
						continue;
					default:
						if (value == null)
							global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.OrderBoard.OrderItemRewardsComponentMessage(), source);
						source.SkipField();
						continue;
				}
			if (value == null)
				global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.OrderBoard.OrderItemRewardsComponentMessage(), source);
			return value;
		}
		/// <summary>
		/// Writes fields 1 to 8 in order. The strings and the two arrays are left out when null,
		/// while cooldownDurationSeconds, maturityDurationSeconds and assignedTime are written even
		/// when they are zero.
		/// </summary>
		private static void Write(global::Belsavel.OrderBoard.OrderMessage value, ProtoWriter dest)
		{
			if (value.GetType() != typeof (global::Belsavel.OrderBoard.OrderMessage))
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::Belsavel.OrderBoard.OrderMessage), value.GetType());
			string str1 = value.hash;
			if (str1 != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				ProtoWriter.WriteString(str1, dest);
			}
			string str2 = value.nameLocalizationKey;
			if (str2 != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(str2, dest);
			}
			// Requirements and rewards are both unpacked repeated ItemQuantityMessage fields, told
			// apart only by field numbers 3 and 4. Null elements in either array are skipped.
			global::Belsavel.Items.ItemQuantityMessage[] message1 = value._itemRequirements;
			if (message1 != null)
			{
				foreach (global::Belsavel.Items.ItemQuantityMessage message2 in message1)
				{
					if (message2 != null)
					{
						ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
						SubItemToken token = ProtoWriter.StartSubItem(message2, dest);
						GarnoLor.Write(message2, dest);
						ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			global::Belsavel.Items.ItemQuantityMessage[] message3 = value._itemRewards;
			if (message3 != null)
			{
				foreach (global::Belsavel.Items.ItemQuantityMessage message4 in message3)
				{
					if (message4 != null)
					{
						ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
						SubItemToken token = ProtoWriter.StartSubItem(message4, dest);
						GarnoLor.Write(message4, dest);
						ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			// Fields 5 and 6 are int32 varints. Under protobuf's int32 encoding, a negative value
			// takes ten bytes.
			int num = value.cooldownDurationSeconds;
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
			int num2 = value.maturityDurationSeconds;
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num2, dest);
			// assignedTime goes out as int64 on field 7, and Read uses ReadInt64 to match, so
			// values outside the int32 range survive.
			long num3 = value.assignedTime;
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoWriter.WriteInt64(num3, dest);
			string str3 = value.saltForHash;
			if (str3 != null)
			{
				ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
				ProtoWriter.WriteString(str3, dest);
			}
		}
		/// <summary>
		/// Dispatches on all eight field numbers that Write emits. Fields 3 and 4 use the same
		/// append-to-existing-array steps as the rewards component, each on its own array.
		/// </summary>
		private static global::Belsavel.OrderBoard.OrderMessage Read(global::Belsavel.OrderBoard.OrderMessage value, ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				// One local is shared by the four string cases. Each case assigns it before using
				// it.
				string str;
				switch (num)
				{
					case 1:
						if (value == null)
							global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.OrderBoard.OrderMessage(), source);
						str = source.ReadString();
						if (str != null)
						{
							value.hash = str;
							continue;
						}
						continue;
					case 2:
						if (value == null)
							global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.OrderBoard.OrderMessage(), source);
						str = source.ReadString();
						if (str != null)
						{
							value.nameLocalizationKey = str;
							continue;
						}
						continue;
					case 3:
						if (value == null)
							global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.OrderBoard.OrderMessage(), source);
						global::Belsavel.Items.ItemQuantityMessage[] itemQuantityMessages1 = value._itemRequirements;
						List<global::Belsavel.Items.ItemQuantityMessage> itemQuantityMessageList1 = new List<global::Belsavel.Items.ItemQuantityMessage>();
						// num first holds field 3 for TryReadFieldHeader and then the existing
						// array length. The while condition assigns it again before the next
						// dispatch.
						num = source.FieldNumber;
						do
						{
							List<global::Belsavel.Items.ItemQuantityMessage> itemQuantityMessages2 = itemQuantityMessageList1;
							SubItemToken token = ProtoReader.StartSubItem(source);
							global::Belsavel.Items.ItemQuantityMessage itemQuantityMessage = GarnoLor.Read((ItemQuantityMessage) null, source);
							ProtoReader.EndSubItem(token, source);
							itemQuantityMessages2.Add(itemQuantityMessage);
						}
						while (source.TryReadFieldHeader(num));
						global::Belsavel.Items.ItemQuantityMessage[] itemQuantityMessageArray1 = itemQuantityMessages1;
						// Example: with no existing requirements and two entries read, length is
						// 0, the copy of old items is skipped, and the two new items land at
						// offset 0 of a new two-element array.
						int length1 = itemQuantityMessages1 == null ? 0 : itemQuantityMessageArray1.Length;
						num = length1;
						global::Belsavel.Items.ItemQuantityMessage[] itemQuantityMessageArray2 = new global::Belsavel.Items.ItemQuantityMessage[length1 + itemQuantityMessageList1.Count];
						if (num != 0)
							itemQuantityMessages1.CopyTo((Array) itemQuantityMessageArray2, 0);
						itemQuantityMessageList1.CopyTo(itemQuantityMessageArray2, num);
						global::Belsavel.Items.ItemQuantityMessage[] itemQuantityMessageArray3 = itemQuantityMessageArray2;
						if (itemQuantityMessageArray3 != null)
						{
							value._itemRequirements = itemQuantityMessageArray3;
							continue;
						}
						continue;
					case 4:
						if (value == null)
							global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.OrderBoard.OrderMessage(), source);
						// Repeats the merge for field 4 into _itemRewards. The list and array here
						// are separate from those used for requirements.
						global::Belsavel.Items.ItemQuantityMessage[] itemQuantityMessages3 = value._itemRewards;
						List<global::Belsavel.Items.ItemQuantityMessage> itemQuantityMessageList2 = new List<global::Belsavel.Items.ItemQuantityMessage>();
						num = source.FieldNumber;
						do
						{
							List<global::Belsavel.Items.ItemQuantityMessage> itemQuantityMessages2 = itemQuantityMessageList2;
							SubItemToken token = ProtoReader.StartSubItem(source);
							global::Belsavel.Items.ItemQuantityMessage itemQuantityMessage = GarnoLor.Read((ItemQuantityMessage) null, source);
							ProtoReader.EndSubItem(token, source);
							itemQuantityMessages2.Add(itemQuantityMessage);
						}
						while (source.TryReadFieldHeader(num));
						global::Belsavel.Items.ItemQuantityMessage[] itemQuantityMessageArray4 = itemQuantityMessages3;
						int length2 = itemQuantityMessages3 == null ? 0 : itemQuantityMessageArray4.Length;
						num = length2;
						global::Belsavel.Items.ItemQuantityMessage[] itemQuantityMessageArray5 = new global::Belsavel.Items.ItemQuantityMessage[length2 + itemQuantityMessageList2.Count];
						if (num != 0)
							itemQuantityMessages3.CopyTo((Array) itemQuantityMessageArray5, 0);
						itemQuantityMessageList2.CopyTo(itemQuantityMessageArray5, num);
						global::Belsavel.Items.ItemQuantityMessage[] itemQuantityMessageArray6 = itemQuantityMessageArray5;
						if (itemQuantityMessageArray6 != null)
						{
							value._itemRewards = itemQuantityMessageArray6;
							continue;
						}
						continue;
					case 5:
						if (value == null)
							global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.OrderBoard.OrderMessage(), source);
						int num1 = source.ReadInt32();
						value.cooldownDurationSeconds = num1;
						continue;
					case 6:
						if (value == null)
							global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.OrderBoard.OrderMessage(), source);
						int num2 = source.ReadInt32();
						value.maturityDurationSeconds = num2;
						continue;
					case 7:
						if (value == null)
							global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.OrderBoard.OrderMessage(), source);
						// Reads field 7 with ReadInt64, matching the WriteInt64 used for
						// assignedTime.
						long num3 = source.ReadInt64();
						value.assignedTime = num3;
						continue;
					case 8:
						if (value == null)
							global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.OrderBoard.OrderMessage(), source);
						str = source.ReadString();
						if (str != null)
						{
							value.saltForHash = str;
							continue;
						}
						continue;
					default:
						if (value == null)
							global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.OrderBoard.OrderMessage(), source);
						source.SkipField();
						continue;
				}
			}
			if (value == null)
				global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.OrderBoard.OrderMessage(), source);
			return value;
		}
		/// <summary>
		/// priority (field 1) and points (field 7) are always written. The eight string fields, 2
		/// to 6 and 8 to 10, are skipped when null, so a null string and an absent one read back
		/// the same way.
		/// </summary>
		private static void Write(global::Belsavel.Energy.OutOfEnergyPromotionMessage value, ProtoWriter dest)
		{
			if (value.GetType() != typeof (global::Belsavel.Energy.OutOfEnergyPromotionMessage))
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::Belsavel.Energy.OutOfEnergyPromotionMessage), value.GetType());
			int num = value.priority;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
			string str1 = value.imagePath;
			if (str1 != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(str1, dest);
			}
			string str2 = value.iconImage;
			if (str2 != null)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				ProtoWriter.WriteString(str2, dest);
			}
			string str3 = value.titleImage;
			if (str3 != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
				ProtoWriter.WriteString(str3, dest);
			}
			string str4 = value.gameName;
			if (str4 != null)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
				ProtoWriter.WriteString(str4, dest);
			}
			string str5 = value.shortName;
			if (str5 != null)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
				ProtoWriter.WriteString(str5, dest);
			}
			int num2 = value.points;
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num2, dest);
			string str6 = value.installUrl;
			if (str6 != null)
			{
				ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
				ProtoWriter.WriteString(str6, dest);
			}
			string str7 = value.appId;
			if (str7 != null)
			{
				ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
				ProtoWriter.WriteString(str7, dest);
			}
			string str8 = value.appHandler;
			if (str8 != null)
			{
				ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
				ProtoWriter.WriteString(str8, dest);
			}
        }
		/// <summary>
		/// Each case fills one member. If a field appears more than once, later values overwrite
		/// earlier ones, so the last one wins.
		/// </summary>
		private static global::Belsavel.Energy.OutOfEnergyPromotionMessage Read(global::Belsavel.Energy.OutOfEnergyPromotionMessage value, ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
				switch (num)
				{
					case 1:
						if (value == null)
							global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Energy.OutOfEnergyPromotionMessage(), source);
						int num1 = source.ReadInt32();
						value.priority = num1;
						continue;
					case 2:
						if (value == null)
							global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Energy.OutOfEnergyPromotionMessage(), source);
						string str1 = source.ReadString();
						if (str1 != null)
						{
							value.imagePath = str1;
							continue;
						}
						continue;
					case 3:
						if (value == null)
							global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Energy.OutOfEnergyPromotionMessage(), source);
						string str2 = source.ReadString();
						if (str2 != null)
						{
							value.iconImage = str2;
							continue;
						}
						continue;
					case 4:
						if (value == null)
							global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Energy.OutOfEnergyPromotionMessage(), source);
						string str3 = source.ReadString();
						if (str3 != null)
						{
							value.titleImage = str3;
							continue;
						}
						continue;
					case 5:
						if (value == null)
							global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Energy.OutOfEnergyPromotionMessage(), source);
						string str4 = source.ReadString();
						if (str4 != null)
						{
							value.gameName = str4;
							continue;
						}
						continue;
					case 6:
						if (value == null)
							global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Energy.OutOfEnergyPromotionMessage(), source);
						string str5 = source.ReadString();
						if (str5 != null)
						{
							value.shortName = str5;
							continue;
						}
						continue;
					case 7:
						if (value == null)
							global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Energy.OutOfEnergyPromotionMessage(), source);
						int num2 = source.ReadInt32();
						value.points = num2;
						continue;
					case 8:
						if (value == null)
							global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Energy.OutOfEnergyPromotionMessage(), source);
						string str6 = source.ReadString();
						if (str6 != null)
						{
							value.installUrl = str6;
							continue;
						}
						continue;
					case 9:
						if (value == null)
							global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Energy.OutOfEnergyPromotionMessage(), source);
						string str7 = source.ReadString();
						if (str7 != null)
						{
							value.appId = str7;
							continue;
						}
						continue;
					case 10:
						if (value == null)
							global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Energy.OutOfEnergyPromotionMessage(), source);
						string str8 = source.ReadString();
						if (str8 != null)
						{
							value.appHandler = str8;
							continue;
						}
						continue;
					// Field numbers above 10, or any other unknown number, are skipped and leave
					// value unchanged apart from its creation.
					default:
						if (value == null)
							global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Energy.OutOfEnergyPromotionMessage(), source);
						source.SkipField();
						continue;
				}
			if (value == null)
				global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Energy.OutOfEnergyPromotionMessage(), source);
			return value;
		}
		/// <summary>
		/// bundles is written as unpacked repeated strings on field 1, one header per entry. name,
		/// priority, minLevel and requiresForceDownload follow on fields 2 to 5.
		/// </summary>
		private static void Write(global::Belsavel.Core.PackageMessage value, ProtoWriter dest)
		{
			if (value.GetType() != typeof (global::Belsavel.Core.PackageMessage))
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::Belsavel.Core.PackageMessage), value.GetType());
			List<string> bundles = value.bundles;
			if (bundles != null)
			{
				List<string> stringList = bundles;
				foreach (string str in stringList)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
					ProtoWriter.WriteString(str, dest);
				}
			}
			string str1 = value.name;
			if (str1 != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(str1, dest);
			}
			int num1 = value.priority;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num1, dest);
			int num2 = value.minLevel;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num2, dest);
			bool flag = value.requiresForceDownload;
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(flag, dest);
		}
		/// <summary>
		/// Uses the same header loop as the other Reads. Field 1 collects strings into a list, and
		/// fields 2 to 5 set single members.
		/// </summary>
		private static global::Belsavel.Core.PackageMessage Read(global::Belsavel.Core.PackageMessage value, ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
				switch (num)
				{
					case 1:
						if (value == null)
							global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Core.PackageMessage(), source);
						// Unlike the array fields, this case reuses the existing list and appends
						// to it in place. stringList1 keeps the original reference so the setter
						// is called only when a new list had to be created.
						List<string> bundles = value.bundles;
						List<string> stringList1 = bundles;
						if (bundles == null)
							bundles = new List<string>();
						// TryReadFieldHeader keeps consuming field 1 headers, so a run of bundle
						// strings is read in a single do-while loop.
						num = source.FieldNumber;
						do
						{
							bundles.Add(source.ReadString());
						}
						while (source.TryReadFieldHeader(num));
						// Example: when bundles was null, a new list is built, the two references
						// differ, num1 is 1 and the list is assigned. When bundles already held
						// items, the same list grew in place and no assignment is made.
						int num1 = (object) stringList1 == bundles ? 0 : 1;
						if (num1 != 0)
						{
							value.bundles = bundles;
							continue;
						}
						continue;
					case 2:
						if (value == null)
							global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Core.PackageMessage(), source);
						string str = source.ReadString();
						if (str != null)
						{
							value.name = str;
							continue;
						}
						continue;
					case 3:
						if (value == null)
							global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Core.PackageMessage(), source);
						int num2 = source.ReadInt32();
						value.priority = num2;
						continue;
					case 4:
						if (value == null)
							global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Core.PackageMessage(), source);
						int num3 = source.ReadInt32();
						value.minLevel = num3;
						continue;
					case 5:
						if (value == null)
							global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Core.PackageMessage(), source);
						bool flag = source.ReadBoolean();
						value.requiresForceDownload = flag;
						continue;
					default:
						if (value == null)
							global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Core.PackageMessage(), source);
						source.SkipField();
						continue;
				}
			if (value == null)
				global::ProtoBuf.ProtoReader.NoteObject(value = new global::Belsavel.Core.PackageMessage(), source);
			return value;
		}
		/// <summary>
		/// Writes the nested ChangeEventMessage as field 1, sourceId and favorCost as int32 fields
		/// 2 and 3 that are always present, and optionsMessage as field 4.
		/// </summary>
		private static void Write(global::Belsavel.Core.ChangeEvents.PassGateChangeEventMessage value, ProtoWriter dest)
		{
			if (value.GetType() != typeof (global::Belsavel.Core.ChangeEvents.PassGateChangeEventMessage))
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::Belsavel.Core.ChangeEvents.PassGateChangeEventMessage), value.GetType());
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = value.ChangeEventMessage;
			if (changeEventMessage != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				// The nested message's own fields are framed inside this length-delimited sub-item
				// on field 1. When ChangeEventMessage is null, the whole sub-item is left out.
				SubItemToken token = ProtoWriter.StartSubItem(changeEventMessage, dest);
				GarnoLor.Write(changeEventMessage, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
			int num1 = value.sourceId;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num1, dest);
			int num2 = value.favorCost;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num2, dest);
			global::Belsavel.Gate.GatePassOptionsMessage optionsMessage = value.optionsMessage;
			// optionsMessage is the last field, so returning early when it is null ends the
			// message after fields 1 to 3.
			if (optionsMessage == null)
				 return;
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			SubItemToken token2 = ProtoWriter.StartSubItem(optionsMessage, dest);
			GarnoLor.Write(optionsMessage, dest);
			ProtoWriter.EndSubItem(token2, dest);
		}
#pragma warning restore 1591
	}
}
