/*
 * Serializes and deserializes several message types with the protobuf wire format, as pairs of
 * static Write and Read overloads on a TypeModel subclass. Each Write emits a field header (field
 * number plus wire type), then the payload. Nested messages are bracketed by
 * StartSubItem/EndSubItem and handed to the Write overload matching their static type. Each Read
 * loops over incoming field headers and dispatches on the field number, creating the target object
 * only when first needed. Nested and repeated fields call the Read overload for their element type
 * in the same way, so every message travels through this one chain of overloads.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
namespace Belsavel.Core.Protobuf{
	public sealed partial class GarnoLor : TypeModel{
		/// <summary>
		/// Merges into the instance passed as a when it is non-null, otherwise builds a new one.
		/// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		/// loop.
		/// </summary>
		private static Belsavel.Core.API.CollectMembershipMessage Read(Belsavel.Core.API.CollectMembershipMessage a, ProtoBuf.ProtoReader b){
			while(b.ReadFieldHeader() > 0){
				switch(b.FieldNumber){
					case 1: {
						// The instance is created lazily inside each case, and NoteObject
						// registers it with the reader before any of its fields are filled in.
						if(a == null) ProtoBuf.ProtoReader.NoteObject(a = new Belsavel.Core.API.CollectMembershipMessage(), b);
						Belsavel.Core.API.RequestMessage value;
						// The current nested value is passed down so the nested Read merges into
						// it; when it is null, that Read creates a fresh instance instead.
						var metaValue = a.RequestMessage;
						var token = ProtoBuf.ProtoReader.StartSubItem(b);
						value = Read(metaValue, b);
						ProtoBuf.ProtoReader.EndSubItem(token, b);
						// The null check keeps an already assigned nested message from being
						// cleared.
						if(value != null)a.RequestMessage = value;
					}
					break;
					case 2: {
						if(a == null) ProtoBuf.ProtoReader.NoteObject(a = new Belsavel.Core.API.CollectMembershipMessage(), b);
						var value = b.ReadInt32();
						// A repeated occurrence of the field simply overwrites the value, so the
						// last one on the wire wins.
						a.membershipId = value;
					}
					break;
					case 3: {
						if(a == null) ProtoBuf.ProtoReader.NoteObject(a = new Belsavel.Core.API.CollectMembershipMessage(), b);
						// This is read as a 64-bit varint, matching a long field; reading it with
						// ReadInt32 would mis-handle values outside the int range.
						var value = b.ReadInt64();
						a.collectTime = value;
					}
					break;
					default: {
						if(a == null) ProtoBuf.ProtoReader.NoteObject(a = new Belsavel.Core.API.CollectMembershipMessage(), b);
						// Unknown field numbers are skipped rather than rejected, so a message
						// carrying extra fields still parses.
						b.SkipField();
					}
					break;
				}
			}
			// With an empty payload the loop never runs; this line makes sure a non-null instance
			// is still returned.
			if(a == null) ProtoBuf.ProtoReader.NoteObject(a = new Belsavel.Core.API.CollectMembershipMessage(), b);
			return a;
		}
		private static void Write(Belsavel.Core.ChangeEvents.CompleteExpiredQuestChangeEventMessage a, ProtoBuf.ProtoWriter b){
			// Only the exact type is accepted. A subclass instance throws here instead of being
			// silently written as its base type and losing its extra data.
			if(a.GetType() != typeof(Belsavel.Core.ChangeEvents.CompleteExpiredQuestChangeEventMessage))ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.CompleteExpiredQuestChangeEventMessage), a.GetType());
			{
				var value = a.ChangeEventMessage;
				// A null nested message is left out entirely, so on read the receiver keeps
				// whatever value it already had.
				if(value != null){
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
					// The token returned by StartSubItem must be passed to the matching
					// EndSubItem, which closes the length-delimited block that WireType.String
					// announces.
					var token = ProtoBuf.ProtoWriter.StartSubItem(value, b);
					Write(value, b);
					ProtoBuf.ProtoWriter.EndSubItem(token, b);
				}
			}
			{
				var value = a.questId;
				// Integer fields are written even when they are zero, so zero values appear on the
				// wire too.
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(value, b);
			}
			{
				var value = a.rewardCost;
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(value, b);
			}
		}
		private static Belsavel.Core.ChangeEvents.CompleteExpiredQuestChangeEventMessage Read(Belsavel.Core.ChangeEvents.CompleteExpiredQuestChangeEventMessage a, ProtoBuf.ProtoReader b){
			while(b.ReadFieldHeader() > 0){
				switch(b.FieldNumber){
					case 1: {
						if(a == null) ProtoBuf.ProtoReader.NoteObject(a = new Belsavel.Core.ChangeEvents.CompleteExpiredQuestChangeEventMessage(), b);
						Belsavel.Core.ChangeEvents.ChangeEventMessage value;
						var metaValue = a.ChangeEventMessage;
						var token = ProtoBuf.ProtoReader.StartSubItem(b);
						value = Read(metaValue, b);
						ProtoBuf.ProtoReader.EndSubItem(token, b);
						if(value != null)a.ChangeEventMessage = value;
					}
					break;
					case 2: {
						if(a == null) ProtoBuf.ProtoReader.NoteObject(a = new Belsavel.Core.ChangeEvents.CompleteExpiredQuestChangeEventMessage(), b);
						var value = b.ReadInt32();
						a.questId = value;
					}
					break;
					case 3: {
						if(a == null) ProtoBuf.ProtoReader.NoteObject(a = new Belsavel.Core.ChangeEvents.CompleteExpiredQuestChangeEventMessage(), b);
						var value = b.ReadInt32();
						a.rewardCost = value;
					}
					break;
					default: {
						if(a == null) ProtoBuf.ProtoReader.NoteObject(a = new Belsavel.Core.ChangeEvents.CompleteExpiredQuestChangeEventMessage(), b);
						b.SkipField();
					}
					break;
				}
			}
			if(a == null) ProtoBuf.ProtoReader.NoteObject(a = new Belsavel.Core.ChangeEvents.CompleteExpiredQuestChangeEventMessage(), b);
			return a;
		}
		private static void Write(Belsavel.Core.ChangeEvents.ConnectionErrorChangeEventMessage a, ProtoBuf.ProtoWriter b){
			if(a.GetType() != typeof(Belsavel.Core.ChangeEvents.ConnectionErrorChangeEventMessage))ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.ConnectionErrorChangeEventMessage), a.GetType());
			{
				var value = a.ChangeEventMessage;
				if(value != null){
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
					var token = ProtoBuf.ProtoWriter.StartSubItem(value, b);
					Write(value, b);
					ProtoBuf.ProtoWriter.EndSubItem(token, b);
				}
			}
			{
				var value = a.payload;
				// default(string) is null, so only a null payload is omitted; an empty string is
				// still written as a zero-length field.
				if(value != default(string)){
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
					ProtoBuf.ProtoWriter.WriteString(value, b);
				}
			}
		}
		private static Belsavel.Core.ChangeEvents.ConnectionErrorChangeEventMessage Read(Belsavel.Core.ChangeEvents.ConnectionErrorChangeEventMessage a, ProtoBuf.ProtoReader b){
			while(b.ReadFieldHeader() > 0){
				switch(b.FieldNumber){
					case 1: {
						if(a == null) ProtoBuf.ProtoReader.NoteObject(a = new Belsavel.Core.ChangeEvents.ConnectionErrorChangeEventMessage(), b);
						Belsavel.Core.ChangeEvents.ChangeEventMessage value;
						var metaValue = a.ChangeEventMessage;
						var token = ProtoBuf.ProtoReader.StartSubItem(b);
						value = Read(metaValue, b);
						ProtoBuf.ProtoReader.EndSubItem(token, b);
						if(value != null)a.ChangeEventMessage = value;
					}
					break;
					case 2: {
						if(a == null) ProtoBuf.ProtoReader.NoteObject(a = new Belsavel.Core.ChangeEvents.ConnectionErrorChangeEventMessage(), b);
						var value = b.ReadString();
						// The null guard keeps the existing payload if the reader yields no
						// string.
						if(value != null)a.payload = value;
					}
					break;
					default: {
						if(a == null) ProtoBuf.ProtoReader.NoteObject(a = new Belsavel.Core.ChangeEvents.ConnectionErrorChangeEventMessage(), b);
						b.SkipField();
					}
					break;
				}
			}
			if(a == null) ProtoBuf.ProtoReader.NoteObject(a = new Belsavel.Core.ChangeEvents.ConnectionErrorChangeEventMessage(), b);
			return a;
		}
		private static void Write(Belsavel.Core.ContentPackagesMessage a, ProtoBuf.ProtoWriter b){
			if(a.GetType() != typeof(Belsavel.Core.ContentPackagesMessage))ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ContentPackagesMessage), a.GetType());
			{
				// A repeated field is written as one field-1 entry per element. The entries are
				// not packed, so the reader sees the same header once per element.
				var field = a.packages;
				if(field != null)
				foreach(var value in field){
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
					var token = ProtoBuf.ProtoWriter.StartSubItem(value, b);
					Write(value, b);
					ProtoBuf.ProtoWriter.EndSubItem(token, b);
				}
			}
		}
		private static Belsavel.Core.ContentPackagesMessage Read(Belsavel.Core.ContentPackagesMessage a, ProtoBuf.ProtoReader b){
			while(b.ReadFieldHeader() > 0){
				switch(b.FieldNumber){
					case 1: { 	
						if(a == null) ProtoBuf.ProtoReader.NoteObject(a = new Belsavel.Core.ContentPackagesMessage(), b);
						Belsavel.Core.PackageMessage value;
						List<Belsavel.Core.PackageMessage> field;
						// An existing list is reused and new elements are appended to it, so
						// reading into an object that already has packages accumulates them.
						var oldValues = a.packages;
						if((field = oldValues) == null)
						field = new List<Belsavel.Core.PackageMessage>();
						var fieldNumber = b.FieldNumber;
						// The first header was already consumed by the outer loop.
						// TryReadFieldHeader moves on only when the next header has the same field
						// number. For example, fields 1,1,1,2 give three iterations here and leave
						// field 2 for the outer switch.
						do{
							// Resetting to default means each element is read into a fresh object
							// rather than merged into the previous one.
							value = default(Belsavel.Core.PackageMessage);
							var token = ProtoBuf.ProtoReader.StartSubItem(b);
							value = Read(value, b);
							ProtoBuf.ProtoReader.EndSubItem(token, b);
							field.Add(value);
						}while(b.TryReadFieldHeader(fieldNumber));
						// When the original list was reused, the elements were appended in place,
						// so setting field to null skips a redundant reassignment.
						if(((object)oldValues == field) && (field != default(object)))field = null;
						if(field != null)a.packages = field;
					}
					break;
					default: {
						if(a == null) ProtoBuf.ProtoReader.NoteObject(a = new Belsavel.Core.ContentPackagesMessage(), b);
						b.SkipField();
					}
					break;
				}
			}
			if(a == null) ProtoBuf.ProtoReader.NoteObject(a = new Belsavel.Core.ContentPackagesMessage(), b);
			return a;
		}
		private static void Write(Belsavel.Currency.CostMessage a, ProtoBuf.ProtoWriter b){
			if(a.GetType() != typeof(Belsavel.Currency.CostMessage))ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Currency.CostMessage), a.GetType());
			{
				var value = a.coinCost;
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(value, b);
			}
			{
				var value = a.favorCost;
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(value, b);
			}
			{
				var field = a.items;
				if(field != null)
				foreach(var value in field){
					// Null elements are skipped here; Write on a null element would fail at its
					// GetType call.
					if(value == null) continue;
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
					var token = ProtoBuf.ProtoWriter.StartSubItem(value, b);
					Write(value, b);
					ProtoBuf.ProtoWriter.EndSubItem(token, b);
				}
			}
			{
				var value = a.currencyAmountGroup;
				if(value != null){
					ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
					var token = ProtoBuf.ProtoWriter.StartSubItem(value, b);
					Write(value, b);
					ProtoBuf.ProtoWriter.EndSubItem(token, b);
				}
			}
		}
		private static Belsavel.Currency.CostMessage Read(Belsavel.Currency.CostMessage a, ProtoBuf.ProtoReader b){
			while(b.ReadFieldHeader() > 0){
				switch(b.FieldNumber){
					case 1: {
						if(a == null) ProtoBuf.ProtoReader.NoteObject(a = new Belsavel.Currency.CostMessage(), b);
						var value = b.ReadInt32();
						a.coinCost = value;
					}
					break;
					case 2: {
						if(a == null) ProtoBuf.ProtoReader.NoteObject(a = new Belsavel.Currency.CostMessage(), b);
						var value = b.ReadInt32();
						a.favorCost = value;
					}
					break;
					case 3: { 	
						if(a == null) ProtoBuf.ProtoReader.NoteObject(a = new Belsavel.Currency.CostMessage(), b);
						Belsavel.Items.ItemPartMessage value;
						var oldValues = a.items;
						var fieldNumber = b.FieldNumber;
						// Arrays cannot grow, so new elements are gathered in a list first and
						// then combined with any existing array.
						var field = new List<Belsavel.Items.ItemPartMessage>();
						do{
							value = default(Belsavel.Items.ItemPartMessage);
							var token = ProtoBuf.ProtoReader.StartSubItem(b);
							value = Read(value, b);
							ProtoBuf.ProtoReader.EndSubItem(token, b);
							field.Add(value);
						}while(b.TryReadFieldHeader(fieldNumber));
						var tail = oldValues;
						var count = tail == null ? 0 : tail.Length;
						// Existing elements come first and new ones follow. For example, an old
						// array of 2 items plus 3 read now gives an array of 5, with the old items
						// at indexes 0 and 1 and the new ones at 2 to 4. Occurrences of field 3
						// that are not next to each other each trigger another append.
						var newArr = new Belsavel.Items.ItemPartMessage[count + field.Count];
						if(count != 0)tail.CopyTo(newArr, 0);
						field.CopyTo(newArr, count);
						// newArr is always non-null here, so items is replaced on every pass
						// through this case.
						if(newArr != null)a.items = newArr;
					}
					break;
					case 4: {
						if(a == null) ProtoBuf.ProtoReader.NoteObject(a = new Belsavel.Currency.CostMessage(), b);
						Belsavel.Currency.GameCurrencyAmountGroupMessage value;
						var metaValue = a.currencyAmountGroup;
						var token = ProtoBuf.ProtoReader.StartSubItem(b);
						// Merges into the existing currency group if there is one, the same way
						// field 1 is handled in the other Read methods.
						value = Read(metaValue, b);
						ProtoBuf.ProtoReader.EndSubItem(token, b);
						if(value != null)a.currencyAmountGroup = value;
					}
					break;
					default: {
						if(a == null) ProtoBuf.ProtoReader.NoteObject(a = new Belsavel.Currency.CostMessage(), b);
						b.SkipField();
					}
					break;
				}
			}
			if(a == null) ProtoBuf.ProtoReader.NoteObject(a = new Belsavel.Currency.CostMessage(), b);
			return a;
		}
		private static void Write(Belsavel.Crafting.CraftMessage a, ProtoBuf.ProtoWriter b){
			// Fields 1 to 17 are written in ascending order. Numeric and boolean fields are always
			// written. Strings and nested messages are written only when non-null.
			if(a.GetType() != typeof(Belsavel.Crafting.CraftMessage))ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Crafting.CraftMessage), a.GetType());
			{
				var value = a.craftId;
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(value, b);
			}
			{
				var value = a.product;
				if(value != null){
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
					var token = ProtoBuf.ProtoWriter.StartSubItem(value, b);
					Write(value, b);
					ProtoBuf.ProtoWriter.EndSubItem(token, b);
				}
			}
			{
				var field = a.parts;
				if(field != null)
				foreach(var value in field){
					// Like packages above, each part is written as its own field-3 entry using the
					// element type's Write overload.
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
					var token = ProtoBuf.ProtoWriter.StartSubItem(value, b);
					Write(value, b);
					ProtoBuf.ProtoWriter.EndSubItem(token, b);
				}
			}
			{
				var value = a.name;
				if(value != default(string)){
					ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
					ProtoBuf.ProtoWriter.WriteString(value, b);
				}
			}
			{
				var value = a.detail;
				if(value != default(string)){
					ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, b);
					ProtoBuf.ProtoWriter.WriteString(value, b);
				}
			}
			{
				var value = a.minLevel;
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(value, b);
			}
			{
				var value = a.maturity;
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(value, b);
			}
			{
				var value = a.fertilizeCost;
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(value, b);
			}
			{
				var value = a.cost;
				ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(value, b);
			}
			{
				var value = a.favorCost;
				ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(value, b);
			}
			{
				var value = a.releaseStartTime;
				ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, b);
				// Both release times are written as 64-bit varints, so a Read for this type must
				// use ReadInt64 for fields 11 and 12 to get them back intact.
				ProtoBuf.ProtoWriter.WriteInt64(value, b);
			}
			{
				var value = a.releaseEndTime;
				ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt64(value, b);
			}
			{
				var value = a.isLimitedTimeCraft;
				ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, b);
				// Booleans travel as varints, so false is still written as an explicit field and
				// not omitted.
				ProtoBuf.ProtoWriter.WriteBoolean(value, b);
			}
			{
				var value = a.minVisibleLevel;
				ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteInt32(value, b);
			}
			{
				var value = a.lockedByTask;
				ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, b);
				ProtoBuf.ProtoWriter.WriteBoolean(value, b);
			}
			{
				var value = a.currencyCostGroupMessage;
				if(value != null){
					// The two cost groups are separate nested messages under fields 16 and 17.
					// Either one may be absent, independently of the other.
					ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, b);
					var token = ProtoBuf.ProtoWriter.StartSubItem(value, b);
					Write(value, b);
					ProtoBuf.ProtoWriter.EndSubItem(token, b);
				}
			}
			{
				var value = a.fertilizeCurrencyCostGroupMessage;
				if(value != null){
					ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.String, b);
					var token = ProtoBuf.ProtoWriter.StartSubItem(value, b);
					Write(value, b);
					ProtoBuf.ProtoWriter.EndSubItem(token, b);
				}
			}
		}
	}
}
