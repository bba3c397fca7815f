/*
 * Writes and reads MysteryBoxDataMessage, mapping eleven protobuf field numbers to its members.
 * Fields 1–5 are scalars, field 6 is a currency cost group, fields 7 and 8 are the free and paid
 * PayoutMessage arrays, and fields 9–11 are IntToIntDictionaryMessage values. Nested values go
 * through the matching Write and Read overloads of GarnoLor, each wrapped in a sub-item so its
 * length is framed. Write emits the scalars unconditionally and the reference fields only when
 * non-null. Read fills a supplied instance or creates one, and appends decoded array entries after
 * any entries already present.
 */
using System;
using ProtoBuf;

using Belsavel.MysteryBox;
using Belsavel.Currency;
using Belsavel.Payouts;
#pragma warning disable 1591, 0612
namespace Belsavel.Core.Protobuf {
public sealed partial class GarnoLor {
private static void Write(Belsavel.MysteryBox.MysteryBoxDataMessage obj, ProtoWriter writer) {
    if ((object)obj.GetType() != (object)typeof (Belsavel.MysteryBox.MysteryBoxDataMessage))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (Belsavel.MysteryBox.MysteryBoxDataMessage), obj.GetType());
	// Fields 1 to 5 are written even when zero or false, so a reader always sees them.
	// timeInterval is the only 64-bit value among them.
	int val_0 = obj.mysteryBoxId;
	ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
	ProtoWriter.WriteInt32(val_0, writer);
	int val_1 = obj.minLevel;
	ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
	ProtoWriter.WriteInt32(val_1, writer);
	long val_2 = obj.timeInterval;
	ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
	ProtoWriter.WriteInt64(val_2, writer);
	int val_3 = obj.numFreeTrials;
	ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
	ProtoWriter.WriteInt32(val_3, writer);
	bool val_4 = obj.supportsPeriodicFreePlay;
	ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
	ProtoWriter.WriteBoolean(val_4, writer);
	// A null cost group writes no field 6, and Read then leaves costGroupMessage untouched.
	Belsavel.Currency.GameCurrencyAmountGroupMessage val_5 = obj.costGroupMessage;
	if (val_5 != null)
	{
		ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
		SubItemToken token_5 = ProtoWriter.StartSubItem(val_5, writer);
		Write(val_5, writer);
		ProtoWriter.EndSubItem(token_5, writer);
	}
	Belsavel.Payouts.PayoutMessage[] val_6 = obj.freePayouts;
	if (val_6 != null)
	{
		Belsavel.Payouts.PayoutMessage[] val_7 = val_6;
		// Each array element is a separate field-7 record, and null entries are skipped, so the
		// array shrinks on a round trip. For example, [a, null, b] writes two records and reads
		// back as [a, b].
		for (int val_8 = 0; val_8 < val_7.Length; val_8 = val_8 + 1)
		{
			Belsavel.Payouts.PayoutMessage val_9 = val_7[val_8];
			if (val_9 == null)
			{
				continue;
			}
			
			ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
			SubItemToken token_9 = ProtoWriter.StartSubItem(val_9, writer);
			Write(val_9, writer);
			ProtoWriter.EndSubItem(token_9, writer);
		}
	}
	
	Belsavel.Payouts.PayoutMessage[] val_10 = obj.paidPayouts;
	if (val_10 != null)
	{
		Belsavel.Payouts.PayoutMessage[] val_11 = val_10;
		// The same per-element scheme as freePayouts, under field 8.
		for (int val_12 = 0; val_12 < val_11.Length; val_12 = val_12 + 1)
		{
			Belsavel.Payouts.PayoutMessage val_13 = val_11[val_12];
			if (val_13 == null)
			{
				continue;
			}
			
			ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
			SubItemToken token_13 = ProtoWriter.StartSubItem(val_13, writer);
			Write(val_13, writer);
			ProtoWriter.EndSubItem(token_13, writer);
		}
	}
	
	// Fields 9 to 11 are each a whole IntToIntDictionaryMessage written as one sub-message, not as
	// repeated entries.
	Belsavel.Core.Protobuf.IntToIntDictionaryMessage val_14 = obj.freeScriptedOutcome;
	if (val_14 != null)
	{
		ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
		SubItemToken token_14 = ProtoWriter.StartSubItem(val_14, writer);
		Write(val_14, writer);
		ProtoWriter.EndSubItem(token_14, writer);
	}
	Belsavel.Core.Protobuf.IntToIntDictionaryMessage val_15 = obj.paidScriptedOutcome;
	if (val_15 != null)
	{
		ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
		SubItemToken token_15 = ProtoWriter.StartSubItem(val_15, writer);
		Write(val_15, writer);
		ProtoWriter.EndSubItem(token_15, writer);
	}
	Belsavel.Core.Protobuf.IntToIntDictionaryMessage val_16 = obj.overallScriptedOutcome;
	if (val_16 != null)
	{
		ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
		SubItemToken token_16 = ProtoWriter.StartSubItem(val_16, writer);
		Write(val_16, writer);
		ProtoWriter.EndSubItem(token_16, writer);
	}
}

/// <summary>
/// Returns obj after applying every field in the current message. When obj is null it returns a new
/// NoteObject-registered instance, including when the message is empty.
/// </summary>
private static Belsavel.MysteryBox.MysteryBoxDataMessage Read(Belsavel.MysteryBox.MysteryBoxDataMessage obj, ProtoReader reader)
{
	while (reader.ReadFieldHeader() > 0) switch (reader.FieldNumber)
	{
		case 1: 
			if (obj == null) { object tmp; ProtoReader.NoteObject(tmp = new Belsavel.MysteryBox.MysteryBoxDataMessage(), reader); obj = (Belsavel.MysteryBox.MysteryBoxDataMessage)tmp; }
			int val_0 = reader.ReadInt32();
			obj.mysteryBoxId = val_0;
			break;
		case 2: 
			if (obj == null) { object tmp; ProtoReader.NoteObject(tmp = new Belsavel.MysteryBox.MysteryBoxDataMessage(), reader); obj = (Belsavel.MysteryBox.MysteryBoxDataMessage)tmp; }
			int val_1 = reader.ReadInt32();
			obj.minLevel = val_1;
			break;
		case 3: 
			if (obj == null) { object tmp; ProtoReader.NoteObject(tmp = new Belsavel.MysteryBox.MysteryBoxDataMessage(), reader); obj = (Belsavel.MysteryBox.MysteryBoxDataMessage)tmp; }
			// Field 3 is read as Int64 to match the WriteInt64 used when writing it. Reading it as
			// Int32 would fail for values beyond the 32-bit range.
			long val_2 = reader.ReadInt64();
			obj.timeInterval = val_2;
			break;
		case 4: 
			if (obj == null) { object tmp; ProtoReader.NoteObject(tmp = new Belsavel.MysteryBox.MysteryBoxDataMessage(), reader); obj = (Belsavel.MysteryBox.MysteryBoxDataMessage)tmp; }
			int val_3 = reader.ReadInt32();
			obj.numFreeTrials = val_3;
			break;
		case 5: 
			if (obj == null) { object tmp; ProtoReader.NoteObject(tmp = new Belsavel.MysteryBox.MysteryBoxDataMessage(), reader); obj = (Belsavel.MysteryBox.MysteryBoxDataMessage)tmp; }
			bool val_4 = reader.ReadBoolean();
			obj.supportsPeriodicFreePlay = val_4;
			break;
		case 6: 
			if (obj == null) { object tmp; ProtoReader.NoteObject(tmp = new Belsavel.MysteryBox.MysteryBoxDataMessage(), reader); obj = (Belsavel.MysteryBox.MysteryBoxDataMessage)tmp; }
			Belsavel.Currency.GameCurrencyAmountGroupMessage subVal_0;
			SubItemToken subToken_0 = ProtoReader.StartSubItem(reader);
			// The current cost group is passed in, so a repeated field 6 merges into it. A null
			// result keeps the old value.
			subVal_0 = Read(obj.costGroupMessage, reader);
			ProtoReader.EndSubItem(subToken_0, reader);
			if (subVal_0 != null)
				obj.costGroupMessage = subVal_0;
			break;
		case 7: 
			if (obj == null) { object tmp; ProtoReader.NoteObject(tmp = new Belsavel.MysteryBox.MysteryBoxDataMessage(), reader); obj = (Belsavel.MysteryBox.MysteryBoxDataMessage)tmp; }
			Belsavel.Payouts.PayoutMessage[] orig_freePayouts_7 = obj.freePayouts;
			// Elements are collected in a list first, because the final array length is not known
			// until the run of consecutive field-7 headers ends.
			System.Collections.Generic.List<Belsavel.Payouts.PayoutMessage> val_7 = new System.Collections.Generic.List<Belsavel.Payouts.PayoutMessage>();
			int field_7 = reader.FieldNumber;
			// A do-while is used because the outer loop has already read the first header.
			// TryReadFieldHeader consumes the next header only when it is field 7 again.
			do {
				SubItemToken subToken_7 = ProtoReader.StartSubItem(reader);
				val_7.Add(Read((Belsavel.Payouts.PayoutMessage)null, reader));
				ProtoReader.EndSubItem(subToken_7, reader);
			} while (reader.TryReadFieldHeader(field_7));
			int origLength_7 = orig_freePayouts_7 == null ? 0 : orig_freePayouts_7.Length;
			// A new array always replaces the old one, holding the existing entries first and then
			// the new ones. For example, an existing array of 2 plus 3 decoded payouts gives a
			// length-5 array with the originals at 0–1 and the new entries at 2–4.
			Belsavel.Payouts.PayoutMessage[] new_freePayouts_7 = new Belsavel.Payouts.PayoutMessage[origLength_7 + val_7.Count];
			// Skipping the copy when the length is 0 also covers a null original array.
			if (origLength_7 != 0)
				orig_freePayouts_7.CopyTo(new_freePayouts_7, 0);
			val_7.CopyTo(new_freePayouts_7, origLength_7);
			obj.freePayouts = new_freePayouts_7;
			break;
		case 8: 
			if (obj == null) { object tmp; ProtoReader.NoteObject(tmp = new Belsavel.MysteryBox.MysteryBoxDataMessage(), reader); obj = (Belsavel.MysteryBox.MysteryBoxDataMessage)tmp; }
			Belsavel.Payouts.PayoutMessage[] orig_paidPayouts_8 = obj.paidPayouts;
			System.Collections.Generic.List<Belsavel.Payouts.PayoutMessage> val_8 = new System.Collections.Generic.List<Belsavel.Payouts.PayoutMessage>();
			int field_8 = reader.FieldNumber;
			do {
				SubItemToken subToken_8 = ProtoReader.StartSubItem(reader);
				val_8.Add(Read((Belsavel.Payouts.PayoutMessage)null, reader));
				ProtoReader.EndSubItem(subToken_8, reader);
			} while (reader.TryReadFieldHeader(field_8));
			int origLength_8 = orig_paidPayouts_8 == null ? 0 : orig_paidPayouts_8.Length;
			// The same append-into-new-array rule as field 7, applied to paidPayouts.
			Belsavel.Payouts.PayoutMessage[] new_paidPayouts_8 = new Belsavel.Payouts.PayoutMessage[origLength_8 + val_8.Count];
			if (origLength_8 != 0)
				orig_paidPayouts_8.CopyTo(new_paidPayouts_8, 0);
			val_8.CopyTo(new_paidPayouts_8, origLength_8);
			obj.paidPayouts = new_paidPayouts_8;
			break;
		case 9: 
			if (obj == null) { object tmp; ProtoReader.NoteObject(tmp = new Belsavel.MysteryBox.MysteryBoxDataMessage(), reader); obj = (Belsavel.MysteryBox.MysteryBoxDataMessage)tmp; }
			Belsavel.Core.Protobuf.IntToIntDictionaryMessage subVal_1;
			SubItemToken subToken_1 = ProtoReader.StartSubItem(reader);
			// The existing dictionary is passed in, so a repeated field 9 merges rather than
			// replaces. Fields 10 and 11 follow the same pattern.
			subVal_1 = Read(obj.freeScriptedOutcome, reader);
			ProtoReader.EndSubItem(subToken_1, reader);
			if (subVal_1 != null)
				obj.freeScriptedOutcome = subVal_1;
			break;
		case 10: 
			if (obj == null) { object tmp; ProtoReader.NoteObject(tmp = new Belsavel.MysteryBox.MysteryBoxDataMessage(), reader); obj = (Belsavel.MysteryBox.MysteryBoxDataMessage)tmp; }
			Belsavel.Core.Protobuf.IntToIntDictionaryMessage subVal_2;
			SubItemToken subToken_2 = ProtoReader.StartSubItem(reader);
			subVal_2 = Read(obj.paidScriptedOutcome, reader);
			ProtoReader.EndSubItem(subToken_2, reader);
			if (subVal_2 != null)
				obj.paidScriptedOutcome = subVal_2;
			break;
		case 11: 
			if (obj == null) { object tmp; ProtoReader.NoteObject(tmp = new Belsavel.MysteryBox.MysteryBoxDataMessage(), reader); obj = (Belsavel.MysteryBox.MysteryBoxDataMessage)tmp; }
			Belsavel.Core.Protobuf.IntToIntDictionaryMessage subVal_3;
			SubItemToken subToken_3 = ProtoReader.StartSubItem(reader);
			subVal_3 = Read(obj.overallScriptedOutcome, reader);
			ProtoReader.EndSubItem(subToken_3, reader);
			if (subVal_3 != null)
				obj.overallScriptedOutcome = subVal_3;
			break;
		default:
			if (obj == null) { object tmp; ProtoReader.NoteObject(tmp = new Belsavel.MysteryBox.MysteryBoxDataMessage(), reader); obj = (Belsavel.MysteryBox.MysteryBoxDataMessage)tmp; }
			// Unknown field numbers are skipped, so messages carrying extra fields still decode.
			reader.SkipField();
			break;
	}
	if (obj == null) { object tmp; ProtoReader.NoteObject(tmp = new Belsavel.MysteryBox.MysteryBoxDataMessage(), reader); obj = (Belsavel.MysteryBox.MysteryBoxDataMessage)tmp; }
	return obj;
}
}
}
#pragma warning restore 1591, 0612
