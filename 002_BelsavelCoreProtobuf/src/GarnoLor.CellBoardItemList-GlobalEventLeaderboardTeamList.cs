/*
 * Reads and writes several list-shaped and dictionary-shaped message types in the protobuf wire
 * format, as static Write and Read overloads on the GarnoLor type model. List messages keep their
 * elements in a values array on a ProtobufList<T> base and carry them as repeated field 1, one
 * length-prefixed nested message per element, each handled by the element type's own Write or Read
 * overload. Dictionary messages keep separate keys and values arrays on a ProtobufDictionary<K,V>
 * base and carry them as field 1 and field 2. A BeforeProtbufSerialize hook runs before their
 * writes, and AfterProtobufDeserialize runs after their reads. Each Read loops over field headers
 * until the current scope ends, skips unknown fields, and returns a non-null message.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

namespace Belsavel.Core.Protobuf
{
  public sealed partial class GarnoLor : TypeModel
  {
    /// <summary>
    /// Reads a CellBoardItemListMessage from the current scope, filling the instance passed in or,
    /// when given null, creating one lazily. The instance is created on the first field seen,
    /// whatever its number, and the values array is replaced only when field 1 is present.
    /// </summary>
    private static global::Belsavel.Items.CellBoardItemListMessage Read(global::Belsavel.Items.CellBoardItemListMessage message, ProtoBuf.ProtoReader reader)
    {
      int field;
      // ReadFieldHeader returns zero once the current message or enclosing sub-item is exhausted,
      // which ends the loop; a positive value is the field number of the next record.
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            {
              if (message == null)
              {
                // NoteObject registers the new instance with the reader as soon as it exists, so
                // the outer message is known to the reader before any of its nested elements are
                // read.
                ProtoBuf.ProtoReader.NoteObject(message = new global::Belsavel.Items.CellBoardItemListMessage(), reader);
              }
              global::Belsavel.Items.CellBoardItemMessage[] items;
              List<global::Belsavel.Items.CellBoardItemMessage> list = new List<global::Belsavel.Items.CellBoardItemMessage>();
              // The field number is captured so the loop below only keeps consuming records that
              // repeat this same number; for field 1 with the length-delimited wire type that
              // header is the single tag byte 0x0A.
              int fieldNumber = reader.FieldNumber;
              // Adjacent field-1 records are gathered into one list: for three adjacent items a, b
              // and c the body runs three times, and TryReadFieldHeader stops at the first header
              // with another number and leaves it for the outer loop. A later, non-adjacent run of
              // field 1 enters this case again, and its new array replaces the earlier one instead
              // of extending it.
              do
              {
                List<global::Belsavel.Items.CellBoardItemMessage> target = list;
                // StartSubItem reads the element's length prefix and bounds the reader to it, so
                // the nested Read sees end-of-message at the element's last byte; EndSubItem with
                // the same token must follow to return to the outer scope.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                // The typed null selects the CellBoardItemMessage overload of Read and makes it
                // build a fresh element rather than fill an existing one.
                global::Belsavel.Items.CellBoardItemMessage item = Read((global::Belsavel.Items.CellBoardItemMessage)null, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                target.Add(item);
              }
              while (reader.TryReadFieldHeader(fieldNumber));
              // Copying into an exactly sized array makes the stored length equal the number of
              // elements read in this run.
              items = new global::Belsavel.Items.CellBoardItemMessage[list.Count];
              list.CopyTo(items, 0);
              if (items != null)
              {
                ((ProtobufList<global::Belsavel.Items.CellBoardItemMessage>)(object)(message)).values = items;
              }
              break;
            }
          // An unknown field number still forces creation of the message, and then SkipField
          // discards the record according to its wire type, so data carrying extra fields reads
          // without error.
          default:
            {
              if (message == null)
              {
                ProtoBuf.ProtoReader.NoteObject(message = new global::Belsavel.Items.CellBoardItemListMessage(), reader);
              }
              reader.SkipField();
              break;
            }
        }
      }
      // Reached only when the scope held no fields at all, so an empty sub-item yields an empty
      // message rather than null, with values left as the constructor set it.
      if (message == null)
      {
        ProtoBuf.ProtoReader.NoteObject(message = new global::Belsavel.Items.CellBoardItemListMessage(), reader);
      }
      return message;
    }
    /// <summary>
    /// Writes only the body of a CellCraftQueueListMessage; any length prefix around it comes from
    /// whoever opened its sub-item, just as this method frames each of its own elements.
    /// </summary>
    private static void Write(global::Belsavel.CellBoard.CellCraftQueueListMessage message, ProtoBuf.ProtoWriter writer)
    {
      // Only the exact type is accepted, so passing an instance of a subclass makes
      // ThrowUnexpectedSubtype throw instead of writing it with this layout.
      if (((object)(message)).GetType() != typeof(global::Belsavel.CellBoard.CellCraftQueueListMessage))
      {
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.CellBoard.CellCraftQueueListMessage), ((object)(message)).GetType());
      }
      // The cast through object reaches the values array on the
      // ProtobufList<CellCraftQueueMessage> base and throws InvalidCastException if the message
      // does not derive from it.
      global::Belsavel.CellBoard.CellCraftQueueMessage[] items = ((ProtobufList<global::Belsavel.CellBoard.CellCraftQueueMessage>)(object)(message)).values;
      // A null array writes no fields at all, and Read then leaves values unassigned on the
      // message it creates.
      if (items == null)
      {
        return;
      }
      foreach (global::Belsavel.CellBoard.CellCraftQueueMessage item in items)
      {
        // A null element writes nothing, so an array [a, null, b] produces two records and reads
        // back with length 2, with b moved from index 2 to index 1.
        if (item == null)
        {
          continue;
        }
        // The header is written once per element because this layout is unpacked; field 1 with the
        // length-delimited wire type gives tag byte 0x0A.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        // StartSubItem opens a length-prefixed scope for the element, and EndSubItem fills in the
        // length once the element's bytes are known, so the pair must stay balanced around the
        // nested Write.
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
        // Overload resolution sends this call to the CellCraftQueueMessage Write, which emits only
        // that element's fields inside the open scope.
        Write(item, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
    /// <summary>
    /// Works like the CellBoardItemListMessage Read, but for CellCraftQueueListMessage: adjacent
    /// field-1 records become the values array, unknown fields are skipped, and a message is
    /// returned even for an empty scope.
    /// </summary>
    private static global::Belsavel.CellBoard.CellCraftQueueListMessage Read(global::Belsavel.CellBoard.CellCraftQueueListMessage message, ProtoBuf.ProtoReader reader)
    {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            {
              if (message == null)
              {
                ProtoBuf.ProtoReader.NoteObject(message = new global::Belsavel.CellBoard.CellCraftQueueListMessage(), reader);
              }
              global::Belsavel.CellBoard.CellCraftQueueMessage[] items;
              List<global::Belsavel.CellBoard.CellCraftQueueMessage> list = new List<global::Belsavel.CellBoard.CellCraftQueueMessage>();
              int fieldNumber = reader.FieldNumber;
              do
              {
                List<global::Belsavel.CellBoard.CellCraftQueueMessage> target = list;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                // Each element is decoded by its own Read overload within the bounds opened just
                // above.
                global::Belsavel.CellBoard.CellCraftQueueMessage item = Read((global::Belsavel.CellBoard.CellCraftQueueMessage)null, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                target.Add(item);
              }
              while (reader.TryReadFieldHeader(fieldNumber));
              items = new global::Belsavel.CellBoard.CellCraftQueueMessage[list.Count];
              list.CopyTo(items, 0);
              if (items != null)
              {
                ((ProtobufList<global::Belsavel.CellBoard.CellCraftQueueMessage>)(object)(message)).values = items;
              }
              break;
            }
          default:
            {
              if (message == null)
              {
                ProtoBuf.ProtoReader.NoteObject(message = new global::Belsavel.CellBoard.CellCraftQueueListMessage(), reader);
              }
              reader.SkipField();
              break;
            }
        }
      }
      // Covers input with no fields, such as a zero-length sub-item.
      if (message == null)
      {
        ProtoBuf.ProtoReader.NoteObject(message = new global::Belsavel.CellBoard.CellCraftQueueListMessage(), reader);
      }
      return message;
    }
    /// <summary>
    /// Writes a DecorationNodeListMessage through its ProtobufDictionary&lt;int, object&gt; base.
    /// BeforeProtbufSerialize is called first, then every key goes out as a field-1 varint, then
    /// every non-null value as a field-2 record carrying its runtime type. Keys and values
    /// therefore travel as two separate runs rather than as paired entries.
    /// </summary>
    private static void Write(global::Belsavel.DecorationNodes.DecorationNodeListMessage message, ProtoBuf.ProtoWriter writer)
    {
      ((ProtobufDictionary<int, object>)(object)(message)).BeforeProtbufSerialize();
      // By this point the BeforeProtbufSerialize hook has already run, so a subclass instance
      // receives that call before ThrowUnexpectedSubtype throws.
      if (((object)(message)).GetType() != typeof(global::Belsavel.DecorationNodes.DecorationNodeListMessage))
      {
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.DecorationNodes.DecorationNodeListMessage), ((object)(message)).GetType());
      }
      // The keys are fetched only after the hook has run, so whatever the hook leaves in the keys
      // and values arrays is what goes on the wire.
      int[] keys = ((ProtobufDictionary<int, object>)(object)(message)).keys;
      if (keys != null)
      {
        foreach (int key in keys)
        {
          // Each key gets its own header, unpacked: key 5 becomes tag byte 0x08 (field 1, varint)
          // followed by 0x05, and a negative key takes the ten-byte varint form.
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
          ProtoBuf.ProtoWriter.WriteInt32(key, writer);
        }
      }
      // A null values array returns early, but the keys above have already been written, so such a
      // message still emits its keys.
      object[] values = ((ProtobufDictionary<int, object>)(object)(message)).values;
      if (values == null)
      {
        return;
      }
      foreach (object value in values)
      {
        // A null value writes nothing while its key was still written, so the counts read back for
        // field 1 and field 2 can differ.
        if (value == null)
        {
          continue;
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
        // With DynamicType, WriteNetObject stores the value's type information along with its data
        // inside the length-delimited field-2 record, which lets ReadNetObject rebuild an object
        // of that runtime type.
        ProtoBuf.BclHelpers.WriteNetObject(value, writer, -1, ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
      }
    }
    /// <summary>
    /// Reads a DecorationNodeListMessage: field 1 fills keys, field 2 fills values, and
    /// AfterProtobufDeserialize is called on the result once the scope ends, even when the input
    /// held no fields.
    /// </summary>
    private static global::Belsavel.DecorationNodes.DecorationNodeListMessage Read(global::Belsavel.DecorationNodes.DecorationNodeListMessage message, ProtoBuf.ProtoReader reader)
    {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            {
              if (message == null)
              {
                ProtoBuf.ProtoReader.NoteObject(message = new global::Belsavel.DecorationNodes.DecorationNodeListMessage(), reader);
              }
              int[] keys;
              List<int> list = new List<int>();
              // Field 1 is accepted in both encodings: the varint wire type means one key per
              // header, as the Write above produces, and the length-delimited wire type means a
              // packed block of varints.
              if (reader.WireType != ProtoBuf.WireType.String)
              {
                int fieldNumber = reader.FieldNumber;
                // Same run-collection pattern as for list elements, except that each record is a
                // bare varint with no sub-item.
                do
                {
                  list.Add(reader.ReadInt32());
                }
                while (reader.TryReadFieldHeader(fieldNumber));
              }
              else
              {
                // For the packed form the sub-item bounds the block, and HasSubValue keeps
                // returning true while varint bytes remain in it; a block of length 3 holding
                // bytes 01 02 03 yields keys 1, 2 and 3.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                {
                  list.Add(reader.ReadInt32());
                }
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
              }
              // Either path replaces keys with what this occurrence held, and a later separate
              // field-1 occurrence replaces them again.
              keys = new int[list.Count];
              list.CopyTo(keys, 0);
              if (keys != null)
              {
                ((ProtobufDictionary<int, object>)(object)(message)).keys = keys;
              }
              break;
            }
          case 2:
            {
              if (message == null)
              {
                ProtoBuf.ProtoReader.NoteObject(message = new global::Belsavel.DecorationNodes.DecorationNodeListMessage(), reader);
              }
              object[] values;
              List<object> list2 = new List<object>();
              // Values are read only in the unpacked form, one length-delimited record each,
              // matching the field-2 records the writer emits.
              int fieldNumber2 = reader.FieldNumber;
              do
              {
                // The null first argument means no existing instance is filled, and DynamicType
                // makes the reader take the concrete type from the stream.
                list2.Add(ProtoBuf.BclHelpers.ReadNetObject(null, reader, -1, null, ProtoBuf.BclHelpers.NetObjectOptions.DynamicType));
              }
              while (reader.TryReadFieldHeader(fieldNumber2));
              values = new object[list2.Count];
              list2.CopyTo(values, 0);
              if (values != null)
              {
                ((ProtobufDictionary<int, object>)(object)(message)).values = values;
              }
              break;
            }
          default:
            {
              if (message == null)
              {
                ProtoBuf.ProtoReader.NoteObject(message = new global::Belsavel.DecorationNodes.DecorationNodeListMessage(), reader);
              }
              reader.SkipField();
              break;
            }
        }
      }
      // Handles an empty scope, and the post-deserialize hook below runs on this fresh instance
      // too, so the hook has to cope with keys and values that Read never assigned.
      if (message == null)
      {
        ProtoBuf.ProtoReader.NoteObject(message = new global::Belsavel.DecorationNodes.DecorationNodeListMessage(), reader);
      }
      ((ProtobufDictionary<int, object>)(object)(message)).AfterProtobufDeserialize();
      return message;
    }
    /// <summary>
    /// Writes a DecorationNodeTypeListMessage through its ProtobufDictionary&lt;string,
    /// DecorationNodeTypeMessage&gt; base with the same order as the int-keyed writer: the hook,
    /// the exact-type check, string keys as field 1, then nested values as field 2.
    /// </summary>
    private static void Write(global::Belsavel.DecorationNodes.DecorationNodeTypeListMessage message, ProtoBuf.ProtoWriter writer)
    {
      ((ProtobufDictionary<string, global::Belsavel.DecorationNodes.DecorationNodeTypeMessage>)(object)(message)).BeforeProtbufSerialize();
      if (((object)(message)).GetType() != typeof(global::Belsavel.DecorationNodes.DecorationNodeTypeListMessage))
      {
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.DecorationNodes.DecorationNodeTypeListMessage), ((object)(message)).GetType());
      }
      string[] keys = ((ProtobufDictionary<string, global::Belsavel.DecorationNodes.DecorationNodeTypeMessage>)(object)(message)).keys;
      if (keys != null)
      {
        foreach (string key in keys)
        {
          // Null keys are skipped, and the others go out in array order.
          if (key == null)
          {
            continue;
          }
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
          // WriteString emits a length prefix and the UTF-8 bytes, so key "ab" becomes 0x0A 0x02
          // 0x61 0x62.
          ProtoBuf.ProtoWriter.WriteString(key, writer);
        }
      }
      // As with the int-keyed dictionary, a null values array stops here after the keys are
      // already written.
      global::Belsavel.DecorationNodes.DecorationNodeTypeMessage[] values = ((ProtobufDictionary<string, global::Belsavel.DecorationNodes.DecorationNodeTypeMessage>)(object)(message)).values;
      if (values == null)
      {
        return;
      }
      foreach (global::Belsavel.DecorationNodes.DecorationNodeTypeMessage value in values)
      {
        if (value == null)
        {
          continue;
        }
        // Tag byte 0x12 marks field 2 as length-delimited, and the element's own Write then fills
        // the framed scope.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
        Write(value, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
    /// <summary>
    /// Reads a DecorationNodeTypeListMessage: field-1 strings become keys, field-2 nested messages
    /// become values, unknown fields are skipped, and AfterProtobufDeserialize runs on the result
    /// before it is returned.
    /// </summary>
    private static global::Belsavel.DecorationNodes.DecorationNodeTypeListMessage Read(global::Belsavel.DecorationNodes.DecorationNodeTypeListMessage message, ProtoBuf.ProtoReader reader)
    {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            {
              if (message == null)
              {
                ProtoBuf.ProtoReader.NoteObject(message = new global::Belsavel.DecorationNodes.DecorationNodeTypeListMessage(), reader);
              }
              string[] keys;
              List<string> list = new List<string>();
              // Only the unpacked form is handled, which fits strings because the protobuf format
              // never packs length-delimited values.
              int fieldNumber = reader.FieldNumber;
              do
              {
                list.Add(reader.ReadString());
              }
              while (reader.TryReadFieldHeader(fieldNumber));
              keys = new string[list.Count];
              list.CopyTo(keys, 0);
              if (keys != null)
              {
                ((ProtobufDictionary<string, global::Belsavel.DecorationNodes.DecorationNodeTypeMessage>)(object)(message)).keys = keys;
              }
              break;
            }
          case 2:
            {
              if (message == null)
              {
                ProtoBuf.ProtoReader.NoteObject(message = new global::Belsavel.DecorationNodes.DecorationNodeTypeListMessage(), reader);
              }
              global::Belsavel.DecorationNodes.DecorationNodeTypeMessage[] values;
              List<global::Belsavel.DecorationNodes.DecorationNodeTypeMessage> list2 = new List<global::Belsavel.DecorationNodes.DecorationNodeTypeMessage>();
              // Values use the same open, nested Read, close sequence as list elements, and each
              // is built fresh by the DecorationNodeTypeMessage Read overload.
              int fieldNumber2 = reader.FieldNumber;
              do
              {
                List<global::Belsavel.DecorationNodes.DecorationNodeTypeMessage> target = list2;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                global::Belsavel.DecorationNodes.DecorationNodeTypeMessage item = Read((global::Belsavel.DecorationNodes.DecorationNodeTypeMessage)null, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                target.Add(item);
              }
              while (reader.TryReadFieldHeader(fieldNumber2));
              values = new global::Belsavel.DecorationNodes.DecorationNodeTypeMessage[list2.Count];
              list2.CopyTo(values, 0);
              if (values != null)
              {
                ((ProtobufDictionary<string, global::Belsavel.DecorationNodes.DecorationNodeTypeMessage>)(object)(message)).values = values;
              }
              break;
            }
          default:
            {
              if (message == null)
              {
                ProtoBuf.ProtoReader.NoteObject(message = new global::Belsavel.DecorationNodes.DecorationNodeTypeListMessage(), reader);
              }
              reader.SkipField();
              break;
            }
        }
      }
      // An empty scope still gets a message and still reaches the hook below.
      if (message == null)
      {
        ProtoBuf.ProtoReader.NoteObject(message = new global::Belsavel.DecorationNodes.DecorationNodeTypeListMessage(), reader);
      }
      ((ProtobufDictionary<string, global::Belsavel.DecorationNodes.DecorationNodeTypeMessage>)(object)(message)).AfterProtobufDeserialize();
      return message;
    }
    /// <summary>
    /// Writes a DisplayInfoHelpListMessage whose elements are StringToStringDictionaryMessage
    /// instances, each a field-1 nested message, dropping a null array or null elements the same
    /// way the other list writers do.
    /// </summary>
    private static void Write(global::Belsavel.UI.DisplayInfoHelpListMessage message, ProtoBuf.ProtoWriter writer)
    {
      if (((object)(message)).GetType() != typeof(global::Belsavel.UI.DisplayInfoHelpListMessage))
      {
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.UI.DisplayInfoHelpListMessage), ((object)(message)).GetType());
      }
      // The list base is the ProtobufList of StringToStringDictionaryMessage, so the cast throws
      // for a message built on any other base.
      global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage[] items = ((ProtobufList<global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage>)(object)(message)).values;
      if (items == null)
      {
        return;
      }
      foreach (global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage item in items)
      {
        if (item == null)
        {
          continue;
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
        Write(item, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
    /// <summary>
    /// Reads a DisplayInfoHelpListMessage by collecting adjacent field-1 records, so a second,
    /// separate run replaces the array instead of appending to it.
    /// </summary>
    private static global::Belsavel.UI.DisplayInfoHelpListMessage Read(global::Belsavel.UI.DisplayInfoHelpListMessage message, ProtoBuf.ProtoReader reader)
    {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            {
              if (message == null)
              {
                ProtoBuf.ProtoReader.NoteObject(message = new global::Belsavel.UI.DisplayInfoHelpListMessage(), reader);
              }
              global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage[] items;
              List<global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage> list = new List<global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage>();
              int fieldNumber = reader.FieldNumber;
              do
              {
                List<global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage> target = list;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                // Each element is a StringToStringDictionaryMessage decoded by its own Read
                // overload within the sub-item bounds.
                global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage item = Read((global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage)null, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                target.Add(item);
              }
              while (reader.TryReadFieldHeader(fieldNumber));
              items = new global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage[list.Count];
              list.CopyTo(items, 0);
              if (items != null)
              {
                ((ProtobufList<global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage>)(object)(message)).values = items;
              }
              break;
            }
          default:
            {
              if (message == null)
              {
                ProtoBuf.ProtoReader.NoteObject(message = new global::Belsavel.UI.DisplayInfoHelpListMessage(), reader);
              }
              reader.SkipField();
              break;
            }
        }
      }
      if (message == null)
      {
        ProtoBuf.ProtoReader.NoteObject(message = new global::Belsavel.UI.DisplayInfoHelpListMessage(), reader);
      }
      return message;
    }
    /// <summary>
    /// Writes a GameCurrencyExchangeRateListMessage as one field-1 nested message per non-null
    /// GameCurrencyExchangeRateMessage, in array order.
    /// </summary>
    private static void Write(global::Belsavel.Currency.GameCurrencyExchangeRateListMessage message, ProtoBuf.ProtoWriter writer)
    {
      if (((object)(message)).GetType() != typeof(global::Belsavel.Currency.GameCurrencyExchangeRateListMessage))
      {
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Currency.GameCurrencyExchangeRateListMessage), ((object)(message)).GetType());
      }
      // The element order written here is the order Read restores, minus any null entries.
      global::Belsavel.Currency.GameCurrencyExchangeRateMessage[] items = ((ProtobufList<global::Belsavel.Currency.GameCurrencyExchangeRateMessage>)(object)(message)).values;
      if (items == null)
      {
        return;
      }
      foreach (global::Belsavel.Currency.GameCurrencyExchangeRateMessage item in items)
      {
        if (item == null)
        {
          continue;
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
        Write(item, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
    /// <summary>
    /// Reads a GameCurrencyExchangeRateListMessage; two adjacent rate records yield a values array
    /// of length 2 in stream order.
    /// </summary>
    private static global::Belsavel.Currency.GameCurrencyExchangeRateListMessage Read(global::Belsavel.Currency.GameCurrencyExchangeRateListMessage message, ProtoBuf.ProtoReader reader)
    {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            {
              if (message == null)
              {
                ProtoBuf.ProtoReader.NoteObject(message = new global::Belsavel.Currency.GameCurrencyExchangeRateListMessage(), reader);
              }
              global::Belsavel.Currency.GameCurrencyExchangeRateMessage[] items;
              List<global::Belsavel.Currency.GameCurrencyExchangeRateMessage> list = new List<global::Belsavel.Currency.GameCurrencyExchangeRateMessage>();
              int fieldNumber = reader.FieldNumber;
              do
              {
                List<global::Belsavel.Currency.GameCurrencyExchangeRateMessage> target = list;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                // The rate element is decoded by its own Read overload, bounded by the surrounding
                // sub-item.
                global::Belsavel.Currency.GameCurrencyExchangeRateMessage item = Read((global::Belsavel.Currency.GameCurrencyExchangeRateMessage)null, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                target.Add(item);
              }
              while (reader.TryReadFieldHeader(fieldNumber));
              items = new global::Belsavel.Currency.GameCurrencyExchangeRateMessage[list.Count];
              list.CopyTo(items, 0);
              if (items != null)
              {
                ((ProtobufList<global::Belsavel.Currency.GameCurrencyExchangeRateMessage>)(object)(message)).values = items;
              }
              break;
            }
          default:
            {
              if (message == null)
              {
                ProtoBuf.ProtoReader.NoteObject(message = new global::Belsavel.Currency.GameCurrencyExchangeRateListMessage(), reader);
              }
              reader.SkipField();
              break;
            }
        }
      }
      if (message == null)
      {
        ProtoBuf.ProtoReader.NoteObject(message = new global::Belsavel.Currency.GameCurrencyExchangeRateListMessage(), reader);
      }
      return message;
    }
    /// <summary>
    /// Writes a GameCurrencyListMessage as repeated field 1 of nested GameCurrencyMessage records,
    /// after the exact-type check.
    /// </summary>
    private static void Write(global::Belsavel.Currency.GameCurrencyListMessage message, ProtoBuf.ProtoWriter writer)
    {
      if (((object)(message)).GetType() != typeof(global::Belsavel.Currency.GameCurrencyListMessage))
      {
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Currency.GameCurrencyListMessage), ((object)(message)).GetType());
      }
      global::Belsavel.Currency.GameCurrencyMessage[] items = ((ProtobufList<global::Belsavel.Currency.GameCurrencyMessage>)(object)(message)).values;
      if (items == null)
      {
        return;
      }
      // Each surviving element is framed separately, so the list costs one header and one length
      // prefix per currency.
      foreach (global::Belsavel.Currency.GameCurrencyMessage item in items)
      {
        if (item == null)
        {
          continue;
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
        Write(item, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
    /// <summary>
    /// Reads a GameCurrencyListMessage; a stream with no field 1 leaves values as the constructor
    /// set it.
    /// </summary>
    private static global::Belsavel.Currency.GameCurrencyListMessage Read(global::Belsavel.Currency.GameCurrencyListMessage message, ProtoBuf.ProtoReader reader)
    {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            {
              if (message == null)
              {
                ProtoBuf.ProtoReader.NoteObject(message = new global::Belsavel.Currency.GameCurrencyListMessage(), reader);
              }
              global::Belsavel.Currency.GameCurrencyMessage[] items;
              List<global::Belsavel.Currency.GameCurrencyMessage> list = new List<global::Belsavel.Currency.GameCurrencyMessage>();
              int fieldNumber = reader.FieldNumber;
              do
              {
                List<global::Belsavel.Currency.GameCurrencyMessage> target = list;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                global::Belsavel.Currency.GameCurrencyMessage item = Read((global::Belsavel.Currency.GameCurrencyMessage)null, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                target.Add(item);
              }
              while (reader.TryReadFieldHeader(fieldNumber));
              // The array is sized from this run only, so the count reflects adjacent field-1
              // records alone.
              items = new global::Belsavel.Currency.GameCurrencyMessage[list.Count];
              list.CopyTo(items, 0);
              if (items != null)
              {
                ((ProtobufList<global::Belsavel.Currency.GameCurrencyMessage>)(object)(message)).values = items;
              }
              break;
            }
          default:
            {
              if (message == null)
              {
                ProtoBuf.ProtoReader.NoteObject(message = new global::Belsavel.Currency.GameCurrencyListMessage(), reader);
              }
              reader.SkipField();
              break;
            }
        }
      }
      if (message == null)
      {
        ProtoBuf.ProtoReader.NoteObject(message = new global::Belsavel.Currency.GameCurrencyListMessage(), reader);
      }
      return message;
    }
    /// <summary>
    /// Writes a GateListMessage as one field-1 nested GateMessage per non-null element.
    /// </summary>
    private static void Write(global::Belsavel.Gate.GateListMessage message, ProtoBuf.ProtoWriter writer)
    {
      if (((object)(message)).GetType() != typeof(global::Belsavel.Gate.GateListMessage))
      {
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Gate.GateListMessage), ((object)(message)).GetType());
      }
      global::Belsavel.Gate.GateMessage[] items = ((ProtobufList<global::Belsavel.Gate.GateMessage>)(object)(message)).values;
      if (items == null)
      {
        return;
      }
      foreach (global::Belsavel.Gate.GateMessage item in items)
      {
        if (item == null)
        {
          continue;
        }
        // Same header, open, write, close sequence as the other list writers, here around each
        // GateMessage.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
        Write(item, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
    /// <summary>
    /// Reads a GateListMessage, turning adjacent field-1 records into GateMessage elements and
    /// skipping any other field numbers.
    /// </summary>
    private static global::Belsavel.Gate.GateListMessage Read(global::Belsavel.Gate.GateListMessage message, ProtoBuf.ProtoReader reader)
    {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            {
              if (message == null)
              {
                ProtoBuf.ProtoReader.NoteObject(message = new global::Belsavel.Gate.GateListMessage(), reader);
              }
              global::Belsavel.Gate.GateMessage[] items;
              List<global::Belsavel.Gate.GateMessage> list = new List<global::Belsavel.Gate.GateMessage>();
              int fieldNumber = reader.FieldNumber;
              do
              {
                List<global::Belsavel.Gate.GateMessage> target = list;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                // The GateMessage Read overload receives null and so creates each element itself.
                global::Belsavel.Gate.GateMessage item = Read((global::Belsavel.Gate.GateMessage)null, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                target.Add(item);
              }
              while (reader.TryReadFieldHeader(fieldNumber));
              items = new global::Belsavel.Gate.GateMessage[list.Count];
              list.CopyTo(items, 0);
              if (items != null)
              {
                ((ProtobufList<global::Belsavel.Gate.GateMessage>)(object)(message)).values = items;
              }
              break;
            }
          default:
            {
              if (message == null)
              {
                ProtoBuf.ProtoReader.NoteObject(message = new global::Belsavel.Gate.GateListMessage(), reader);
              }
              reader.SkipField();
              break;
            }
        }
      }
      if (message == null)
      {
        ProtoBuf.ProtoReader.NoteObject(message = new global::Belsavel.Gate.GateListMessage(), reader);
      }
      return message;
    }
    /// <summary>
    /// Writes a GateProgressListMessage; a subclass instance is rejected by the exact-type check
    /// before anything is written.
    /// </summary>
    private static void Write(global::Belsavel.Gate.GateProgressListMessage message, ProtoBuf.ProtoWriter writer)
    {
      if (((object)(message)).GetType() != typeof(global::Belsavel.Gate.GateProgressListMessage))
      {
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Gate.GateProgressListMessage), ((object)(message)).GetType());
      }
      // Elements come from the ProtobufList of GateProgressMessage base, and a null array ends the
      // method with nothing written.
      global::Belsavel.Gate.GateProgressMessage[] items = ((ProtobufList<global::Belsavel.Gate.GateProgressMessage>)(object)(message)).values;
      if (items == null)
      {
        return;
      }
      foreach (global::Belsavel.Gate.GateProgressMessage item in items)
      {
        if (item == null)
        {
          continue;
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
        Write(item, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
    /// <summary>
    /// Reads a GateProgressListMessage with the same run collection, returning an empty message for
    /// an empty scope.
    /// </summary>
    private static global::Belsavel.Gate.GateProgressListMessage Read(global::Belsavel.Gate.GateProgressListMessage message, ProtoBuf.ProtoReader reader)
    {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            {
              if (message == null)
              {
                ProtoBuf.ProtoReader.NoteObject(message = new global::Belsavel.Gate.GateProgressListMessage(), reader);
              }
              global::Belsavel.Gate.GateProgressMessage[] items;
              List<global::Belsavel.Gate.GateProgressMessage> list = new List<global::Belsavel.Gate.GateProgressMessage>();
              int fieldNumber = reader.FieldNumber;
              do
              {
                List<global::Belsavel.Gate.GateProgressMessage> target = list;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                global::Belsavel.Gate.GateProgressMessage item = Read((global::Belsavel.Gate.GateProgressMessage)null, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                target.Add(item);
              }
              while (reader.TryReadFieldHeader(fieldNumber));
              // Three adjacent progress records give an array of length 3, which replaces any
              // earlier values on the message.
              items = new global::Belsavel.Gate.GateProgressMessage[list.Count];
              list.CopyTo(items, 0);
              if (items != null)
              {
                ((ProtobufList<global::Belsavel.Gate.GateProgressMessage>)(object)(message)).values = items;
              }
              break;
            }
          default:
            {
              if (message == null)
              {
                ProtoBuf.ProtoReader.NoteObject(message = new global::Belsavel.Gate.GateProgressListMessage(), reader);
              }
              reader.SkipField();
              break;
            }
        }
      }
      if (message == null)
      {
        ProtoBuf.ProtoReader.NoteObject(message = new global::Belsavel.Gate.GateProgressListMessage(), reader);
      }
      return message;
    }
    /// <summary>
    /// Writes a GlobalEventLeaderboardTeamListMessage as repeated field 1 holding nested
    /// GlobalEventLeaderboardTeamMessage records, after the exact-type check.
    /// </summary>
    private static void Write(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamListMessage message, ProtoBuf.ProtoWriter writer)
    {
      if (((object)(message)).GetType() != typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamListMessage))
      {
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamListMessage), ((object)(message)).GetType());
      }
      // The team entries come from the values array on the
      // ProtobufList<GlobalEventLeaderboardTeamMessage> base.
      global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage[] items = ((ProtobufList<global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage>)(object)(message)).values;
      if (items == null)
      {
        return;
      }
      foreach (global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage item in items)
      {
        // A null team entry produces no record, so the entries that follow it move down one
        // position when read back.
        if (item == null)
        {
          continue;
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
        Write(item, writer);
        // Closing the sub-item writes the team entry's final length, and that length has to be in
        // place before the next entry's header starts.
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
  }
}
