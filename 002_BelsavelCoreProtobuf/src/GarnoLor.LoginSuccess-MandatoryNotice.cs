/*
 * Serializes and deserializes loot, login-success and mandatory-notice messages with protobuf-net,
 * as static Write/Read pairs on a TypeModel subclass. Each Write first rejects any runtime subtype
 * of its declared type. It then emits fields in ascending field-number order, leaving out null
 * references while always writing value-typed fields. Each Read loops over field headers until the
 * input is used up, merging into the instance it is given or creating one on first use. Nested
 * messages are framed with StartSubItem/EndSubItem around a call to the matching overload.
 * Repeated fields append to any array already present.
 */
#pragma warning disable 1591
#pragma warning disable 0414, 0612
#region Designer generated code
using System;
using System.Collections.Generic;
using ProtoBuf;
using Belsavel.DisplayNotice;
using Belsavel.Loot;
using Belsavel.Core.ChangeEvents;
namespace Belsavel.Core.Protobuf {
  public sealed partial class GarnoLor : ProtoBuf.Meta.TypeModel {
    #region Entities
    /// <summary>
    /// Throws through ThrowUnexpectedSubtype when given a derived type, because only the declared
    /// type's fields would be written. Only field 1 is emitted, and only when ChangeEventMessage is
    /// non-null, so a message whose ChangeEventMessage is null serializes to an empty body.
    /// </summary>
    private static void Write(Belsavel.Core.ChangeEvents.LoginSuccessChangeEventMessage message, ProtoBuf.ProtoWriter writer) {
      if((object)message.GetType() != (object)typeof(Belsavel.Core.ChangeEvents.LoginSuccessChangeEventMessage))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.LoginSuccessChangeEventMessage), message.GetType());
      Belsavel.Core.ChangeEvents.ChangeEventMessage c1 = message.ChangeEventMessage;
      if(c1 != null) {
        // The header must come before StartSubItem. WireType.String marks the field as
        // length-delimited, and the token returned by StartSubItem must be passed back to
        // EndSubItem so the nested length can be completed.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        var st = ProtoBuf.ProtoWriter.StartSubItem((object)c1, writer);
        // Overload resolution on the static type ChangeEventMessage picks that type's Write, so
        // the nested body goes inside the sub-item opened above.
        Write(c1, writer);
        ProtoBuf.ProtoWriter.EndSubItem(st, writer);
      }
    }
    /// <summary>
    /// When message is non-null, the fields read are merged into that instance, otherwise a new one
    /// is built. The return value is the instance to use either way.
    /// </summary>
    private static Belsavel.Core.ChangeEvents.LoginSuccessChangeEventMessage Read(Belsavel.Core.ChangeEvents.LoginSuccessChangeEventMessage message, ProtoBuf.ProtoReader reader) {
      int num;
      // ReadFieldHeader returns 0 at the end of the current sub-item or stream, which ends the
      // loop. Any positive value is a field number to dispatch on.
      while((num = reader.ReadFieldHeader()) > 0) {
        switch(num) {
          case 1: {
            // Creation is deferred until the first field arrives and repeated in every branch.
            // NoteObject registers the new instance with the reader before its contents are read,
            // for protobuf-net's object-reference tracking.
            if((object)message == null) {
              Belsavel.Core.ChangeEvents.LoginSuccessChangeEventMessage created = new Belsavel.Core.ChangeEvents.LoginSuccessChangeEventMessage();
              ProtoBuf.ProtoReader.NoteObject((object)created, reader);
              message = created;
            }
            Belsavel.Core.ChangeEvents.ChangeEventMessage x = message.ChangeEventMessage;
            var st = ProtoBuf.ProtoReader.StartSubItem(reader);
            // The current nested value is passed in, so a second field-1 occurrence merges into
            // the same ChangeEventMessage instead of replacing it.
            Belsavel.Core.ChangeEvents.ChangeEventMessage y = Read(x, reader);
            ProtoBuf.ProtoReader.EndSubItem(st, reader);
            Belsavel.Core.ChangeEvents.ChangeEventMessage z = y;
            // The property is assigned only for a non-null result, so a null from the nested Read
            // keeps the existing value.
            if(z != null) message.ChangeEventMessage = z;
            break;
          }
          default: {
            if((object)message == null) {
              Belsavel.Core.ChangeEvents.LoginSuccessChangeEventMessage created = new Belsavel.Core.ChangeEvents.LoginSuccessChangeEventMessage();
              ProtoBuf.ProtoReader.NoteObject((object)created, reader);
              message = created;
            }
            // Unknown field numbers are skipped rather than rejected, so data holding extra fields
            // still reads. The message is still created first.
            reader.SkipField();
            break;
          }
        }
      }
      // Empty input, or a sub-item with no fields, yields a fresh default instance, so this method
      // never returns null.
      if((object)message == null) {
        Belsavel.Core.ChangeEvents.LoginSuccessChangeEventMessage created = new Belsavel.Core.ChangeEvents.LoginSuccessChangeEventMessage();
        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
        message = created;
      }
      return message;
    }
    /// <summary>
    /// Elements are written unpacked, each with its own field-1 varint header. For example, data =
    /// [5, 7] becomes two field-1 entries.
    /// </summary>
    private static void Write(LongArrayMessage message, ProtoBuf.ProtoWriter writer) {
      if((object)message.GetType() != (object)typeof(LongArrayMessage))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LongArrayMessage), message.GetType());
      // A null array and an empty array both produce no bytes, so the two cases cannot be told
      // apart once serialized.
      if(message.data != null) {
        foreach(long n4 in message.data) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
          ProtoBuf.ProtoWriter.WriteInt64(n4, writer);
        }
      }
    }
    private static LongArrayMessage Read(LongArrayMessage message, ProtoBuf.ProtoReader reader) {
      int num;
      while((num = reader.ReadFieldHeader()) > 0) {
        switch(num) {
          case 1: {
            if((object)message == null) {
              LongArrayMessage created = new LongArrayMessage();
              ProtoBuf.ProtoReader.NoteObject((object)created, reader);
              message = created;
            }
            // Values read are appended after any existing array contents rather than replacing
            // them. This matches protobuf merge semantics for repeated fields.
            long[] x = message.data;
            long[] y;
            List<long> list = new List<long>();
            int num2;
            // Two encodings are accepted. A varint wire type means unpacked values, and
            // WireType.String means a packed, length-prefixed block.
            if(reader.WireType != ProtoBuf.WireType.String) {
              // The field number is kept so the loop keeps consuming directly following headers
              // with the same number. TryReadFieldHeader only consumes a header when its number
              // matches, leaving any other field for the outer loop.
              num2 = reader.FieldNumber;
              do {
                list.Add(reader.ReadInt64());
              } while(reader.TryReadFieldHeader(num2));
            }
            else {
              // In the packed form all values sit inside one length-delimited block. HasSubValue
              // reports more values until that block's end.
              var st = ProtoBuf.ProtoReader.StartSubItem(reader);
              while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
                list.Add(reader.ReadInt64());
              }
              ProtoBuf.ProtoReader.EndSubItem(st, reader);
            }
            // num2 is reused here to hold the length of the existing array, taken as 0 when it is
            // null.
            long[] xx = x; int yyy = xx == null ? 0 : xx.Length; num2 = yyy;
            // New array = old contents followed by the values just read. For example, an existing
            // [1] plus read values [5, 7] gives length 1 + 2 = 3 and contents [1, 5, 7].
            y = new long[num2 + list.Count];
            if(num2 != 0) x.CopyTo(y, 0);
            list.CopyTo(y, num2);
            long[] z = y;
            if(z != null) message.data = z;
            break;
          }
          default: {
            if((object)message == null) {
              LongArrayMessage created = new LongArrayMessage();
              ProtoBuf.ProtoReader.NoteObject((object)created, reader);
              message = created;
            }
            reader.SkipField();
            break;
          }
        }
      }
      if((object)message == null) {
        LongArrayMessage created = new LongArrayMessage();
        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
        message = created;
      }
      return message;
    }
    /// <summary>
    /// Writes three optional nested messages as fields 1 to 3, each framed as its own sub-item and
    /// left out when null. The fields are independent, so any combination may be present.
    /// </summary>
    private static void Write(Belsavel.Core.ChangeEvents.LootChangeEventMessage message, ProtoBuf.ProtoWriter writer) {
      if((object)message.GetType() != (object)typeof(Belsavel.Core.ChangeEvents.LootChangeEventMessage))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.LootChangeEventMessage), message.GetType());
      Belsavel.Core.ChangeEvents.ChangeEventMessage c1 = message.ChangeEventMessage;
      if(c1 != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        var st = ProtoBuf.ProtoWriter.StartSubItem((object)c1, writer);
        Write(c1, writer);
        ProtoBuf.ProtoWriter.EndSubItem(st, writer);
      }
      // Field 2 carries a SelfDescribingProtobufMessage, written by that type's Write overload
      // inside its own length-delimited block.
      SelfDescribingProtobufMessage c2 = message.wrappedChangeEventMessage;
      if(c2 != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
        var st = ProtoBuf.ProtoWriter.StartSubItem((object)c2, writer);
        Write(c2, writer);
        ProtoBuf.ProtoWriter.EndSubItem(st, writer);
      }
      // Field 3 holds lootDropIds as an IntToIntDictionaryMessage and is written through the
      // matching overload.
      IntToIntDictionaryMessage c3 = message.lootDropIds;
      if(c3 != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
        var st = ProtoBuf.ProtoWriter.StartSubItem((object)c3, writer);
        Write(c3, writer);
        ProtoBuf.ProtoWriter.EndSubItem(st, writer);
      }
    }
    /// <summary>
    /// Dispatches fields 1 to 3 to the nested Read overloads. Each passes the current value in so
    /// repeated occurrences merge, and assigns the result back only when it is non-null.
    /// </summary>
    private static Belsavel.Core.ChangeEvents.LootChangeEventMessage Read(Belsavel.Core.ChangeEvents.LootChangeEventMessage message, ProtoBuf.ProtoReader reader) {
      int num;
      while((num = reader.ReadFieldHeader()) > 0) {
        switch(num) {
          case 1: {
            if((object)message == null) {
              Belsavel.Core.ChangeEvents.LootChangeEventMessage created = new Belsavel.Core.ChangeEvents.LootChangeEventMessage();
              ProtoBuf.ProtoReader.NoteObject((object)created, reader);
              message = created;
            }
            Belsavel.Core.ChangeEvents.ChangeEventMessage x = message.ChangeEventMessage;
            var st = ProtoBuf.ProtoReader.StartSubItem(reader);
            Belsavel.Core.ChangeEvents.ChangeEventMessage y = Read(x, reader);
            ProtoBuf.ProtoReader.EndSubItem(st, reader);
            Belsavel.Core.ChangeEvents.ChangeEventMessage z = y;
            if(z != null) message.ChangeEventMessage = z;
            break;
          }
          case 2: {
            if((object)message == null) {
              Belsavel.Core.ChangeEvents.LootChangeEventMessage created = new Belsavel.Core.ChangeEvents.LootChangeEventMessage();
              ProtoBuf.ProtoReader.NoteObject((object)created, reader);
              message = created;
            }
            SelfDescribingProtobufMessage x = message.wrappedChangeEventMessage;
            var st = ProtoBuf.ProtoReader.StartSubItem(reader);
            // The existing wrapped message, which may be null, is handed to its Read overload,
            // which fills it or creates a new one.
            SelfDescribingProtobufMessage y = Read(x, reader);
            ProtoBuf.ProtoReader.EndSubItem(st, reader);
            SelfDescribingProtobufMessage z = y;
            if(z != null) message.wrappedChangeEventMessage = z;
            break;
          }
          case 3: {
            if((object)message == null) {
              Belsavel.Core.ChangeEvents.LootChangeEventMessage created = new Belsavel.Core.ChangeEvents.LootChangeEventMessage();
              ProtoBuf.ProtoReader.NoteObject((object)created, reader);
              message = created;
            }
            IntToIntDictionaryMessage x = message.lootDropIds;
            var st = ProtoBuf.ProtoReader.StartSubItem(reader);
            IntToIntDictionaryMessage y = Read(x, reader);
            ProtoBuf.ProtoReader.EndSubItem(st, reader);
            IntToIntDictionaryMessage z = y;
            if(z != null) message.lootDropIds = z;
            break;
          }
          default: {
            if((object)message == null) {
              Belsavel.Core.ChangeEvents.LootChangeEventMessage created = new Belsavel.Core.ChangeEvents.LootChangeEventMessage();
              ProtoBuf.ProtoReader.NoteObject((object)created, reader);
              message = created;
            }
            reader.SkipField();
            break;
          }
        }
      }
      if((object)message == null) {
        Belsavel.Core.ChangeEvents.LootChangeEventMessage created = new Belsavel.Core.ChangeEvents.LootChangeEventMessage();
        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
        message = created;
      }
      return message;
    }
    /// <summary>
    /// Both ints are written unconditionally, zeros included, so the output always holds fields 1
    /// and 2 even for a default instance.
    /// </summary>
    private static void Write(Belsavel.Loot.LootDropItemRewardMessage message, ProtoBuf.ProtoWriter writer) {
      if((object)message.GetType() != (object)typeof(Belsavel.Loot.LootDropItemRewardMessage))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Loot.LootDropItemRewardMessage), message.GetType());
      int n1 = message.itemId;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(n1, writer);
      int n2 = message.itemQuantity;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(n2, writer);
    }
    private static Belsavel.Loot.LootDropItemRewardMessage Read(Belsavel.Loot.LootDropItemRewardMessage message, ProtoBuf.ProtoReader reader) {
      int num;
      while((num = reader.ReadFieldHeader()) > 0) {
        switch(num) {
          case 1: {
            if((object)message == null) {
              Belsavel.Loot.LootDropItemRewardMessage created = new Belsavel.Loot.LootDropItemRewardMessage();
              ProtoBuf.ProtoReader.NoteObject((object)created, reader);
              message = created;
            }
            // Scalar fields are overwritten on each occurrence, so when a field repeats, the last
            // value read wins.
            int n = reader.ReadInt32();
            message.itemId = n;
            break;
          }
          case 2: {
            if((object)message == null) {
              Belsavel.Loot.LootDropItemRewardMessage created = new Belsavel.Loot.LootDropItemRewardMessage();
              ProtoBuf.ProtoReader.NoteObject((object)created, reader);
              message = created;
            }
            int n = reader.ReadInt32();
            message.itemQuantity = n;
            break;
          }
          default: {
            if((object)message == null) {
              Belsavel.Loot.LootDropItemRewardMessage created = new Belsavel.Loot.LootDropItemRewardMessage();
              ProtoBuf.ProtoReader.NoteObject((object)created, reader);
              message = created;
            }
            reader.SkipField();
            break;
          }
        }
      }
      if((object)message == null) {
        Belsavel.Loot.LootDropItemRewardMessage created = new Belsavel.Loot.LootDropItemRewardMessage();
        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
        message = created;
      }
      return message;
    }
    /// <summary>
    /// The single string field is left out when null. An empty string is still written, as a
    /// zero-length field 1.
    /// </summary>
    private static void Write(Belsavel.Loot.LootDropKeyRewardMessage message, ProtoBuf.ProtoWriter writer) {
      if((object)message.GetType() != (object)typeof(Belsavel.Loot.LootDropKeyRewardMessage))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Loot.LootDropKeyRewardMessage), message.GetType());
      string c1 = message.dropKey;
      if(c1 != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(c1, writer);
      }
    }
    private static Belsavel.Loot.LootDropKeyRewardMessage Read(Belsavel.Loot.LootDropKeyRewardMessage message, ProtoBuf.ProtoReader reader) {
      int num;
      while((num = reader.ReadFieldHeader()) > 0) {
        switch(num) {
          case 1: {
            if((object)message == null) {
              Belsavel.Loot.LootDropKeyRewardMessage created = new Belsavel.Loot.LootDropKeyRewardMessage();
              ProtoBuf.ProtoReader.NoteObject((object)created, reader);
              message = created;
            }
            // The value read replaces dropKey only when non-null.
            string c1 = reader.ReadString();
            if(c1 != null) message.dropKey = c1;
            break;
          }
          default: {
            if((object)message == null) {
              Belsavel.Loot.LootDropKeyRewardMessage created = new Belsavel.Loot.LootDropKeyRewardMessage();
              ProtoBuf.ProtoReader.NoteObject((object)created, reader);
              message = created;
            }
            reader.SkipField();
            break;
          }
        }
      }
      if((object)message == null) {
        Belsavel.Loot.LootDropKeyRewardMessage created = new Belsavel.Loot.LootDropKeyRewardMessage();
        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
        message = created;
      }
      return message;
    }
    /// <summary>
    /// entryKey is optional, minLevel and maxLevel are always written, and lootPoolKeys is repeated
    /// field 4. No relation between minLevel and maxLevel is checked here.
    /// </summary>
    private static void Write(Belsavel.Loot.LootEntryMessage message, ProtoBuf.ProtoWriter writer) {
      if((object)message.GetType() != (object)typeof(Belsavel.Loot.LootEntryMessage))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Loot.LootEntryMessage), message.GetType());
      string c1 = message.entryKey;
      if(c1 != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(c1, writer);
      }
      int n2 = message.minLevel;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(n2, writer);
      int n3 = message.maxLevel;
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(n3, writer);
      string[] c4 = message.lootPoolKeys;
      if(c4 != null) {
        // Null elements are silently dropped, so ["a", null, "b"] reads back as ["a", "b"] and
        // later indices shift down.
        foreach(string s5 in c4) {
          if(s5 != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(s5, writer);
          }
        }
      }
    }
    private static Belsavel.Loot.LootEntryMessage Read(Belsavel.Loot.LootEntryMessage message, ProtoBuf.ProtoReader reader) {
      int num;
      while((num = reader.ReadFieldHeader()) > 0) {
        switch(num) {
          case 1: {
            if((object)message == null) {
              Belsavel.Loot.LootEntryMessage created = new Belsavel.Loot.LootEntryMessage();
              ProtoBuf.ProtoReader.NoteObject((object)created, reader);
              message = created;
            }
            string c1 = reader.ReadString();
            if(c1 != null) message.entryKey = c1;
            break;
          }
          case 2: {
            if((object)message == null) {
              Belsavel.Loot.LootEntryMessage created = new Belsavel.Loot.LootEntryMessage();
              ProtoBuf.ProtoReader.NoteObject((object)created, reader);
              message = created;
            }
            int n = reader.ReadInt32();
            message.minLevel = n;
            break;
          }
          case 3: {
            if((object)message == null) {
              Belsavel.Loot.LootEntryMessage created = new Belsavel.Loot.LootEntryMessage();
              ProtoBuf.ProtoReader.NoteObject((object)created, reader);
              message = created;
            }
            int n = reader.ReadInt32();
            message.maxLevel = n;
            break;
          }
          case 4: {
            if((object)message == null) {
              Belsavel.Loot.LootEntryMessage created = new Belsavel.Loot.LootEntryMessage();
              ProtoBuf.ProtoReader.NoteObject((object)created, reader);
              message = created;
            }
            string[] c1 = message.lootPoolKeys;
            string[] c2;
            List<string> list = new List<string>();
            // Strings can only be sent unpacked, so unlike the numeric arrays there is no packed
            // branch. Consecutive field-4 headers are consumed into one batch.
            int num2 = reader.FieldNumber;
            do {
              list.Add(reader.ReadString());
            } while(reader.TryReadFieldHeader(num2));
            // The existing keys are kept and the new ones appended, using the same merge as the
            // numeric arrays.
            string[] xx = c1; int yyy = xx == null ? 0 : xx.Length; num2 = yyy;
            c2 = new string[num2 + list.Count];
            if(num2 != 0) c1.CopyTo(c2, 0);
            list.CopyTo(c2, num2);
            string[] c3 = c2;
            if(c3 != null) message.lootPoolKeys = c3;
            break;
          }
          default: {
            if((object)message == null) {
              Belsavel.Loot.LootEntryMessage created = new Belsavel.Loot.LootEntryMessage();
              ProtoBuf.ProtoReader.NoteObject((object)created, reader);
              message = created;
            }
            reader.SkipField();
            break;
          }
        }
      }
      if((object)message == null) {
        Belsavel.Loot.LootEntryMessage created = new Belsavel.Loot.LootEntryMessage();
        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
        message = created;
      }
      return message;
    }
    /// <summary>
    /// Writes dropKey, the object array lootDropsDeprecated and the int array lootDropIds as fields
    /// 1, 2 and 3. Null references are left out, and so are null elements of the object array.
    /// </summary>
    private static void Write(Belsavel.Loot.LootPoolMessage message, ProtoBuf.ProtoWriter writer) {
      if((object)message.GetType() != (object)typeof(Belsavel.Loot.LootPoolMessage))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Loot.LootPoolMessage), message.GetType());
      string c1 = message.dropKey;
      if(c1 != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(c1, writer);
      }
      object[] c2 = message.lootDropsDeprecated;
      if(c2 != null) {
        foreach(object o3 in c2) {
          if(o3 != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            // DynamicType stores each object's type alongside its data, so it can be rebuilt
            // without a statically known element type. Key -1 is passed as the key argument.
            ProtoBuf.BclHelpers.WriteNetObject(o3, writer, -1, ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
          }
        }
      }
      int[] c4 = message.lootDropIds;
      if(c4 != null) {
        foreach(int n5 in c4) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
          ProtoBuf.ProtoWriter.WriteInt32(n5, writer);
        }
      }
    }
    private static Belsavel.Loot.LootPoolMessage Read(Belsavel.Loot.LootPoolMessage message, ProtoBuf.ProtoReader reader) {
      int num;
      while((num = reader.ReadFieldHeader()) > 0) {
        switch(num) {
          case 1: {
            if((object)message == null) {
              Belsavel.Loot.LootPoolMessage created = new Belsavel.Loot.LootPoolMessage();
              ProtoBuf.ProtoReader.NoteObject((object)created, reader);
              message = created;
            }
            string c1 = reader.ReadString();
            if(c1 != null) message.dropKey = c1;
            break;
          }
          case 2: {
            if((object)message == null) {
              Belsavel.Loot.LootPoolMessage created = new Belsavel.Loot.LootPoolMessage();
              ProtoBuf.ProtoReader.NoteObject((object)created, reader);
              message = created;
            }
            object[] c1 = message.lootDropsDeprecated;
            object[] c2;
            List<object> list = new List<object>();
            int num2 = reader.FieldNumber;
            do {
              // No existing instance or type is supplied, so the object's type comes from what was
              // written with DynamicType. Each decoded object is appended to the list.
              list.Add(ProtoBuf.BclHelpers.ReadNetObject(null, reader, -1, null, ProtoBuf.BclHelpers.NetObjectOptions.DynamicType));
            } while(reader.TryReadFieldHeader(num2));
            object[] xx = c1; int yyy = xx == null ? 0 : xx.Length; num2 = yyy;
            c2 = new object[num2 + list.Count];
            if(num2 != 0) c1.CopyTo(c2, 0);
            list.CopyTo(c2, num2);
            object[] c3 = c2;
            if(c3 != null) message.lootDropsDeprecated = c3;
            break;
          }
          case 3: {
            if((object)message == null) {
              Belsavel.Loot.LootPoolMessage created = new Belsavel.Loot.LootPoolMessage();
              ProtoBuf.ProtoReader.NoteObject((object)created, reader);
              message = created;
            }
            int[] c1 = message.lootDropIds;
            int[] c2;
            List<int> list = new List<int>();
            // Like the long array, field 3 accepts either unpacked varints or one packed block,
            // even though Write only produces the unpacked form.
            if(reader.WireType != ProtoBuf.WireType.String) {
              int num2 = reader.FieldNumber;
              do {
                list.Add(reader.ReadInt32());
              } while(reader.TryReadFieldHeader(num2));
            }
            else {
              var st = ProtoBuf.ProtoReader.StartSubItem(reader);
              while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
                list.Add(reader.ReadInt32());
              }
              ProtoBuf.ProtoReader.EndSubItem(st, reader);
            }
            // Here the old length goes into num3. num2 exists only inside the unpacked branch's
            // scope.
            int[] xx = c1; int yyy = xx == null ? 0 : xx.Length; int num3 = yyy;
            c2 = new int[num3 + list.Count];
            if(num3 != 0) c1.CopyTo(c2, 0);
            list.CopyTo(c2, num3);
            int[] c3 = c2;
            if(c3 != null) message.lootDropIds = c3;
            break;
          }
          default: {
            if((object)message == null) {
              Belsavel.Loot.LootPoolMessage created = new Belsavel.Loot.LootPoolMessage();
              ProtoBuf.ProtoReader.NoteObject((object)created, reader);
              message = created;
            }
            reader.SkipField();
            break;
          }
        }
      }
      if((object)message == null) {
        Belsavel.Loot.LootPoolMessage created = new Belsavel.Loot.LootPoolMessage();
        ProtoBuf.ProtoReader.NoteObject((object)created, reader);
        message = created;
      }
      return message;
    }
    /// <summary>
    /// Writes the nested displayNotice as field 1, eight optional strings as fields 2 to 9, and
    /// then two booleans as fields 10 and 11.
    /// </summary>
    private static void Write(Belsavel.DisplayNotice.MandatoryNoticeMessage message, ProtoBuf.ProtoWriter writer) {
      if((object)message.GetType() != (object)typeof(Belsavel.DisplayNotice.MandatoryNoticeMessage))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.DisplayNotice.MandatoryNoticeMessage), message.GetType());
      // The nested DisplayNoticeMessage is framed as a length-delimited sub-item, and left out
      // when null.
      Belsavel.DisplayNotice.DisplayNoticeMessage c1 = message.displayNotice;
      if(c1 != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        var st = ProtoBuf.ProtoWriter.StartSubItem((object)c1, writer);
        Write(c1, writer);
        ProtoBuf.ProtoWriter.EndSubItem(st, writer);
      }
      // Each string field from 2 to 9 is emitted only when non-null, so callers can leave any of
      // them unset. Empty strings are still written.
      string c2 = message.url;
      if(c2 != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(c2, writer);
      }
      string c3 = message.html;
      if(c3 != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(c3, writer);
      }
      string c4 = message.text;
      if(c4 != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(c4, writer);
      }
      string c5 = message.buttonImage;
      if(c5 != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(c5, writer);
      }
      string c6 = message.buttonText;
      if(c6 != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(c6, writer);
      }
      string c7 = message.backgroundImage;
      if(c7 != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(c7, writer);
      }
      string c8 = message.headerImage;
      if(c8 != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(c8, writer);
      }
      string c9 = message.headerText;
      if(c9 != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(c9, writer);
      }
      // Both booleans are written every time, false included, so fields 10 and 11 are always
      // present in the output.
      bool n11 = message.hasButton;
      ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteBoolean(n11, writer);
      bool n12 = message.hideCloseButton;
      ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteBoolean(n12, writer);
    }
    #endregion
  }
}
#pragma warning restore 1591
#endregion
