/*
 * Reads and writes several protobuf message types with protobuf-net's low-level ProtoReader and
 * ProtoWriter, as part of the partial TypeModel class GarnoLor. Each Write shown first rejects any
 * runtime type other than the exact declared type. It then emits fields in ascending field-number
 * order, and hands nested messages to the matching GarnoLor.Write overload inside a
 * StartSubItem/EndSubItem pair. Each Read loops over field headers until the current message or
 * sub-item ends, building the instance lazily and registering it with NoteObject. When an existing
 * instance is passed in, Read merges into it. Unknown fields are skipped, and an empty payload
 * still yields a new instance rather than null.
 */
using System;
using System.Collections.Generic;

namespace Belsavel.Core.Protobuf {

	public sealed partial class GarnoLor : global::ProtoBuf.Meta.TypeModel {

		/// <summary>
		/// Callers may pass an existing message to merge into. Scalar fields are overwritten, and
		/// action elements read here are appended after any actions already present. Passing null
		/// makes the method create a fresh message.
		/// </summary>
		private static Belsavel.Tutorials.TutorialStepMessage Read(Belsavel.Tutorials.TutorialStepMessage message, global::ProtoBuf.ProtoReader reader) {
			int field;
			// ReadFieldHeader returns 0 when the current message or sub-item has no more fields,
			// which ends the loop. Every branch creates the message first, so any field, known or
			// unknown, leads to a non-null result.
			while ((field = reader.ReadFieldHeader()) > 0) {
				int value;
				if (field == 1) {
					// Lazy creation happens inside each branch so that a message supplied by the
					// caller is reused. NoteObject registers the newly created instance with the
					// reader before any field is assigned.
					if ((object)message == null)
						{ global::ProtoBuf.ProtoReader.NoteObject(message = (new Belsavel.Tutorials.TutorialStepMessage()), reader); }
					value = reader.ReadInt32();
					message.stepId = value;
				} else if (field == 2) {
					if ((object)message == null)
						{ global::ProtoBuf.ProtoReader.NoteObject(message = (new Belsavel.Tutorials.TutorialStepMessage()), reader); }
					value = reader.ReadInt32();
					message.delayMs = value;
				} else if (field == 3) {
					if ((object)message == null)
						{ global::ProtoBuf.ProtoReader.NoteObject(message = (new Belsavel.Tutorials.TutorialStepMessage()), reader); }
					// Field 3 is read as a boolean and replaces whatever checkpoint value the
					// message already held.
					bool flag = reader.ReadBoolean();
					message.checkpoint = flag;
				} else if (field == 4) {
					if ((object)message == null)
						{ global::ProtoBuf.ProtoReader.NoteObject(message = (new Belsavel.Tutorials.TutorialStepMessage()), reader); }
					value = reader.ReadInt32();
					message.order = value;
				} else if (field == 100) {
					if ((object)message == null)
						{ global::ProtoBuf.ProtoReader.NoteObject(message = (new Belsavel.Tutorials.TutorialStepMessage()), reader); }
					// The current array is captured so that new elements can be appended to it.
					// Elements are not replaced, so reading into a message that already has
					// actions accumulates them.
					Belsavel.Tutorials.TutorialActionMessage[] existing = message.actions;
					// This temporary list collects one run of consecutive field-100 entries before
					// they are merged into the array.
					List<Belsavel.Tutorials.TutorialActionMessage> items = new List<Belsavel.Tutorials.TutorialActionMessage>();
					// The do-loop continues only while TryReadFieldHeader finds this same field
					// number next. Any other header is left for the outer while loop, so fields
					// 1–4 after the actions are still handled.
					int fieldNumber = reader.FieldNumber;
					do {
						// Each action is a length-delimited sub-item. The token returned by
						// StartSubItem must be passed to the matching EndSubItem so the reader
						// returns to this message's bounds.
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						// Null is passed, so every element is a new instance and is never merged
						// into an existing action.
						Belsavel.Tutorials.TutorialActionMessage item = Read((Belsavel.Tutorials.TutorialActionMessage)null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						items.Add(item);
					} while (reader.TryReadFieldHeader(fieldNumber));
					// A missing array is treated as zero existing elements.
					int count;
					if (existing == null)
					{
						count = 0;
					}
					else
					{
						count = existing.Length;
					}
					// The new array holds both parts. For example, 2 existing actions plus 3 read
					// in this run gives a length of 5, with the old actions at indexes 0–1 and the
					// new ones at 2–4.
					Belsavel.Tutorials.TutorialActionMessage[] combined = new Belsavel.Tutorials.TutorialActionMessage[count + items.Count];
					// The copy is skipped when there is nothing to keep, which also covers a null
					// existing array.
					if (count != 0)
						{ existing.CopyTo((global::System.Array)combined, 0); }
					items.CopyTo(combined, count);
					// A new array is always assigned, even when actions already existed. Anything
					// still holding the old array keeps the old contents.
					message.actions = combined;
				} else {
					if ((object)message == null)
						{ global::ProtoBuf.ProtoReader.NoteObject(message = (new Belsavel.Tutorials.TutorialStepMessage()), reader); }
					// The message is still created for an unknown field, so a payload with only
					// unrecognised fields returns a default-valued instance.
					reader.SkipField();
				}
			}
			// Reached after an empty payload or an empty sub-item. The method creates a default
			// instance here instead of returning null.
			if ((object)message == null)
				{ global::ProtoBuf.ProtoReader.NoteObject(message = (new Belsavel.Tutorials.TutorialStepMessage()), reader); }
			return message;
		}
		/// <summary>
		/// This method writes only the optional nested request message as field 1. A message with
		/// no request produces no bytes at all.
		/// </summary>
		private static void Write(Belsavel.Levels.UnlockAllLevelsMessage message, global::ProtoBuf.ProtoWriter writer) {
			// The check compares exact runtime types, so an instance of a subclass is rejected
			// rather than written with this layout.
			if ((object)message.GetType() != (object)typeof(Belsavel.Levels.UnlockAllLevelsMessage))
				{ global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Levels.UnlockAllLevelsMessage), message.GetType()); }
			Belsavel.Core.API.RequestMessage request;
			// When the request is null, neither the field header nor the body is written. A reader
			// then keeps whatever request its target already had.
			if ((object)(request = message.RequestMessage) != null)
			{
				// WireType.String marks a length-prefixed field. StartSubItem and EndSubItem
				// bracket the nested write so that its length prefix is produced around the
				// request's bytes.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)request, writer);
				GarnoLor.Write(request, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		/// <summary>
		/// This method merges field 1 into any request the message already holds. All other fields
		/// are skipped.
		/// </summary>
		private static Belsavel.Levels.UnlockAllLevelsMessage Read(Belsavel.Levels.UnlockAllLevelsMessage message, global::ProtoBuf.ProtoReader reader) {
			int field;
			while ((field = reader.ReadFieldHeader()) > 0) {
				if (field == 1) {
					if ((object)message == null)
						{ global::ProtoBuf.ProtoReader.NoteObject(message = (new Belsavel.Levels.UnlockAllLevelsMessage()), reader); }
					// The existing request is handed to the nested Read, so fields present in the
					// stream overwrite it while absent fields keep their values.
					Belsavel.Core.API.RequestMessage current = message.RequestMessage;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					Belsavel.Core.API.RequestMessage request = GarnoLor.Read(current, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					// A null result leaves the current request in place instead of clearing it.
					if ((object)request != null)
						{ message.RequestMessage = request; }
				} else {
					if ((object)message == null)
						{ global::ProtoBuf.ProtoReader.NoteObject(message = (new Belsavel.Levels.UnlockAllLevelsMessage()), reader); }
					reader.SkipField();
				}
			}
			if ((object)message == null)
				{ global::ProtoBuf.ProtoReader.NoteObject(message = (new Belsavel.Levels.UnlockAllLevelsMessage()), reader); }
			return message;
		}
		/// <summary>
		/// Field 2 is written unconditionally, so a zero slotIndex still appears on the wire.
		/// Fields 1 and 3 are omitted when their references are null.
		/// </summary>
		private static void Write(Belsavel.CellBoard.UnlockCellCraftQueueSlotChangeEventMessage message, global::ProtoBuf.ProtoWriter writer) {
			if ((object)message.GetType() != (object)typeof(Belsavel.CellBoard.UnlockCellCraftQueueSlotChangeEventMessage))
				{ global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.CellBoard.UnlockCellCraftQueueSlotChangeEventMessage), message.GetType()); }
			Belsavel.Core.ChangeEvents.CellChangeEventMessage cellChange;
			// This token is reused for both nested sub-items. Each Start/End pair completes before
			// the next one begins.
			global::ProtoBuf.SubItemToken token;
			Belsavel.Currency.GameCurrencyAmountGroupMessage cost;
			if ((object)(cellChange = message.cellChangeEventMessage) != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				token = global::ProtoBuf.ProtoWriter.StartSubItem((object)cellChange, writer);
				GarnoLor.Write(cellChange, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			// Because this value type is written even when it equals 0, a reader always sees field
			// 2 from this writer.
			int slotIndex = message.slotIndex;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(slotIndex, writer);
			// The cost is written after the slot index to keep ascending field order, and only
			// when it is non-null.
			if ((object)(cost = message.unlockCost) != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				token = global::ProtoBuf.ProtoWriter.StartSubItem((object)cost, writer);
				GarnoLor.Write(cost, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		/// <summary>
		/// Fields 1 and 3 merge into the nested messages already present. Field 2 overwrites
		/// slotIndex.
		/// </summary>
		private static Belsavel.CellBoard.UnlockCellCraftQueueSlotChangeEventMessage Read(Belsavel.CellBoard.UnlockCellCraftQueueSlotChangeEventMessage message, global::ProtoBuf.ProtoReader reader) {
			int field;
			while ((field = reader.ReadFieldHeader()) > 0) {
				global::ProtoBuf.SubItemToken token;
				if (field == 1) {
					if ((object)message == null)
						{ global::ProtoBuf.ProtoReader.NoteObject(message = (new Belsavel.CellBoard.UnlockCellCraftQueueSlotChangeEventMessage()), reader); }
					// The existing cell change is passed in so the nested Read updates it rather
					// than building a separate object.
					Belsavel.Core.ChangeEvents.CellChangeEventMessage current = message.cellChangeEventMessage;
					token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					Belsavel.Core.ChangeEvents.CellChangeEventMessage cellChange = GarnoLor.Read(current, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					if ((object)cellChange != null)
						{ message.cellChangeEventMessage = cellChange; }
				} else if (field == 2) {
					if ((object)message == null)
						{ global::ProtoBuf.ProtoReader.NoteObject(message = (new Belsavel.CellBoard.UnlockCellCraftQueueSlotChangeEventMessage()), reader); }
					int slotIndex = reader.ReadInt32();
					message.slotIndex = slotIndex;
				} else if (field == 3) {
					if ((object)message == null)
						{ global::ProtoBuf.ProtoReader.NoteObject(message = (new Belsavel.CellBoard.UnlockCellCraftQueueSlotChangeEventMessage()), reader); }
					// The same merge pattern applies to the cost. A stream without field 3 leaves
					// unlockCost as it was.
					Belsavel.Currency.GameCurrencyAmountGroupMessage currentCost = message.unlockCost;
					token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					Belsavel.Currency.GameCurrencyAmountGroupMessage cost = GarnoLor.Read(currentCost, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					// Only a non-null result replaces the stored cost.
					if ((object)cost != null)
						{ message.unlockCost = cost; }
				} else {
					if ((object)message == null)
						{ global::ProtoBuf.ProtoReader.NoteObject(message = (new Belsavel.CellBoard.UnlockCellCraftQueueSlotChangeEventMessage()), reader); }
					reader.SkipField();
				}
			}
			if ((object)message == null)
				{ global::ProtoBuf.ProtoReader.NoteObject(message = (new Belsavel.CellBoard.UnlockCellCraftQueueSlotChangeEventMessage()), reader); }
			return message;
		}
		/// <summary>
		/// Writes the optional nested change event as field 1. The three integers follow as fields
		/// 2–4, and all of them are written even when zero.
		/// </summary>
		private static void Write(Belsavel.GlobalCraftQueue.UnlockGlobalCraftSlotChangeEventMessage message, global::ProtoBuf.ProtoWriter writer) {
			if ((object)message.GetType() != (object)typeof(Belsavel.GlobalCraftQueue.UnlockGlobalCraftSlotChangeEventMessage))
				{ global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.GlobalCraftQueue.UnlockGlobalCraftSlotChangeEventMessage), message.GetType()); }
			Belsavel.Core.ChangeEvents.ChangeEventMessage change;
			if ((object)(change = message.ChangeEventMessage) != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)change, writer);
				GarnoLor.Write(change, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			// Each integer is written as a varint through WriteInt32, following its field header.
			int craftQueueId = message.craftQueueId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(craftQueueId, writer);
			int slotIndex = message.slotIndex;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(slotIndex, writer);
			int favorCost = message.clientFavorCost;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(favorCost, writer);
		}
		/// <summary>
		/// The nested change event is merged into the existing one. Fields 2, 3 and 4 overwrite
		/// craftQueueId, slotIndex and clientFavorCost.
		/// </summary>
		private static Belsavel.GlobalCraftQueue.UnlockGlobalCraftSlotChangeEventMessage Read(Belsavel.GlobalCraftQueue.UnlockGlobalCraftSlotChangeEventMessage message, global::ProtoBuf.ProtoReader reader) {
			int field;
			while ((field = reader.ReadFieldHeader()) > 0) {
				int value;
				global::ProtoBuf.SubItemToken token;
				Belsavel.Core.ChangeEvents.ChangeEventMessage current;
				if (field == 1) {
					if ((object)message == null)
						{ global::ProtoBuf.ProtoReader.NoteObject(message = (new Belsavel.GlobalCraftQueue.UnlockGlobalCraftSlotChangeEventMessage()), reader); }
					current = message.ChangeEventMessage;
					token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// This dispatches to the GarnoLor.Read overload for ChangeEventMessage, which
					// receives the current value to merge into.
					Belsavel.Core.ChangeEvents.ChangeEventMessage change = GarnoLor.Read(current, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					if ((object)change != null)
						{ message.ChangeEventMessage = change; }
				} else if (field == 2) {
					if ((object)message == null)
						{ global::ProtoBuf.ProtoReader.NoteObject(message = (new Belsavel.GlobalCraftQueue.UnlockGlobalCraftSlotChangeEventMessage()), reader); }
					value = reader.ReadInt32();
					message.craftQueueId = value;
				} else if (field == 3) {
					if ((object)message == null)
						{ global::ProtoBuf.ProtoReader.NoteObject(message = (new Belsavel.GlobalCraftQueue.UnlockGlobalCraftSlotChangeEventMessage()), reader); }
					value = reader.ReadInt32();
					message.slotIndex = value;
				} else if (field == 4) {
					if ((object)message == null)
						{ global::ProtoBuf.ProtoReader.NoteObject(message = (new Belsavel.GlobalCraftQueue.UnlockGlobalCraftSlotChangeEventMessage()), reader); }
					value = reader.ReadInt32();
					message.clientFavorCost = value;
				} else {
					if ((object)message == null)
						{ global::ProtoBuf.ProtoReader.NoteObject(message = (new Belsavel.GlobalCraftQueue.UnlockGlobalCraftSlotChangeEventMessage()), reader); }
					reader.SkipField();
				}
			}
			if ((object)message == null)
				{ global::ProtoBuf.ProtoReader.NoteObject(message = (new Belsavel.GlobalCraftQueue.UnlockGlobalCraftSlotChangeEventMessage()), reader); }
			return message;
		}
		/// <summary>
		/// Writes the optional nested cell change as field 1, then targetX, targetZ, targetRotation
		/// and itemId as fields 2–5. Every integer is written unconditionally.
		/// </summary>
		private static void Write(Belsavel.Core.ChangeEvents.UnstoreCellChangeEventMessage message, global::ProtoBuf.ProtoWriter writer) {
			if ((object)message.GetType() != (object)typeof(Belsavel.Core.ChangeEvents.UnstoreCellChangeEventMessage))
				{ global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.UnstoreCellChangeEventMessage), message.GetType()); }
			Belsavel.Core.ChangeEvents.CellChangeEventMessage cellChange;
			if ((object)(cellChange = message.cellChangeEventMessage) != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)cellChange, writer);
				GarnoLor.Write(cellChange, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			// The integer fields are written in ascending field-number order, and each header is
			// followed immediately by its varint value.
			int targetX = message.targetX;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(targetX, writer);
			int targetZ = message.targetZ;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(targetZ, writer);
			int targetRotation = message.targetRotation;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(targetRotation, writer);
			int itemId = message.itemId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(itemId, writer);
		}
		/// <summary>
		/// Mirrors the writer above. Field 1 merges into the existing cell change, fields 2–5
		/// overwrite the matching integers, and anything else is skipped.
		/// </summary>
		private static Belsavel.Core.ChangeEvents.UnstoreCellChangeEventMessage Read(Belsavel.Core.ChangeEvents.UnstoreCellChangeEventMessage message, global::ProtoBuf.ProtoReader reader) {
			int field;
			while ((field = reader.ReadFieldHeader()) > 0) {
				int value;
				global::ProtoBuf.SubItemToken token;
				Belsavel.Core.ChangeEvents.CellChangeEventMessage current;
				if (field == 1) {
					if ((object)message == null)
						{ global::ProtoBuf.ProtoReader.NoteObject(message = (new Belsavel.Core.ChangeEvents.UnstoreCellChangeEventMessage()), reader); }
					current = message.cellChangeEventMessage;
					token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					Belsavel.Core.ChangeEvents.CellChangeEventMessage cellChange = GarnoLor.Read(current, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					// A null nested result keeps the message's current cell change.
					if ((object)cellChange != null)
						{ message.cellChangeEventMessage = cellChange; }
				} else if (field == 2) {
					if ((object)message == null)
						{ global::ProtoBuf.ProtoReader.NoteObject(message = (new Belsavel.Core.ChangeEvents.UnstoreCellChangeEventMessage()), reader); }
					value = reader.ReadInt32();
					message.targetX = value;
				} else if (field == 3) {
					if ((object)message == null)
						{ global::ProtoBuf.ProtoReader.NoteObject(message = (new Belsavel.Core.ChangeEvents.UnstoreCellChangeEventMessage()), reader); }
					value = reader.ReadInt32();
					message.targetZ = value;
				} else if (field == 4) {
					if ((object)message == null)
						{ global::ProtoBuf.ProtoReader.NoteObject(message = (new Belsavel.Core.ChangeEvents.UnstoreCellChangeEventMessage()), reader); }
					value = reader.ReadInt32();
					message.targetRotation = value;
				} else if (field == 5) {
					if ((object)message == null)
						{ global::ProtoBuf.ProtoReader.NoteObject(message = (new Belsavel.Core.ChangeEvents.UnstoreCellChangeEventMessage()), reader); }
					value = reader.ReadInt32();
					message.itemId = value;
				} else {
					if ((object)message == null)
						{ global::ProtoBuf.ProtoReader.NoteObject(message = (new Belsavel.Core.ChangeEvents.UnstoreCellChangeEventMessage()), reader); }
					reader.SkipField();
				}
			}
			if ((object)message == null)
				{ global::ProtoBuf.ProtoReader.NoteObject(message = (new Belsavel.Core.ChangeEvents.UnstoreCellChangeEventMessage()), reader); }
			return message;
		}
		/// <summary>
		/// Writes the nested change event, x, z and itemId, then the orientation enum as field 5.
		/// Only the enum values 0, 1 and 2 are accepted for orientation.
		/// </summary>
		private static void Write(Belsavel.Core.ChangeEvents.UnstoreWallDecoChangeEventMessage message, global::ProtoBuf.ProtoWriter writer) {
			if ((object)message.GetType() != (object)typeof(Belsavel.Core.ChangeEvents.UnstoreWallDecoChangeEventMessage))
				{ global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.UnstoreWallDecoChangeEventMessage), message.GetType()); }
			Belsavel.Core.ChangeEvents.ChangeEventMessage change;
			global::ProtoBuf.SubItemToken token;
			if ((object)(change = message.ChangeEventMessage) != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				token = global::ProtoBuf.ProtoWriter.StartSubItem((object)change, writer);
				GarnoLor.Write(change, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			int x = message.x;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(x, writer);
			int z = message.z;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(z, writer);
			int itemId = message.itemId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(itemId, writer);
			// The enum is mapped explicitly to its integer rather than cast. This way an undefined
			// value can be reported instead of being written silently.
			Belsavel.CellBoard.WallOrientation orientation = message.orientation;
			// The field 5 header is written before the value is checked, so an unmapped
			// orientation fails after the header has already been emitted.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
			if (orientation == ((Belsavel.CellBoard.WallOrientation)(0))) {
				global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
			} else if (orientation == ((Belsavel.CellBoard.WallOrientation)(1))) {
				global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
			} else if (orientation == ((Belsavel.CellBoard.WallOrientation)(2))) {
				global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
			} else {
				// Any orientation outside 0–2, such as (WallOrientation)3, goes to
				// ThrowEnumException instead of being written.
				global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)orientation);
			}
		}
		/// <summary>
		/// Field 5 is decoded through an explicit value map, so only the raw integers 0, 1 and 2
		/// become orientations.
		/// </summary>
		private static Belsavel.Core.ChangeEvents.UnstoreWallDecoChangeEventMessage Read(Belsavel.Core.ChangeEvents.UnstoreWallDecoChangeEventMessage message, global::ProtoBuf.ProtoReader reader) {
			// This local is declared outside the loop and starts at the enum's default. It holds
			// the last mapped orientation across iterations.
			Belsavel.CellBoard.WallOrientation orientation = default(Belsavel.CellBoard.WallOrientation);
			int field;
			while ((field = reader.ReadFieldHeader()) > 0) {
				global::ProtoBuf.SubItemToken token;
				Belsavel.Core.ChangeEvents.ChangeEventMessage change;
				if (field == 1) {
					if ((object)message == null)
						{ global::ProtoBuf.ProtoReader.NoteObject(message = (new Belsavel.Core.ChangeEvents.UnstoreWallDecoChangeEventMessage()), reader); }
					Belsavel.Core.ChangeEvents.ChangeEventMessage current = message.ChangeEventMessage;
					token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					change = GarnoLor.Read(current, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					if ((object)change != null)
						{ message.ChangeEventMessage = change; }
				} else if (field == 2) {
					if ((object)message == null)
						{ global::ProtoBuf.ProtoReader.NoteObject(message = (new Belsavel.Core.ChangeEvents.UnstoreWallDecoChangeEventMessage()), reader); }
					int x = reader.ReadInt32();
					message.x = x;
				} else if (field == 3) {
					if ((object)message == null)
						{ global::ProtoBuf.ProtoReader.NoteObject(message = (new Belsavel.Core.ChangeEvents.UnstoreWallDecoChangeEventMessage()), reader); }
					int z = reader.ReadInt32();
					message.z = z;
				} else if (field == 4) {
					if ((object)message == null)
						{ global::ProtoBuf.ProtoReader.NoteObject(message = (new Belsavel.Core.ChangeEvents.UnstoreWallDecoChangeEventMessage()), reader); }
					int itemId = reader.ReadInt32();
					message.itemId = itemId;
				} else if (field == 5) {
					if ((object)message == null)
						{ global::ProtoBuf.ProtoReader.NoteObject(message = (new Belsavel.Core.ChangeEvents.UnstoreWallDecoChangeEventMessage()), reader); }
					// The raw varint is read first and then checked against the known enum values.
					int raw = reader.ReadInt32();
					// For example, a raw value of 2 maps to (WallOrientation)2, while a raw value
					// of 7 matches none of the branches and is passed to ThrowEnumException
					// together with the enum type.
					if (raw == 0) {
						orientation = ((Belsavel.CellBoard.WallOrientation)(0));
					} else if (raw == 1) {
						orientation = ((Belsavel.CellBoard.WallOrientation)(1));
					} else if (raw == 2) {
						orientation = ((Belsavel.CellBoard.WallOrientation)(2));
					} else {
						reader.ThrowEnumException(typeof(Belsavel.CellBoard.WallOrientation), raw);
					}
					// The orientation is assigned after the mapping, so a valid field 5 overwrites
					// any orientation the message already had.
					message.orientation = orientation;
				} else {
					if ((object)message == null)
						{ global::ProtoBuf.ProtoReader.NoteObject(message = (new Belsavel.Core.ChangeEvents.UnstoreWallDecoChangeEventMessage()), reader); }
					reader.SkipField();
				}
			}
			if ((object)message == null)
				{ global::ProtoBuf.ProtoReader.NoteObject(message = (new Belsavel.Core.ChangeEvents.UnstoreWallDecoChangeEventMessage()), reader); }
			return message;
		}
		/// <summary>
		/// Writes the optional request as a nested field 1, then the profile as a length-prefixed
		/// string in field 2.
		/// </summary>
		private static void Write(Belsavel.Core.SocialSignOn.UpdateSocialProfileMessage message, global::ProtoBuf.ProtoWriter writer) {
			if ((object)message.GetType() != (object)typeof(Belsavel.Core.SocialSignOn.UpdateSocialProfileMessage))
				{ global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.SocialSignOn.UpdateSocialProfileMessage), message.GetType()); }
			Belsavel.Core.API.RequestMessage request;
			global::ProtoBuf.SubItemToken token;
			string profile;
			if ((object)(request = message.RequestMessage) != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				token = global::ProtoBuf.ProtoWriter.StartSubItem((object)request, writer);
				GarnoLor.Write(request, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			// A null profile is omitted entirely. An empty string is not null, so it is still
			// written as field 2 with zero length.
			if ((object)(profile = message.socialProfile) != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(profile, writer);
			}
		}
		/// <summary>
		/// Field 1 merges into the existing request and field 2 replaces socialProfile. Unknown
		/// fields are skipped.
		/// </summary>
		private static Belsavel.Core.SocialSignOn.UpdateSocialProfileMessage Read(Belsavel.Core.SocialSignOn.UpdateSocialProfileMessage message, global::ProtoBuf.ProtoReader reader) {
			int field;
			while ((field = reader.ReadFieldHeader()) > 0) {
				global::ProtoBuf.SubItemToken token;
				if (field == 1) {
					if ((object)message == null)
						{ global::ProtoBuf.ProtoReader.NoteObject(message = (new Belsavel.Core.SocialSignOn.UpdateSocialProfileMessage()), reader); }
					Belsavel.Core.API.RequestMessage current = message.RequestMessage;
					token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					Belsavel.Core.API.RequestMessage request = GarnoLor.Read(current, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					if ((object)request != null)
						{ message.RequestMessage = request; }
				} else if (field == 2) {
					if ((object)message == null)
						{ global::ProtoBuf.ProtoReader.NoteObject(message = (new Belsavel.Core.SocialSignOn.UpdateSocialProfileMessage()), reader); }
					// ReadString consumes the length-prefixed field 2 value.
					string profile = reader.ReadString();
					// Only a non-null string is stored, so a null result leaves the previous
					// profile unchanged.
					if (profile != null)
						{ message.socialProfile = profile; }
				} else {
					if ((object)message == null)
						{ global::ProtoBuf.ProtoReader.NoteObject(message = (new Belsavel.Core.SocialSignOn.UpdateSocialProfileMessage()), reader); }
					reader.SkipField();
				}
			}
			// An empty payload still produces an instance. In that case both RequestMessage and
			// socialProfile keep their constructor values.
			if ((object)message == null)
				{ global::ProtoBuf.ProtoReader.NoteObject(message = (new Belsavel.Core.SocialSignOn.UpdateSocialProfileMessage()), reader); }
			return message;
		}
	}
}
