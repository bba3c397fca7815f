/*
 * Serializes dictionary-shaped messages that keep their entries as two parallel arrays, keys and
 * values, using protobuf-net's low-level ProtoWriter and ProtoReader. Each Write calls the
 * message's BeforeProtbufSerialize hook, rejects subclasses, then emits every key as repeated
 * field 1 and every value as repeated field 2. Each Read loops over field headers, collects each
 * run of a field into a list, stores it as an array, and calls AfterProtobufDeserialize at the
 * end. Message-typed values go out and come back as length-delimited sub-items through the
 * Write/Read overload for their own type. Keys pair with values only by array position.
 */
using System;
using ProtoBuf;
                        using System.Collections.Generic;
using ProtoBuf.Meta;

namespace Belsavel.Core.Protobuf
{
    public sealed partial class GarnoLor : TypeModel
    {
        /// <summary>
        /// Writes all keys before any value, so the stream holds a run of field 1 followed by a run
        /// of field 2 rather than interleaved pairs.
        /// </summary>
        static void Write(Belsavel.Core.GameContext.QuestDictionaryMessage a, ProtoWriter b)
        {
            // The hook runs before the type check, so it runs even when the check then throws.
            a.BeforeProtbufSerialize();
            // Only the exact type is accepted; a derived instance throws instead of being written
            // with just the base fields.
            if (a.GetType() != typeof(Belsavel.Core.GameContext.QuestDictionaryMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.GameContext.QuestDictionaryMessage), a.GetType());

            // Keys are written unpacked, one varint field each; for example keys [5, 7] become two
            // separate field-1 entries. A null keys array writes nothing.
            if (a.keys != null)
                for (int i = 0; i < a.keys.Length; ++i)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
                    ProtoWriter.WriteInt32(a.keys[i], b);
                }
            if (a.values != null)
                for (int i = 0; i < a.values.Length; ++i)
                {
                    // Null elements are written as nothing at all, so keys and values stay paired
                    // on read only if neither array holds nulls.
                    if (a.values[i] != null)
                    {
                        ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                        // StartSubItem and EndSubItem wrap the nested QuestMessage in a length
                        // prefix, so its fields stay separate from this message's own fields.
                        SubItemToken token = ProtoWriter.StartSubItem(a.values[i], b);
                        Write(a.values[i], b);
                        ProtoWriter.EndSubItem(token, b);
                    }
                }
        }

        /// <summary>
        /// Passing null for a makes the method create the instance itself; a non-null a is filled
        /// in place and returned.
        /// </summary>
        static Belsavel.Core.GameContext.QuestDictionaryMessage Read(Belsavel.Core.GameContext.QuestDictionaryMessage a, ProtoReader b)
        {
            int field;
            // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
            // the loop.
            while ((field = b.ReadFieldHeader()) > 0) switch (field)
                {
                    default:
                        // The instance is created lazily on the first field and registered with
                        // the reader through NoteObject before anything else is read into it.
                        if (a == null) ProtoReader.NoteObject(a = new Belsavel.Core.GameContext.QuestDictionaryMessage(), b);
                        // Unknown field numbers are skipped instead of failing the read.
                        b.SkipField();
                        continue;
                    case 1:
                        {
                            if (a == null) ProtoReader.NoteObject(a = new Belsavel.Core.GameContext.QuestDictionaryMessage(), b);
                            List<System.Int32> arr = new List<System.Int32>();
                            // Both encodings of repeated ints are accepted: a packed block (one
                            // length-delimited field 1 holding all varints) or unpacked entries
                            // (one varint field 1 per key).
                            if (b.WireType == WireType.String)
                            {
                                SubItemToken token = ProtoReader.StartSubItem(b);
                                while (ProtoReader.HasSubValue(WireType.Variant, b)) arr.Add(b.ReadInt32());
                                ProtoReader.EndSubItem(token, b);
                            }
                            else do { arr.Add(b.ReadInt32()); } while (b.TryReadFieldHeader(field));
                            // The list is copied into an exact-size array; an empty field-1 packed
                            // block yields a zero-length array, not null.
                            System.Int32[] val = new System.Int32[arr.Count]; arr.CopyTo(val, 0);
                            // This assigns rather than appends, so if field-1 entries were split
                            // by another field, only the last run would remain; Write always emits
                            // the keys in one run.
                            if (val != null) a.keys = val;
                            continue;
                        }
                    case 2:
                        {
                            if (a == null) ProtoReader.NoteObject(a = new Belsavel.Core.GameContext.QuestDictionaryMessage(), b);
List<Belsavel.Core.GameContext.QuestMessage> arr = new List<Belsavel.Core.GameContext.QuestMessage>();
                            // TryReadFieldHeader consumes the next header only if it has the same
                            // field number, so one pass of this loop reads the whole consecutive
                            // run of values.
                            do { SubItemToken token = ProtoReader.StartSubItem(b);
// Passing null lets the nested QuestMessage Read create each element afresh.
Belsavel.Core.GameContext.QuestMessage tmp = Read((Belsavel.Core.GameContext.QuestMessage)null, b);
ProtoReader.EndSubItem(token, b);
arr.Add(tmp); } while (b.TryReadFieldHeader(field));
Belsavel.Core.GameContext.QuestMessage[] val = new Belsavel.Core.GameContext.QuestMessage[arr.Count]; arr.CopyTo(val, 0);
if (val != null) a.values = val;
                            continue;
                        }
                }
            // A message with no fields at all still produces an instance here rather than
            // returning null.
            if (a == null) ProtoReader.NoteObject(a = new Belsavel.Core.GameContext.QuestDictionaryMessage(), b);
            // The hook runs only after every field has been read, so it sees both arrays complete.
            a.AfterProtobufDeserialize();
            return a;
                }
/// <summary>
/// Same pattern with string keys and PuzzleItemRewardListMessage values.
/// </summary>
static void Write(Belsavel.ReplayEvent.ReplayEventRewardTierDictionaryMessage a, ProtoWriter b)
{
a.BeforeProtbufSerialize();
if (a.GetType() != typeof(Belsavel.ReplayEvent.ReplayEventRewardTierDictionaryMessage))
TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.ReplayEvent.ReplayEventRewardTierDictionaryMessage), a.GetType());

if (a.keys != null)
for (int i = 0; i < a.keys.Length; ++i)
{
	// Null keys are not written, which shifts every later key one position relative to its value.
	if (a.keys[i] != null)
	{
ProtoWriter.WriteFieldHeader(1, WireType.String, b);
ProtoWriter.WriteString(a.keys[i], b);
	}
}
if (a.values != null)
for (int i = 0; i < a.values.Length; ++i)
{
	if (a.values[i] != null)
	{
ProtoWriter.WriteFieldHeader(2, WireType.String, b);
SubItemToken token = ProtoWriter.StartSubItem(a.values[i], b);
Write(a.values[i], b);
ProtoWriter.EndSubItem(token, b);
	}
}
}

static Belsavel.ReplayEvent.ReplayEventRewardTierDictionaryMessage Read(Belsavel.ReplayEvent.ReplayEventRewardTierDictionaryMessage a, ProtoReader b)
{
int field;
while ((field = b.ReadFieldHeader()) > 0) switch (field)
{
	default:
if (a == null) ProtoReader.NoteObject(a = new Belsavel.ReplayEvent.ReplayEventRewardTierDictionaryMessage(), b);
b.SkipField();
continue;
	case 1:
{
if (a == null) ProtoReader.NoteObject(a = new Belsavel.ReplayEvent.ReplayEventRewardTierDictionaryMessage(), b);
List<System.String> arr = new List<System.String>();
// Strings cannot be packed, so only the unpacked loop exists here; each ReadString consumes one
// field-1 entry.
do { arr.Add(b.ReadString()); } while (b.TryReadFieldHeader(field));
System.String[] val = new System.String[arr.Count]; arr.CopyTo(val, 0);
// As with the int keys, a later run of field 1 would replace this array rather than extend it.
if (val != null) a.keys = val;
continue;
}
	case 2:
{
if (a == null) ProtoReader.NoteObject(a = new Belsavel.ReplayEvent.ReplayEventRewardTierDictionaryMessage(), b);
List<Belsavel.Puzzle.PuzzleItemRewardListMessage> arr = new List<Belsavel.Puzzle.PuzzleItemRewardListMessage>();
// Each value is a length-delimited sub-item read by the PuzzleItemRewardListMessage overload.
do { SubItemToken token = ProtoReader.StartSubItem(b);
Belsavel.Puzzle.PuzzleItemRewardListMessage tmp = Read((Belsavel.Puzzle.PuzzleItemRewardListMessage)null, b);
ProtoReader.EndSubItem(token, b);
arr.Add(tmp); } while (b.TryReadFieldHeader(field));
Belsavel.Puzzle.PuzzleItemRewardListMessage[] val = new Belsavel.Puzzle.PuzzleItemRewardListMessage[arr.Count]; arr.CopyTo(val, 0);
if (val != null) a.values = val;
continue;
}
}
if (a == null) ProtoReader.NoteObject(a = new Belsavel.ReplayEvent.ReplayEventRewardTierDictionaryMessage(), b);
a.AfterProtobufDeserialize();
return a;
}
/// <summary>
/// Same layout with integer keys and RewardedVideoAdsRewardPlacementToSequenceMessage values.
/// </summary>
static void Write(Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceDictionaryMessage a, ProtoWriter b)
{
a.BeforeProtbufSerialize();
if (a.GetType() != typeof(Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceDictionaryMessage))
TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceDictionaryMessage), a.GetType());

if (a.keys != null)
for (int i = 0; i < a.keys.Length; ++i)
{
	ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
	// The key is cast to int and written as a 32-bit varint whatever its declared element type.
	ProtoWriter.WriteInt32((int) (a.keys[i]), b);
}
if (a.values != null)
for (int i = 0; i < a.values.Length; ++i)
{
	if (a.values[i] != null)
	{
ProtoWriter.WriteFieldHeader(2, WireType.String, b);
SubItemToken token = ProtoWriter.StartSubItem(a.values[i], b);
Write(a.values[i], b);
ProtoWriter.EndSubItem(token, b);
	}
}
}

/// <summary>
/// Mirrors the Write above; keys come back as Int32 regardless of how they were declared on the
/// message.
/// </summary>
static Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceDictionaryMessage Read(Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceDictionaryMessage a, ProtoReader b)
{
int field;
while ((field = b.ReadFieldHeader()) > 0) switch (field)
{
	default:
if (a == null) ProtoReader.NoteObject(a = new Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceDictionaryMessage(), b);
b.SkipField();
continue;
	case 1:
{
if (a == null) ProtoReader.NoteObject(a = new Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceDictionaryMessage(), b);
List<System.Int32> arr = new List<System.Int32>();
// Packed and unpacked key encodings are both handled, as in the quest dictionary reader.
if (b.WireType == WireType.String)
{
	SubItemToken token = ProtoReader.StartSubItem(b);
	while (ProtoReader.HasSubValue(WireType.Variant, b)) arr.Add((System.Int32) b.ReadInt32());
	ProtoReader.EndSubItem(token, b);
}
else do { arr.Add((System.Int32) b.ReadInt32()); } while (b.TryReadFieldHeader(field));
System.Int32[] val = new System.Int32[arr.Count]; arr.CopyTo(val, 0);
// The assignment implies a.keys is an Int32 array on this message.
if (val != null) a.keys = val;
continue;
}
	case 2:
{
if (a == null) ProtoReader.NoteObject(a = new Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceDictionaryMessage(), b);
List<Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage> arr = new List<Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage>();
// Each value is read as a length-delimited sub-item by the
// RewardedVideoAdsRewardPlacementToSequenceMessage overload.
do { SubItemToken token = ProtoReader.StartSubItem(b);
Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage tmp = Read((Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage)null, b);
ProtoReader.EndSubItem(token, b);
arr.Add(tmp); } while (b.TryReadFieldHeader(field));
Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage[] val = new Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceMessage[arr.Count]; arr.CopyTo(val, 0);
if (val != null) a.values = val;
continue;
}
}
if (a == null) ProtoReader.NoteObject(a = new Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceDictionaryMessage(), b);
a.AfterProtobufDeserialize();
return a;
}
/// <summary>
/// Same layout with integer keys and RewardedVideoAdsRewardSequenceMessage values.
/// </summary>
static void Write(Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceIdToSequenceDictionaryMessage a, ProtoWriter b)
{
a.BeforeProtbufSerialize();
if (a.GetType() != typeof(Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceIdToSequenceDictionaryMessage))
TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceIdToSequenceDictionaryMessage), a.GetType());

if (a.keys != null)
for (int i = 0; i < a.keys.Length; ++i)
{
	ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
	// Keys are written unpacked, one varint field each, even though the reader also accepts packed
	// input.
	ProtoWriter.WriteInt32((int) (a.keys[i]), b);
}
if (a.values != null)
for (int i = 0; i < a.values.Length; ++i)
{
	if (a.values[i] != null)
	{
ProtoWriter.WriteFieldHeader(2, WireType.String, b);
SubItemToken token = ProtoWriter.StartSubItem(a.values[i], b);
Write(a.values[i], b);
ProtoWriter.EndSubItem(token, b);
	}
}
}

/// <summary>
/// Reads the sequence-id dictionary; an absent field leaves the matching array as it was on a.
/// </summary>
static Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceIdToSequenceDictionaryMessage Read(Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceIdToSequenceDictionaryMessage a, ProtoReader b)
{
int field;
while ((field = b.ReadFieldHeader()) > 0) switch (field)
{
	default:
if (a == null) ProtoReader.NoteObject(a = new Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceIdToSequenceDictionaryMessage(), b);
b.SkipField();
continue;
	case 1:
{
if (a == null) ProtoReader.NoteObject(a = new Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceIdToSequenceDictionaryMessage(), b);
List<System.Int32> arr = new List<System.Int32>();
// A length-delimited field 1 means a packed block; HasSubValue keeps reading varints until the
// sub-item's length is used up.
if (b.WireType == WireType.String)
{
	SubItemToken token = ProtoReader.StartSubItem(b);
	while (ProtoReader.HasSubValue(WireType.Variant, b)) arr.Add((System.Int32) b.ReadInt32());
	ProtoReader.EndSubItem(token, b);
}
else do { arr.Add((System.Int32) b.ReadInt32()); } while (b.TryReadFieldHeader(field));
System.Int32[] val = new System.Int32[arr.Count]; arr.CopyTo(val, 0);
if (val != null) a.keys = val;
continue;
}
	case 2:
{
if (a == null) ProtoReader.NoteObject(a = new Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceIdToSequenceDictionaryMessage(), b);
List<Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceMessage> arr = new List<Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceMessage>();
// Values are read one sub-item at a time until the next header has a different field number.
do { SubItemToken token = ProtoReader.StartSubItem(b);
Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceMessage tmp = Read((Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceMessage)null, b);
ProtoReader.EndSubItem(token, b);
arr.Add(tmp); } while (b.TryReadFieldHeader(field));
Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceMessage[] val = new Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceMessage[arr.Count]; arr.CopyTo(val, 0);
if (val != null) a.values = val;
continue;
}
}
if (a == null) ProtoReader.NoteObject(a = new Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceIdToSequenceDictionaryMessage(), b);
a.AfterProtobufDeserialize();
return a;
}
/// <summary>
/// Same layout with string keys whose values are themselves dictionary messages, so writing
/// recurses into another dictionary Write.
/// </summary>
static void Write(Belsavel.UserStat.SharedUserStatDictionaryMessage a, ProtoWriter b)
{
a.BeforeProtbufSerialize();
if (a.GetType() != typeof(Belsavel.UserStat.SharedUserStatDictionaryMessage))
TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.UserStat.SharedUserStatDictionaryMessage), a.GetType());

if (a.keys != null)
for (int i = 0; i < a.keys.Length; ++i)
{
	// Null keys are skipped, like the other string-keyed writers.
	if (a.keys[i] != null)
	{
ProtoWriter.WriteFieldHeader(1, WireType.String, b);
ProtoWriter.WriteString(a.keys[i], b);
	}
}
if (a.values != null)
for (int i = 0; i < a.values.Length; ++i)
{
	if (a.values[i] != null)
	{
ProtoWriter.WriteFieldHeader(2, WireType.String, b);
SubItemToken token = ProtoWriter.StartSubItem(a.values[i], b);
// The nested dictionary runs its own before-serialize hook and type check inside this sub-item.
Write(a.values[i], b);
ProtoWriter.EndSubItem(token, b);
	}
}
}

/// <summary>
/// Reading a value recurses into the UserStatSubkeyDictionaryMessage Read, which runs its own
/// after-deserialize hook before this outer one does.
/// </summary>
static Belsavel.UserStat.SharedUserStatDictionaryMessage Read(Belsavel.UserStat.SharedUserStatDictionaryMessage a, ProtoReader b)
{
int field;
while ((field = b.ReadFieldHeader()) > 0) switch (field)
{
	default:
if (a == null) ProtoReader.NoteObject(a = new Belsavel.UserStat.SharedUserStatDictionaryMessage(), b);
b.SkipField();
continue;
	case 1:
{
if (a == null) ProtoReader.NoteObject(a = new Belsavel.UserStat.SharedUserStatDictionaryMessage(), b);
List<System.String> arr = new List<System.String>();
// Each string key is one field-1 entry; consecutive entries are gathered through
// TryReadFieldHeader.
do { arr.Add(b.ReadString()); } while (b.TryReadFieldHeader(field));
System.String[] val = new System.String[arr.Count]; arr.CopyTo(val, 0);
if (val != null) a.keys = val;
continue;
}
	case 2:
{
if (a == null) ProtoReader.NoteObject(a = new Belsavel.UserStat.SharedUserStatDictionaryMessage(), b);
List<Belsavel.UserStat.UserStatSubkeyDictionaryMessage> arr = new List<Belsavel.UserStat.UserStatSubkeyDictionaryMessage>();
// The sub-item token bounds the nested read so the inner dictionary's field numbers 1 and 2 are
// not confused with the outer ones.
do { SubItemToken token = ProtoReader.StartSubItem(b);
Belsavel.UserStat.UserStatSubkeyDictionaryMessage tmp = Read((Belsavel.UserStat.UserStatSubkeyDictionaryMessage)null, b);
ProtoReader.EndSubItem(token, b);
arr.Add(tmp); } while (b.TryReadFieldHeader(field));
Belsavel.UserStat.UserStatSubkeyDictionaryMessage[] val = new Belsavel.UserStat.UserStatSubkeyDictionaryMessage[arr.Count]; arr.CopyTo(val, 0);
if (val != null) a.values = val;
continue;
}
}
if (a == null) ProtoReader.NoteObject(a = new Belsavel.UserStat.SharedUserStatDictionaryMessage(), b);
// Runs after both arrays are in place, once the outer field loop has ended.
a.AfterProtobufDeserialize();
return a;
}
/// <summary>
/// Writes a string-to-bool dictionary: string keys as field 1 and boolean values as field 2.
/// </summary>
static void Write(StringToBoolDictionaryMessage a, ProtoWriter b)
{
a.BeforeProtbufSerialize();
if (a.GetType() != typeof(StringToBoolDictionaryMessage))
TypeModel.ThrowUnexpectedSubtype(typeof(StringToBoolDictionaryMessage), a.GetType());

if (a.keys != null)
for (int i = 0; i < a.keys.Length; ++i)
{
	// Null keys are skipped, so a null key shifts every later key one position relative to its
	// value.
	if (a.keys[i] != null)
	{
ProtoWriter.WriteFieldHeader(1, WireType.String, b);
ProtoWriter.WriteString(a.keys[i], b);
	}
}
if (a.values != null)
for (int i = 0; i < a.values.Length; ++i)
{
	// Booleans are written unpacked with no null check; for example values [true, false] become
	// two field-2 varints, 1 then 0.
	ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
	ProtoWriter.WriteBoolean((bool) (a.values[i]), b);
}
}
    }
}
