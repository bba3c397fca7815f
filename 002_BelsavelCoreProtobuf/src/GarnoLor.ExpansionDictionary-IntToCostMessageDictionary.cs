/*
 * Serializes and deserializes six dictionary-style message types with protobuf-net, each stored as
 * two parallel arrays: `keys` in field 1 and `values` in field 2. Each Write overload calls the
 * object's `BeforeProtbufSerialize` hook, rejects subclasses, and then emits every key followed by
 * every non-null value. Each Read overload loops over field headers until the enclosing message
 * ends. It collects each run of field 1 or field 2 into a fresh array, skips unknown fields, and
 * calls `AfterProtobufDeserialize` before returning. Values are either arbitrary objects tagged
 * with their runtime type or nested messages that are handed to the matching Write/Read overload
 * inside a length-prefixed sub-item.
 */
using System;
using System.Collections.Generic;

using Belsavel.Core.Protobuf;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Belsavel.Core.Protobuf
{
    public sealed partial class GarnoLor : TypeModel
    {
        /// <summary>
        /// Writes an int-keyed dictionary whose values are untyped objects. All keys go out first
        /// as field 1, then all non-null values as field 2. A null `keys` or `values` array writes
        /// nothing for that field.
        /// </summary>
        private static void Write(Belsavel.CellBoard.ExpansionDictionaryMessage obj, ProtoWriter writer)
        {
            // The hook runs before either array is read, so anything it assigns to `keys` or
            // `values` is what gets written.
            obj.BeforeProtbufSerialize();
            Type type = obj.GetType();
            // Only the exact declared type is accepted; a derived instance throws instead of
            // losing its extra members silently.
            if (type != typeof(Belsavel.CellBoard.ExpansionDictionaryMessage)) ThrowUnexpectedSubtype(typeof(Belsavel.CellBoard.ExpansionDictionaryMessage), type);
int[] keys = obj.keys;
if (keys != null)
{
// Keys are written unpacked, one header per element. For keys {5, 300} the bytes are 08 05 08 AC
// 02: tag 0x08 is field 1 with wire type varint, and 300 takes two varint bytes. A negative key
// takes ten bytes, as int32 varints do in protobuf.
for (int i = 0; i < keys.Length; i++)
{
ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
ProtoWriter.WriteInt32(keys[i], writer);
}
}
object[] values = obj.values;
if (values != null)
{
for (int i = 0; i < values.Length; i++)
{
// Null entries produce no output at all, so the reader gets back a shorter array holding only the
// non-null values.
if (values[i] != null)
{
ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
// `DynamicType` stores the value's runtime type alongside its data, so Read can rebuild it without
// being told the type.
BclHelpers.WriteNetObject(values[i], writer, -1, BclHelpers.NetObjectOptions.DynamicType);
}
}
}
        }

        /// <summary>
        /// Fills `obj` from the reader, or creates a new instance when `obj` is null, and returns
        /// it. The result is never null, even for an empty message.
        /// </summary>
        private static Belsavel.CellBoard.ExpansionDictionaryMessage Read(Belsavel.CellBoard.ExpansionDictionaryMessage obj, ProtoReader reader)
        {
            int fieldNumber;
            // `ReadFieldHeader` returns 0 at the end of the current message or sub-item, which
            // ends the loop.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
switch (fieldNumber)
{
case 1:
{
// The instance is created only when the first field arrives. `NoteObject` registers it with the
// reader so that references tracked by the net-object helpers can point at it.
if (obj == null) { Belsavel.CellBoard.ExpansionDictionaryMessage tmp; ProtoReader.NoteObject(tmp = new Belsavel.CellBoard.ExpansionDictionaryMessage(), reader); obj = tmp; }
List<int> list0 = new List<int>();
// Field 1 is accepted in either encoding. Wire type String means a packed block, such as 0A 03 05
// AC 02 for {5, 300}. Any other wire type means repeated unpacked varints, as Write produces.
if (reader.WireType == WireType.String)
{
SubItemToken token0 = ProtoReader.StartSubItem(reader);
// Reads varints until the packed block's declared length is used up. `EndSubItem` then checks that
// the reader stopped exactly at the block's end.
while (ProtoReader.HasSubValue(WireType.Variant, reader))
{
list0.Add(reader.ReadInt32());
}
ProtoReader.EndSubItem(token0, reader);
}
else
{
int field = reader.FieldNumber;
// The first value's header has already been consumed. `TryReadFieldHeader` only consumes the next
// header when it carries the same field number, so a run of consecutive field-1 entries becomes
// one list.
do
{
list0.Add(reader.ReadInt32());
} while (reader.TryReadFieldHeader(field));
}
int[] tmp0 = new int[list0.Count];
list0.CopyTo(tmp0, 0);
int[] value0 = tmp0;
// Each run of field 1 assigns a new array, so if field 1 appears again after another field, the
// later run replaces the earlier keys instead of being appended to them.
if (value0 != null) obj.keys = value0;
}
break;
case 2:
{
if (obj == null) { Belsavel.CellBoard.ExpansionDictionaryMessage tmp; ProtoReader.NoteObject(tmp = new Belsavel.CellBoard.ExpansionDictionaryMessage(), reader); obj = tmp; }
List<object> list1 = new List<object>();
int field = reader.FieldNumber;
do
{
// Passing null for both the existing value and the type makes the helper take the type from the
// stream, matching the `DynamicType` write.
list1.Add(BclHelpers.ReadNetObject(null, reader, -1, null, BclHelpers.NetObjectOptions.DynamicType));
} while (reader.TryReadFieldHeader(field));
object[] tmp1 = new object[list1.Count];
list1.CopyTo(tmp1, 0);
object[] value1 = tmp1;
if (value1 != null) obj.values = value1;
}
break;
default:
{
if (obj == null) { Belsavel.CellBoard.ExpansionDictionaryMessage tmp; ProtoReader.NoteObject(tmp = new Belsavel.CellBoard.ExpansionDictionaryMessage(), reader); obj = tmp; }
// Unknown field numbers are skipped rather than rejected, so a stream carrying extra fields still
// loads.
reader.SkipField();
}
break;
}
            }
            // Covers an input with no fields: the caller still gets a new, registered instance
            // rather than null.
            if (obj == null) { Belsavel.CellBoard.ExpansionDictionaryMessage tmp; ProtoReader.NoteObject(tmp = new Belsavel.CellBoard.ExpansionDictionaryMessage(), reader); obj = tmp; }
            // Runs after every field has been assigned, so the hook sees the final `keys` and
            // `values` arrays.
            obj.AfterProtobufDeserialize();
            return obj;
        }

/// <summary>
/// Writes a string-keyed dictionary whose values are nested messages. Each value is framed as a
/// length-prefixed sub-item written by the overload for that value type.
/// </summary>
private static void Write(Belsavel.Core.GameContext.FacebookFriendPlayingGameDictionaryMessage obj, ProtoWriter writer)
        {
            obj.BeforeProtbufSerialize();
            Type type = obj.GetType();
            if (type != typeof(Belsavel.Core.GameContext.FacebookFriendPlayingGameDictionaryMessage)) ThrowUnexpectedSubtype(typeof(Belsavel.Core.GameContext.FacebookFriendPlayingGameDictionaryMessage), type);
string[] keys = obj.keys;
if (keys != null)
{
for (int i = 0; i < keys.Length; i++)
{
// Strings are length-delimited (wire type String), so they cannot be packed. A null key is left
// out entirely, which shortens the keys array the reader rebuilds.
if (keys[i] != null)
{
ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
ProtoWriter.WriteString(keys[i], writer);
}
}
}
Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage[] values = obj.values;
if (values != null)
{
for (int i = 0; i < values.Length; i++)
{
if (values[i] != null)
{
ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
// `StartSubItem` and `EndSubItem` bracket the nested write so the writer can put the body's length
// in front of it. They must always be called in pairs around the inner Write.
SubItemToken st2 = ProtoWriter.StartSubItem(values[i], writer);
Write(values[i], writer);
ProtoWriter.EndSubItem(st2, writer);
}
}
}
        }

        /// <summary>
        /// Reads the string-keyed dictionary. Field 1 has no packed branch, because strings always
        /// arrive as one length-delimited entry each.
        /// </summary>
        private static Belsavel.Core.GameContext.FacebookFriendPlayingGameDictionaryMessage Read(Belsavel.Core.GameContext.FacebookFriendPlayingGameDictionaryMessage obj, ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
switch (fieldNumber)
{
case 1:
{
if (obj == null) { Belsavel.Core.GameContext.FacebookFriendPlayingGameDictionaryMessage tmp; ProtoReader.NoteObject(tmp = new Belsavel.Core.GameContext.FacebookFriendPlayingGameDictionaryMessage(), reader); obj = tmp; }
List<string> list0 = new List<string>();
// Consecutive field-1 headers are gathered into one list. As with the integer keys, a later run
// assigns a new array over the previous one.
int field = reader.FieldNumber;
do
{
list0.Add(reader.ReadString());
} while (reader.TryReadFieldHeader(field));
string[] tmp0 = new string[list0.Count];
list0.CopyTo(tmp0, 0);
string[] value0 = tmp0;
if (value0 != null) obj.keys = value0;
}
break;
case 2:
{
if (obj == null) { Belsavel.Core.GameContext.FacebookFriendPlayingGameDictionaryMessage tmp; ProtoReader.NoteObject(tmp = new Belsavel.Core.GameContext.FacebookFriendPlayingGameDictionaryMessage(), reader); obj = tmp; }
List<Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage> list1 = new List<Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage>();
int field = reader.FieldNumber;
do
{
SubItemToken token1 = ProtoReader.StartSubItem(reader);
// Passing a typed null makes the nested Read create a fresh value instance. The surrounding token
// limits that Read to this sub-item's bytes, so its header loop stops at the sub-item boundary.
Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage item1 = Read((Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage)null, reader);
ProtoReader.EndSubItem(token1, reader);
list1.Add(item1);
} while (reader.TryReadFieldHeader(field));
Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage[] tmp1 = new Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage[list1.Count];
list1.CopyTo(tmp1, 0);
Belsavel.Core.GameContext.FacebookFriendPlayingGameMessage[] value1 = tmp1;
if (value1 != null) obj.values = value1;
}
break;
default:
{
if (obj == null) { Belsavel.Core.GameContext.FacebookFriendPlayingGameDictionaryMessage tmp; ProtoReader.NoteObject(tmp = new Belsavel.Core.GameContext.FacebookFriendPlayingGameDictionaryMessage(), reader); obj = tmp; }
reader.SkipField();
}
break;
}
            }
            if (obj == null) { Belsavel.Core.GameContext.FacebookFriendPlayingGameDictionaryMessage tmp; ProtoReader.NoteObject(tmp = new Belsavel.Core.GameContext.FacebookFriendPlayingGameDictionaryMessage(), reader); obj = tmp; }
            obj.AfterProtobufDeserialize();
            return obj;
        }

/// <summary>
/// Same layout as the first int-keyed overload: unpacked int32 keys in field 1 and type-tagged
/// object values in field 2, with null values omitted.
/// </summary>
private static void Write(Belsavel.GlobalCraftQueue.GlobalCraftQueueDictionaryMessage obj, ProtoWriter writer)
        {
            obj.BeforeProtbufSerialize();
            Type type = obj.GetType();
            if (type != typeof(Belsavel.GlobalCraftQueue.GlobalCraftQueueDictionaryMessage)) ThrowUnexpectedSubtype(typeof(Belsavel.GlobalCraftQueue.GlobalCraftQueueDictionaryMessage), type);
int[] keys = obj.keys;
if (keys != null)
{
for (int i = 0; i < keys.Length; i++)
{
ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
ProtoWriter.WriteInt32(keys[i], writer);
}
}
object[] values = obj.values;
if (values != null)
{
for (int i = 0; i < values.Length; i++)
{
if (values[i] != null)
{
ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
BclHelpers.WriteNetObject(values[i], writer, -1, BclHelpers.NetObjectOptions.DynamicType);
}
}
}
        }

        /// <summary>
        /// Reads the int-keyed, object-valued dictionary using the same steps as the first Read.
        /// Keys may arrive packed or unpacked, and values carry their own type information.
        /// </summary>
        private static Belsavel.GlobalCraftQueue.GlobalCraftQueueDictionaryMessage Read(Belsavel.GlobalCraftQueue.GlobalCraftQueueDictionaryMessage obj, ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
switch (fieldNumber)
{
case 1:
{
if (obj == null) { Belsavel.GlobalCraftQueue.GlobalCraftQueueDictionaryMessage tmp; ProtoReader.NoteObject(tmp = new Belsavel.GlobalCraftQueue.GlobalCraftQueueDictionaryMessage(), reader); obj = tmp; }
List<int> list0 = new List<int>();
// A packed key block and unpacked key entries both end up in the same list. For example, 0A 02 07
// 09 yields keys {7, 9}, the same as 08 07 08 09.
if (reader.WireType == WireType.String)
{
SubItemToken token0 = ProtoReader.StartSubItem(reader);
while (ProtoReader.HasSubValue(WireType.Variant, reader))
{
list0.Add(reader.ReadInt32());
}
ProtoReader.EndSubItem(token0, reader);
}
else
{
int field = reader.FieldNumber;
do
{
list0.Add(reader.ReadInt32());
} while (reader.TryReadFieldHeader(field));
}
int[] tmp0 = new int[list0.Count];
list0.CopyTo(tmp0, 0);
int[] value0 = tmp0;
if (value0 != null) obj.keys = value0;
}
break;
case 2:
{
if (obj == null) { Belsavel.GlobalCraftQueue.GlobalCraftQueueDictionaryMessage tmp; ProtoReader.NoteObject(tmp = new Belsavel.GlobalCraftQueue.GlobalCraftQueueDictionaryMessage(), reader); obj = tmp; }
List<object> list1 = new List<object>();
int field = reader.FieldNumber;
do
{
list1.Add(BclHelpers.ReadNetObject(null, reader, -1, null, BclHelpers.NetObjectOptions.DynamicType));
} while (reader.TryReadFieldHeader(field));
object[] tmp1 = new object[list1.Count];
list1.CopyTo(tmp1, 0);
object[] value1 = tmp1;
if (value1 != null) obj.values = value1;
}
break;
default:
{
if (obj == null) { Belsavel.GlobalCraftQueue.GlobalCraftQueueDictionaryMessage tmp; ProtoReader.NoteObject(tmp = new Belsavel.GlobalCraftQueue.GlobalCraftQueueDictionaryMessage(), reader); obj = tmp; }
reader.SkipField();
}
break;
}
            }
            if (obj == null) { Belsavel.GlobalCraftQueue.GlobalCraftQueueDictionaryMessage tmp; ProtoReader.NoteObject(tmp = new Belsavel.GlobalCraftQueue.GlobalCraftQueueDictionaryMessage(), reader); obj = tmp; }
            obj.AfterProtobufDeserialize();
            return obj;
        }

/// <summary>
/// Int keys with nested item-quantity list values. Each non-null value is written with the tag 0x12
/// (field 2, length-delimited) followed by its length and body.
/// </summary>
private static void Write(Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierDictionaryMessage obj, ProtoWriter writer)
        {
            obj.BeforeProtbufSerialize();
            Type type = obj.GetType();
            if (type != typeof(Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierDictionaryMessage)) ThrowUnexpectedSubtype(typeof(Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierDictionaryMessage), type);
int[] keys = obj.keys;
if (keys != null)
{
for (int i = 0; i < keys.Length; i++)
{
ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
ProtoWriter.WriteInt32(keys[i], writer);
}
}
Belsavel.Items.ItemQuantityListMessage[] values = obj.values;
if (values != null)
{
for (int i = 0; i < values.Length; i++)
{
if (values[i] != null)
{
// The header has to come before `StartSubItem`. The sub-item then reserves space for the length
// that precedes the nested body.
ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
SubItemToken st2 = ProtoWriter.StartSubItem(values[i], writer);
Write(values[i], writer);
ProtoWriter.EndSubItem(st2, writer);
}
}
}
        }

        /// <summary>
        /// Reads the int-keyed item-quantity dictionary. Keys are read as in the other int-keyed
        /// overloads, and each value is read as a separately bounded nested message.
        /// </summary>
        private static Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierDictionaryMessage Read(Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierDictionaryMessage obj, ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
switch (fieldNumber)
{
case 1:
{
if (obj == null) { Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierDictionaryMessage tmp; ProtoReader.NoteObject(tmp = new Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierDictionaryMessage(), reader); obj = tmp; }
List<int> list0 = new List<int>();
if (reader.WireType == WireType.String)
{
SubItemToken token0 = ProtoReader.StartSubItem(reader);
while (ProtoReader.HasSubValue(WireType.Variant, reader))
{
list0.Add(reader.ReadInt32());
}
ProtoReader.EndSubItem(token0, reader);
}
else
{
int field = reader.FieldNumber;
do
{
list0.Add(reader.ReadInt32());
} while (reader.TryReadFieldHeader(field));
}
int[] tmp0 = new int[list0.Count];
list0.CopyTo(tmp0, 0);
int[] value0 = tmp0;
if (value0 != null) obj.keys = value0;
}
break;
case 2:
{
if (obj == null) { Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierDictionaryMessage tmp; ProtoReader.NoteObject(tmp = new Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierDictionaryMessage(), reader); obj = tmp; }
List<Belsavel.Items.ItemQuantityListMessage> list1 = new List<Belsavel.Items.ItemQuantityListMessage>();
int field = reader.FieldNumber;
do
{
SubItemToken token1 = ProtoReader.StartSubItem(reader);
// A fresh value is created for each entry, and each entry is added even if the nested message was
// empty.
Belsavel.Items.ItemQuantityListMessage item1 = Read((Belsavel.Items.ItemQuantityListMessage)null, reader);
ProtoReader.EndSubItem(token1, reader);
list1.Add(item1);
} while (reader.TryReadFieldHeader(field));
Belsavel.Items.ItemQuantityListMessage[] tmp1 = new Belsavel.Items.ItemQuantityListMessage[list1.Count];
list1.CopyTo(tmp1, 0);
Belsavel.Items.ItemQuantityListMessage[] value1 = tmp1;
if (value1 != null) obj.values = value1;
}
break;
default:
{
if (obj == null) { Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierDictionaryMessage tmp; ProtoReader.NoteObject(tmp = new Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierDictionaryMessage(), reader); obj = tmp; }
reader.SkipField();
}
break;
}
            }
            if (obj == null) { Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierDictionaryMessage tmp; ProtoReader.NoteObject(tmp = new Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierDictionaryMessage(), reader); obj = tmp; }
            obj.AfterProtobufDeserialize();
            return obj;
        }

/// <summary>
/// Same framing as the previous writer, but the nested values are reward-group messages, each
/// serialized by its own Write overload.
/// </summary>
private static void Write(Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierV2DictionaryMessage obj, ProtoWriter writer)
        {
            obj.BeforeProtbufSerialize();
            Type type = obj.GetType();
            if (type != typeof(Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierV2DictionaryMessage)) ThrowUnexpectedSubtype(typeof(Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierV2DictionaryMessage), type);
int[] keys = obj.keys;
if (keys != null)
{
for (int i = 0; i < keys.Length; i++)
{
ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
ProtoWriter.WriteInt32(keys[i], writer);
}
}
Belsavel.Rewards.RewardGroupMessage[] values = obj.values;
if (values != null)
{
for (int i = 0; i < values.Length; i++)
{
if (values[i] != null)
{
ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
SubItemToken st2 = ProtoWriter.StartSubItem(values[i], writer);
Write(values[i], writer);
ProtoWriter.EndSubItem(st2, writer);
}
}
}
        }

        /// <summary>
        /// Reads the int-keyed reward-group dictionary. An interrupted run of field 2 replaces
        /// `values` just as a second run of field 1 replaces `keys`.
        /// </summary>
        private static Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierV2DictionaryMessage Read(Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierV2DictionaryMessage obj, ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
switch (fieldNumber)
{
case 1:
{
if (obj == null) { Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierV2DictionaryMessage tmp; ProtoReader.NoteObject(tmp = new Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierV2DictionaryMessage(), reader); obj = tmp; }
List<int> list0 = new List<int>();
if (reader.WireType == WireType.String)
{
SubItemToken token0 = ProtoReader.StartSubItem(reader);
while (ProtoReader.HasSubValue(WireType.Variant, reader))
{
list0.Add(reader.ReadInt32());
}
ProtoReader.EndSubItem(token0, reader);
}
else
{
int field = reader.FieldNumber;
do
{
list0.Add(reader.ReadInt32());
} while (reader.TryReadFieldHeader(field));
}
int[] tmp0 = new int[list0.Count];
list0.CopyTo(tmp0, 0);
int[] value0 = tmp0;
if (value0 != null) obj.keys = value0;
}
break;
case 2:
{
if (obj == null) { Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierV2DictionaryMessage tmp; ProtoReader.NoteObject(tmp = new Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierV2DictionaryMessage(), reader); obj = tmp; }
List<Belsavel.Rewards.RewardGroupMessage> list1 = new List<Belsavel.Rewards.RewardGroupMessage>();
int field = reader.FieldNumber;
do
{
SubItemToken token1 = ProtoReader.StartSubItem(reader);
Belsavel.Rewards.RewardGroupMessage item1 = Read((Belsavel.Rewards.RewardGroupMessage)null, reader);
ProtoReader.EndSubItem(token1, reader);
list1.Add(item1);
} while (reader.TryReadFieldHeader(field));
Belsavel.Rewards.RewardGroupMessage[] tmp1 = new Belsavel.Rewards.RewardGroupMessage[list1.Count];
list1.CopyTo(tmp1, 0);
Belsavel.Rewards.RewardGroupMessage[] value1 = tmp1;
if (value1 != null) obj.values = value1;
}
break;
default:
{
if (obj == null) { Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierV2DictionaryMessage tmp; ProtoReader.NoteObject(tmp = new Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierV2DictionaryMessage(), reader); obj = tmp; }
reader.SkipField();
}
break;
}
            }
            if (obj == null) { Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierV2DictionaryMessage tmp; ProtoReader.NoteObject(tmp = new Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierV2DictionaryMessage(), reader); obj = tmp; }
            obj.AfterProtobufDeserialize();
            return obj;
        }

/// <summary>
/// Int keys with nested cost-message values. Keys are written unpacked even though Read also
/// understands the packed form.
/// </summary>
private static void Write(Belsavel.Currency.IntToCostMessageDictionaryMessage obj, ProtoWriter writer)
        {
            obj.BeforeProtbufSerialize();
            Type type = obj.GetType();
            if (type != typeof(Belsavel.Currency.IntToCostMessageDictionaryMessage)) ThrowUnexpectedSubtype(typeof(Belsavel.Currency.IntToCostMessageDictionaryMessage), type);
int[] keys = obj.keys;
if (keys != null)
{
for (int i = 0; i < keys.Length; i++)
{
ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
ProtoWriter.WriteInt32(keys[i], writer);
}
}
Belsavel.Currency.CostMessage[] values = obj.values;
if (values != null)
{
for (int i = 0; i < values.Length; i++)
{
if (values[i] != null)
{
ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
SubItemToken st2 = ProtoWriter.StartSubItem(values[i], writer);
Write(values[i], writer);
ProtoWriter.EndSubItem(st2, writer);
}
}
}
        }

        /// <summary>
        /// Reads the int-keyed cost dictionary, and returns a registered instance even when no
        /// fields are present.
        /// </summary>
        private static Belsavel.Currency.IntToCostMessageDictionaryMessage Read(Belsavel.Currency.IntToCostMessageDictionaryMessage obj, ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
switch (fieldNumber)
{
case 1:
{
if (obj == null) { Belsavel.Currency.IntToCostMessageDictionaryMessage tmp; ProtoReader.NoteObject(tmp = new Belsavel.Currency.IntToCostMessageDictionaryMessage(), reader); obj = tmp; }
List<int> list0 = new List<int>();
if (reader.WireType == WireType.String)
{
SubItemToken token0 = ProtoReader.StartSubItem(reader);
while (ProtoReader.HasSubValue(WireType.Variant, reader))
{
list0.Add(reader.ReadInt32());
}
ProtoReader.EndSubItem(token0, reader);
}
else
{
int field = reader.FieldNumber;
do
{
list0.Add(reader.ReadInt32());
} while (reader.TryReadFieldHeader(field));
}
int[] tmp0 = new int[list0.Count];
list0.CopyTo(tmp0, 0);
int[] value0 = tmp0;
if (value0 != null) obj.keys = value0;
}
break;
case 2:
{
if (obj == null) { Belsavel.Currency.IntToCostMessageDictionaryMessage tmp; ProtoReader.NoteObject(tmp = new Belsavel.Currency.IntToCostMessageDictionaryMessage(), reader); obj = tmp; }
List<Belsavel.Currency.CostMessage> list1 = new List<Belsavel.Currency.CostMessage>();
int field = reader.FieldNumber;
do
{
SubItemToken token1 = ProtoReader.StartSubItem(reader);
// The nested Read stops at the end of this sub-item. `EndSubItem` then moves the outer reader past
// the value, ready for the next header.
Belsavel.Currency.CostMessage item1 = Read((Belsavel.Currency.CostMessage)null, reader);
ProtoReader.EndSubItem(token1, reader);
list1.Add(item1);
} while (reader.TryReadFieldHeader(field));
Belsavel.Currency.CostMessage[] tmp1 = new Belsavel.Currency.CostMessage[list1.Count];
list1.CopyTo(tmp1, 0);
Belsavel.Currency.CostMessage[] value1 = tmp1;
if (value1 != null) obj.values = value1;
}
break;
default:
{
if (obj == null) { Belsavel.Currency.IntToCostMessageDictionaryMessage tmp; ProtoReader.NoteObject(tmp = new Belsavel.Currency.IntToCostMessageDictionaryMessage(), reader); obj = tmp; }
reader.SkipField();
}
break;
}
            }
            // The instance is only created here when no field was seen, so
            // `AfterProtobufDeserialize` always has an object to run on.
            if (obj == null) { Belsavel.Currency.IntToCostMessageDictionaryMessage tmp; ProtoReader.NoteObject(tmp = new Belsavel.Currency.IntToCostMessageDictionaryMessage(), reader); obj = tmp; }
            obj.AfterProtobufDeserialize();
            return obj;
        }

    }
}
