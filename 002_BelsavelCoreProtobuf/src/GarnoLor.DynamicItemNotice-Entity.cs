/*
 * Converts several message types to and from the protocol buffers wire format through static
 * methods on the partial TypeModel GarnoLor, built on protobuf-net's ProtoReader and ProtoWriter.
 * Each Write rejects subclasses, then emits fields in ascending field-number order, handing nested
 * messages to another Write overload between StartSubItem and EndSubItem. Each Read loops over
 * field headers until the current message or sub-item ends. It creates its target lazily, stores
 * known fields, skips unknown ones and always returns a non-null object. Nested reads merge into
 * the object the parent already holds, and repeated fields are appended to any array already
 * present, so reading into an existing instance merges rather than replaces.
 */
namespace Belsavel.Core.Protobuf {
  using System;
  using System.Collections.Generic;
  using ProtoBuf;
  using ProtoBuf.Meta;
  
  // Define a serializer that uses static reader and writer methods.
  public sealed partial class GarnoLor : TypeModel {
    #region reader/writer methods
    /// <summary>
    /// Merges one DynamicItemNoticeMessage from source into instance, which may be null, and
    /// returns the object that received the fields. The switch maps fields 1 to 16 to members. Each
    /// arm first makes sure a target exists, then reads the payload with the reader call that
    /// matches the field's encoding. When a scalar or string field appears twice, the later value
    /// is the one kept.
    /// </summary>
    private static global::Belsavel.DisplayNotice.DynamicItemNoticeMessage Read(global::Belsavel.DisplayNotice.DynamicItemNoticeMessage instance, ProtoReader source) {
      int num;
      // ReadFieldHeader yields the next field number and leaves the reader positioned on its
      // payload. It returns zero once the current message is exhausted, or the length limit set by
      // an enclosing StartSubItem is reached, and that ends the loop.
      while ((num = source.ReadFieldHeader()) > 0) {
        switch (num)
        {
          case 1:
            {
              // The target is created only when the first field arrives. NoteObject registers the
              // new object with the reader before any field, including a nested sub-message, is
              // read into it.
              if (instance == null) {
                  global::Belsavel.DisplayNotice.DynamicItemNoticeMessage obj = new global::Belsavel.DisplayNotice.DynamicItemNoticeMessage();
                  ProtoReader.NoteObject(obj, source);
                  instance = obj;
              }
              // The current nested value is passed to the nested Read. This way, fields arriving
              // in several separate chunks of field 1 merge into one object instead of the last
              // chunk replacing the earlier ones.
              global::Belsavel.DisplayNotice.DisplayNoticeMessage displayNotice = instance.displayNotice;
              // StartSubItem consumes the length prefix and caps the reader at the end of the
              // nested message, so the nested Read's header loop stops there. EndSubItem must
              // follow to check that the nested bytes were consumed and to restore the outer
              // limit. Without this pair, the nested read would run on into the parent's fields.
              SubItemToken token = ProtoReader.StartSubItem(source);
              global::Belsavel.DisplayNotice.DisplayNoticeMessage displayNotice2 = Read(displayNotice, source);
              ProtoReader.EndSubItem(token, source);
              global::Belsavel.DisplayNotice.DisplayNoticeMessage value = displayNotice2;
              // A null result leaves the existing member in place rather than clearing it.
              if (value != null) {
                  instance.displayNotice = value;
              }
            }
            continue;
          case 2:
            {
              string str;
              if (instance == null) {
                  global::Belsavel.DisplayNotice.DynamicItemNoticeMessage obj = new global::Belsavel.DisplayNotice.DynamicItemNoticeMessage();
                  ProtoReader.NoteObject(obj, source);
                  instance = obj;
              }
              // The guard lets only a non-null string read from the wire replace the member. When
              // no string is returned, the member keeps its prior value.
              str = source.ReadString();
              if (str != null) {
                  instance.dynamicType = str;
              }
            }
            continue;
          case 3:
            {
              if (instance == null) {
                  global::Belsavel.DisplayNotice.DynamicItemNoticeMessage obj = new global::Belsavel.DisplayNotice.DynamicItemNoticeMessage();
                  ProtoReader.NoteObject(obj, source);
                  instance = obj;
              }
              // Int32 fields are assigned directly with no guard, since ReadInt32 returns a value
              // type. If field 3 is absent, itemId keeps whatever the instance already held; for a
              // freshly created object, that is whatever its constructor left.
              int num5 = source.ReadInt32();
              instance.itemId = num5;
            }
            continue;
          case 4:
            {
              string str;
              if (instance == null) {
                  global::Belsavel.DisplayNotice.DynamicItemNoticeMessage obj = new global::Belsavel.DisplayNotice.DynamicItemNoticeMessage();
                  ProtoReader.NoteObject(obj, source);
                  instance = obj;
              }
              str = source.ReadString();
              if (str != null) {
                  instance.backgroundImageUrl = str;
              }
            }
            continue;
          case 5:
            {
              string str;
              if (instance == null) {
                  global::Belsavel.DisplayNotice.DynamicItemNoticeMessage obj = new global::Belsavel.DisplayNotice.DynamicItemNoticeMessage();
                  ProtoReader.NoteObject(obj, source);
                  instance = obj;
              }
              str = source.ReadString();
              if (str != null) {
                  instance.headerText = str;
              }
            }
            continue;
          case 6:
            {
              string str;
              if (instance == null) {
                  global::Belsavel.DisplayNotice.DynamicItemNoticeMessage obj = new global::Belsavel.DisplayNotice.DynamicItemNoticeMessage();
                  ProtoReader.NoteObject(obj, source);
                  instance = obj;
              }
              str = source.ReadString();
              if (str != null) {
                  instance.subTitle = str;
              }
            }
            continue;
          case 7:
            {
              string str;
              if (instance == null) {
                  global::Belsavel.DisplayNotice.DynamicItemNoticeMessage obj = new global::Belsavel.DisplayNotice.DynamicItemNoticeMessage();
                  ProtoReader.NoteObject(obj, source);
                  instance = obj;
              }
              str = source.ReadString();
              if (str != null) {
                  instance.bodyText = str;
              }
            }
            continue;
          case 8:
            {
              string str;
              if (instance == null) {
                  global::Belsavel.DisplayNotice.DynamicItemNoticeMessage obj = new global::Belsavel.DisplayNotice.DynamicItemNoticeMessage();
                  ProtoReader.NoteObject(obj, source);
                  instance = obj;
              }
              str = source.ReadString();
              if (str != null) {
                  instance.mainAction = str;
              }
            }
            continue;
          case 9:
            {
              string str;
              if (instance == null) {
                  global::Belsavel.DisplayNotice.DynamicItemNoticeMessage obj = new global::Belsavel.DisplayNotice.DynamicItemNoticeMessage();
                  ProtoReader.NoteObject(obj, source);
                  instance = obj;
              }
              str = source.ReadString();
              if (str != null) {
                  instance.mainActionText = str;
              }
            }
            continue;
          case 10:
            {
              string str;
              if (instance == null) {
                  global::Belsavel.DisplayNotice.DynamicItemNoticeMessage obj = new global::Belsavel.DisplayNotice.DynamicItemNoticeMessage();
                  ProtoReader.NoteObject(obj, source);
                  instance = obj;
              }
              str = source.ReadString();
              if (str != null) {
                  instance.secondAction = str;
              }
            }
            continue;
          case 11:
            {
              if (instance == null) {
                  global::Belsavel.DisplayNotice.DynamicItemNoticeMessage obj = new global::Belsavel.DisplayNotice.DynamicItemNoticeMessage();
                  ProtoReader.NoteObject(obj, source);
                  instance = obj;
              }
              // Fields 11 to 15 are varint int32 values read the same way. For example, a wire
              // payload of 0x96 0x01 decodes to 150: the low seven bits 0x16 give 22, and the
              // continuation byte adds 1 × 128.
              int num10 = source.ReadInt32();
              instance.timer = num10;
            }
            continue;
          case 12:
            {
              if (instance == null) {
                  global::Belsavel.DisplayNotice.DynamicItemNoticeMessage obj = new global::Belsavel.DisplayNotice.DynamicItemNoticeMessage();
                  ProtoReader.NoteObject(obj, source);
                  instance = obj;
              }
              int num11 = source.ReadInt32();
              instance.expireTime = num11;
            }
            continue;
          case 13:
            {
              if (instance == null) {
                  global::Belsavel.DisplayNotice.DynamicItemNoticeMessage obj = new global::Belsavel.DisplayNotice.DynamicItemNoticeMessage();
                  ProtoReader.NoteObject(obj, source);
                  instance = obj;
              }
              int num12 = source.ReadInt32();
              instance.startTime = num12;
            }
            continue;
          case 14:
            {
              if (instance == null) {
                  global::Belsavel.DisplayNotice.DynamicItemNoticeMessage obj = new global::Belsavel.DisplayNotice.DynamicItemNoticeMessage();
                  ProtoReader.NoteObject(obj, source);
                  instance = obj;
              }
              int num13 = source.ReadInt32();
              instance.endTime = num13;
            }
            continue;
          case 15:
            {
              if (instance == null) {
                  global::Belsavel.DisplayNotice.DynamicItemNoticeMessage obj = new global::Belsavel.DisplayNotice.DynamicItemNoticeMessage();
                  ProtoReader.NoteObject(obj, source);
                  instance = obj;
              }
              int num14 = source.ReadInt32();
              instance.salePrice = num14;
            }
            continue;
          // Field 16 is written here as 0x10 and is read like the other string fields. On the wire
          // its header no longer fits in one byte: the tag (16 << 3) | 2 = 130 becomes the varint
          // 0x82 0x01.
          case 0x10:
            {
              string str;
              if (instance == null) {
                  global::Belsavel.DisplayNotice.DynamicItemNoticeMessage obj = new global::Belsavel.DisplayNotice.DynamicItemNoticeMessage();
                  ProtoReader.NoteObject(obj, source);
                  instance = obj;
              }
              str = source.ReadString();
              if (str != null) {
                  instance.sideImageUrl = str;
              }
            }
            continue;
        }
        // Unknown field numbers fall out of the switch. The target is still created here, so a
        // message carrying only unrecognised fields yields an empty object rather than null.
        if (instance == null) {
            global::Belsavel.DisplayNotice.DynamicItemNoticeMessage obj = new global::Belsavel.DisplayNotice.DynamicItemNoticeMessage();
            ProtoReader.NoteObject(obj, source);
            instance = obj;
        }
        // SkipField uses the wire type from the header to step over the payload, so the next
        // ReadFieldHeader starts on a field boundary. Without it, the payload bytes would be
        // parsed as a header.
        source.SkipField();
      }
      // Reached when the message has no fields at all, for example a zero-length sub-message. The
      // caller still gets a fresh, registered object, so this Read never returns null.
      if (instance == null) {
          global::Belsavel.DisplayNotice.DynamicItemNoticeMessage obj = new global::Belsavel.DisplayNotice.DynamicItemNoticeMessage();
          ProtoReader.NoteObject(obj, source);
          instance = obj;
      }
      return instance;
    }
    /// <summary>
    /// Serializes a DynamicNoticeGiftChangeEventMessage: the nested ChangeEventMessage as field 1
    /// when it is not null, then giftId as field 2. The exact-type check throws through
    /// ThrowUnexpectedSubtype for any derived type. This method knows only the members listed here
    /// and would write none of a subclass's extra members.
    /// </summary>
    private static void Write(global::Belsavel.Core.ChangeEvents.DynamicNoticeGiftChangeEventMessage instance, ProtoWriter dest) {
      if (instance.GetType() != typeof(global::Belsavel.Core.ChangeEvents.DynamicNoticeGiftChangeEventMessage)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.ChangeEvents.DynamicNoticeGiftChangeEventMessage), instance.GetType());
      }
      global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = instance.ChangeEventMessage;
      if (changeEventMessage != null) {
          // Nested messages use the length-delimited wire type. StartSubItem reserves room for the
          // length, and EndSubItem fills it in once the nested Write has emitted its fields, so
          // the two calls must bracket exactly that one Write. A null member writes nothing, and
          // on read the field is then simply absent.
          ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
          SubItemToken token = ProtoWriter.StartSubItem(changeEventMessage, dest);
          GarnoLor.Write(changeEventMessage, dest);
          ProtoWriter.EndSubItem(token, dest);
      }
      int giftId = instance.giftId;
      // giftId is written even when it is zero, so the field is always present on the wire. For
      // example, giftId 5 gives header byte (2 << 3) | 0 = 0x10 followed by 0x05. A negative value
      // is sign-extended to 64 bits as a varint and takes ten bytes.
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(giftId, dest);
    }
    /// <summary>
    /// Mirrors the Write above. Field 1 merges into the existing ChangeEventMessage, field 2 sets
    /// giftId, and any other field is skipped, with later occurrences of giftId overwriting earlier
    /// ones.
    /// </summary>
    private static global::Belsavel.Core.ChangeEvents.DynamicNoticeGiftChangeEventMessage Read(global::Belsavel.Core.ChangeEvents.DynamicNoticeGiftChangeEventMessage instance, ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) {
        switch (num)
        {
          case 1:
            {
              if (instance == null) {
                  global::Belsavel.Core.ChangeEvents.DynamicNoticeGiftChangeEventMessage obj = new global::Belsavel.Core.ChangeEvents.DynamicNoticeGiftChangeEventMessage();
                  ProtoReader.NoteObject(obj, source);
                  instance = obj;
              }
              global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = instance.ChangeEventMessage;
              SubItemToken token = ProtoReader.StartSubItem(source);
              global::Belsavel.Core.ChangeEvents.ChangeEventMessage message = GarnoLor.Read(changeEventMessage, source);
              ProtoReader.EndSubItem(token, source);
              global::Belsavel.Core.ChangeEvents.ChangeEventMessage message2 = message;
              if (message2 != null) {
                  instance.ChangeEventMessage = message2;
              }
            }
            continue;
          case 2:
            {
              if (instance == null) {
                  global::Belsavel.Core.ChangeEvents.DynamicNoticeGiftChangeEventMessage obj = new global::Belsavel.Core.ChangeEvents.DynamicNoticeGiftChangeEventMessage();
                  ProtoReader.NoteObject(obj, source);
                  instance = obj;
              }
              int num3 = source.ReadInt32();
              instance.giftId = num3;
            }
            continue;
        }
        if (instance == null) {
            global::Belsavel.Core.ChangeEvents.DynamicNoticeGiftChangeEventMessage obj = new global::Belsavel.Core.ChangeEvents.DynamicNoticeGiftChangeEventMessage();
            ProtoReader.NoteObject(obj, source);
            instance = obj;
        }
        source.SkipField();
      }
      if (instance == null) {
          global::Belsavel.Core.ChangeEvents.DynamicNoticeGiftChangeEventMessage obj = new global::Belsavel.Core.ChangeEvents.DynamicNoticeGiftChangeEventMessage();
          ProtoReader.NoteObject(obj, source);
          instance = obj;
      }
      return instance;
    }
    /// <summary>
    /// Serializes an EditUsernameMessage in three fields. Field 1 is the nested RequestMessage,
    /// omitted when null; field 2 is username, omitted when null; field 3 is favorCost, which is
    /// always written, including zero.
    /// </summary>
    private static void Write(global::Belsavel.Core.EditUsernameMessage instance, ProtoWriter dest) {
      if (instance.GetType() != typeof(global::Belsavel.Core.EditUsernameMessage)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.EditUsernameMessage), instance.GetType());
      }
      global::Belsavel.Core.API.RequestMessage requestMessage = instance.RequestMessage;
      if (requestMessage != null) {
          ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
          SubItemToken token = ProtoWriter.StartSubItem(requestMessage, dest);
          GarnoLor.Write(requestMessage, dest);
          ProtoWriter.EndSubItem(token, dest);
      }
      string username = instance.username;
      if (username != null) {
          // Strings are written length-delimited as UTF-8. For example, username "ab" gives header
          // (2 << 3) | 2 = 0x12, then length 0x02, then the two bytes. An empty string is still
          // written, as 0x12 0x00, so unlike null it survives a round trip as empty.
          ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
          ProtoWriter.WriteString(username, dest);
      }
      int favorCost = instance.favorCost;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(favorCost, dest);
    }
    /// <summary>
    /// Reads an EditUsernameMessage. A repeated field 1 merges into the RequestMessage already
    /// held, while later username or favorCost values overwrite earlier ones.
    /// </summary>
    private static global::Belsavel.Core.EditUsernameMessage Read(global::Belsavel.Core.EditUsernameMessage instance, ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) {
        switch (num)
        {
          case 1:
            {
              if (instance == null) {
                  global::Belsavel.Core.EditUsernameMessage obj = new global::Belsavel.Core.EditUsernameMessage();
                  ProtoReader.NoteObject(obj, source);
                  instance = obj;
              }
              global::Belsavel.Core.API.RequestMessage requestMessage = instance.RequestMessage;
              SubItemToken token = ProtoReader.StartSubItem(source);
              global::Belsavel.Core.API.RequestMessage message = GarnoLor.Read(requestMessage, source);
              ProtoReader.EndSubItem(token, source);
              global::Belsavel.Core.API.RequestMessage message2 = message;
              if (message2 != null) {
                  instance.RequestMessage = message2;
              }
            }
            continue;
          case 2:
            {
              string str;
              if (instance == null) {
                  global::Belsavel.Core.EditUsernameMessage obj = new global::Belsavel.Core.EditUsernameMessage();
                  ProtoReader.NoteObject(obj, source);
                  instance = obj;
              }
              str = source.ReadString();
              if (str != null) {
                  instance.username = str;
              }
            }
            continue;
          case 3:
            {
              if (instance == null) {
                  global::Belsavel.Core.EditUsernameMessage obj = new global::Belsavel.Core.EditUsernameMessage();
                  ProtoReader.NoteObject(obj, source);
                  instance = obj;
              }
              int num4 = source.ReadInt32();
              instance.favorCost = num4;
            }
            continue;
        }
        if (instance == null) {
            global::Belsavel.Core.EditUsernameMessage obj = new global::Belsavel.Core.EditUsernameMessage();
            ProtoReader.NoteObject(obj, source);
            instance = obj;
        }
        source.SkipField();
      }
      if (instance == null) {
          global::Belsavel.Core.EditUsernameMessage obj = new global::Belsavel.Core.EditUsernameMessage();
          ProtoReader.NoteObject(obj, source);
          instance = obj;
      }
      return instance;
    }
    /// <summary>
    /// Serializes an EndGameBundleInfoMessage: id is always written as field 1, bundleName is
    /// written as field 2 only when not null, and itemIds are written as field 3 in unpacked form.
    /// </summary>
    private static void Write(global::Belsavel.EndGameBundles.EndGameBundleInfoMessage instance, ProtoWriter dest) {
      if (instance.GetType() != typeof(global::Belsavel.EndGameBundles.EndGameBundleInfoMessage)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.EndGameBundles.EndGameBundleInfoMessage), instance.GetType());
      }
      int id = instance.id;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(id, dest);
      string bundleName = instance.bundleName;
      if (bundleName != null) {
          ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
          ProtoWriter.WriteString(bundleName, dest);
      }
      int[] itemIds = instance.itemIds;
      if (itemIds != null) {
          // Each element gets its own field-3 header rather than one packed block. For example,
          // itemIds [3, 7] becomes 0x18 0x03 0x18 0x07, since (3 << 3) | 0 = 0x18. A null array
          // and an empty array both produce no bytes, so reading either back leaves the target's
          // itemIds untouched.
          foreach (int num2 in itemIds) {
              ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
              ProtoWriter.WriteInt32(num2, dest);
          }
      }
    }
    private static global::Belsavel.EndGameBundles.EndGameBundleInfoMessage Read(global::Belsavel.EndGameBundles.EndGameBundleInfoMessage instance, ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) {
        switch (num)
        {
          case 1:
            {
              if (instance == null) {
                  global::Belsavel.EndGameBundles.EndGameBundleInfoMessage obj = new global::Belsavel.EndGameBundles.EndGameBundleInfoMessage();
                  ProtoReader.NoteObject(obj, source);
                  instance = obj;
              }
              int num2 = source.ReadInt32();
              instance.id = num2;
            }
            continue;
          case 2:
            {
              string str;
              if (instance == null) {
                  global::Belsavel.EndGameBundles.EndGameBundleInfoMessage obj = new global::Belsavel.EndGameBundles.EndGameBundleInfoMessage();
                  ProtoReader.NoteObject(obj, source);
                  instance = obj;
              }
              str = source.ReadString();
              if (str != null) {
                  instance.bundleName = str;
              }
            }
            continue;
          case 3:
            {
              if (instance == null) {
                  global::Belsavel.EndGameBundles.EndGameBundleInfoMessage obj = new global::Belsavel.EndGameBundles.EndGameBundleInfoMessage();
                  ProtoReader.NoteObject(obj, source);
                  instance = obj;
              }
              // Reads repeated int32 field 3 and accepts both the unpacked form this file writes
              // and the packed form. For unpacked data, the current value is read first.
              // TryReadFieldHeader then consumes the next header only if it carries the same field
              // number, so a run of adjacent field-3 entries is gathered in one pass and any other
              // field is left for the outer loop.
              int[] itemIds = instance.itemIds;
              int[] array = null;
              List<int> list = new List<int>();
              if (source.WireType != WireType.String) {
                  int fieldNumber = source.FieldNumber;
                  do {
                      list.Add(source.ReadInt32());
                  }
                  while (source.TryReadFieldHeader(fieldNumber));
              }
              else {
                  // Packed form: the whole field is one length-delimited block of varints, and
                  // HasSubValue keeps returning true until that block's length is used up.
                  SubItemToken token = ProtoReader.StartSubItem(source);
                  while (ProtoReader.HasSubValue(WireType.Variant, source)) {
                      list.Add(source.ReadInt32());
                  }
                  ProtoReader.EndSubItem(token, source);
              }
              // The gathered values are appended after any existing elements rather than replacing
              // them. For example, existing [1, 2] plus an incoming 5 gives [1, 2, 5]. The same
              // happens when field 3 arrives in separate runs split by other fields, because each
              // run re-enters this case and appends again.
              int length = (itemIds == null) ? 0 : itemIds.Length;
              array = new int[length + list.Count];
              if (length != 0) {
                  itemIds.CopyTo(array, 0);
              }
              list.CopyTo(array, length);
              if (array != null) {
                  instance.itemIds = array;
              }
            }
            continue;
        }
        if (instance == null) {
            global::Belsavel.EndGameBundles.EndGameBundleInfoMessage obj = new global::Belsavel.EndGameBundles.EndGameBundleInfoMessage();
            ProtoReader.NoteObject(obj, source);
            instance = obj;
        }
        source.SkipField();
      }
      if (instance == null) {
          global::Belsavel.EndGameBundles.EndGameBundleInfoMessage obj = new global::Belsavel.EndGameBundles.EndGameBundleInfoMessage();
          ProtoReader.NoteObject(obj, source);
          instance = obj;
      }
      return instance;
    }
    /// <summary>
    /// Serializes an EnqueueCellCraftQueueSlotChangeEventMessage: the nested CellChangeEventMessage
    /// as field 1 when it is not null, then craftId and slotIndex as fields 2 and 3. Both of those
    /// are always written, including zero.
    /// </summary>
    private static void Write(global::Belsavel.CellBoard.EnqueueCellCraftQueueSlotChangeEventMessage instance, ProtoWriter dest) {
      if (instance.GetType() != typeof(global::Belsavel.CellBoard.EnqueueCellCraftQueueSlotChangeEventMessage)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.CellBoard.EnqueueCellCraftQueueSlotChangeEventMessage), instance.GetType());
      }
      global::Belsavel.Core.ChangeEvents.CellChangeEventMessage cellChangeEventMessage = instance.cellChangeEventMessage;
      if (cellChangeEventMessage != null) {
          ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
          SubItemToken token = ProtoWriter.StartSubItem(cellChangeEventMessage, dest);
          GarnoLor.Write(cellChangeEventMessage, dest);
          ProtoWriter.EndSubItem(token, dest);
      }
      int craftId = instance.craftId;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(craftId, dest);
      int slotIndex = instance.slotIndex;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(slotIndex, dest);
    }
    /// <summary>
    /// Reads an EnqueueCellCraftQueueSlotChangeEventMessage. Field 1 merges into the existing
    /// cellChangeEventMessage through the CellChangeEventMessage overload of Read. That is a
    /// different overload from the ChangeEventMessage one used by the global craft event below.
    /// </summary>
    private static global::Belsavel.CellBoard.EnqueueCellCraftQueueSlotChangeEventMessage Read(global::Belsavel.CellBoard.EnqueueCellCraftQueueSlotChangeEventMessage instance, ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) {
        switch (num)
        {
          case 1:
            {
              if (instance == null) {
                  global::Belsavel.CellBoard.EnqueueCellCraftQueueSlotChangeEventMessage obj = new global::Belsavel.CellBoard.EnqueueCellCraftQueueSlotChangeEventMessage();
                  ProtoReader.NoteObject(obj, source);
                  instance = obj;
              }
              global::Belsavel.Core.ChangeEvents.CellChangeEventMessage cellChangeEventMessage = instance.cellChangeEventMessage;
              SubItemToken token = ProtoReader.StartSubItem(source);
              global::Belsavel.Core.ChangeEvents.CellChangeEventMessage message = GarnoLor.Read(cellChangeEventMessage, source);
              ProtoReader.EndSubItem(token, source);
              global::Belsavel.Core.ChangeEvents.CellChangeEventMessage message2 = message;
              if (message2 != null) {
                  instance.cellChangeEventMessage = message2;
              }
            }
            continue;
          case 2:
            {
              if (instance == null) {
                  global::Belsavel.CellBoard.EnqueueCellCraftQueueSlotChangeEventMessage obj = new global::Belsavel.CellBoard.EnqueueCellCraftQueueSlotChangeEventMessage();
                  ProtoReader.NoteObject(obj, source);
                  instance = obj;
              }
              int num4 = source.ReadInt32();
              instance.craftId = num4;
            }
            continue;
          case 3:
            {
              if (instance == null) {
                  global::Belsavel.CellBoard.EnqueueCellCraftQueueSlotChangeEventMessage obj = new global::Belsavel.CellBoard.EnqueueCellCraftQueueSlotChangeEventMessage();
                  ProtoReader.NoteObject(obj, source);
                  instance = obj;
              }
              int num5 = source.ReadInt32();
              instance.slotIndex = num5;
            }
            continue;
        }
        if (instance == null) {
            global::Belsavel.CellBoard.EnqueueCellCraftQueueSlotChangeEventMessage obj = new global::Belsavel.CellBoard.EnqueueCellCraftQueueSlotChangeEventMessage();
            ProtoReader.NoteObject(obj, source);
            instance = obj;
        }
        source.SkipField();
      }
      if (instance == null) {
          global::Belsavel.CellBoard.EnqueueCellCraftQueueSlotChangeEventMessage obj = new global::Belsavel.CellBoard.EnqueueCellCraftQueueSlotChangeEventMessage();
          ProtoReader.NoteObject(obj, source);
          instance = obj;
      }
      return instance;
    }
    /// <summary>
    /// Serializes an EnqueueGlobalCraftChangeEventMessage. Its field layout differs from the cell
    /// variant: craftQueueId takes field 2, which pushes craftId to 3 and slotIndex to 4. So the
    /// two messages are not interchangeable on the wire, even though they share member names.
    /// </summary>
    private static void Write(global::Belsavel.GlobalCraftQueue.EnqueueGlobalCraftChangeEventMessage instance, ProtoWriter dest) {
      if (instance.GetType() != typeof(global::Belsavel.GlobalCraftQueue.EnqueueGlobalCraftChangeEventMessage)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.GlobalCraftQueue.EnqueueGlobalCraftChangeEventMessage), instance.GetType());
      }
      global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = instance.ChangeEventMessage;
      if (changeEventMessage != null) {
          ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
          SubItemToken token = ProtoWriter.StartSubItem(changeEventMessage, dest);
          GarnoLor.Write(changeEventMessage, dest);
          ProtoWriter.EndSubItem(token, dest);
      }
      int craftQueueId = instance.craftQueueId;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(craftQueueId, dest);
      int craftId = instance.craftId;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(craftId, dest);
      int slotIndex = instance.slotIndex;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      ProtoWriter.WriteInt32(slotIndex, dest);
    }
    /// <summary>
    /// Reads the global craft event. The case numbers must stay matched to the Write above, because
    /// a mismatch would store craftId or slotIndex in the wrong member without raising any error.
    /// </summary>
    private static global::Belsavel.GlobalCraftQueue.EnqueueGlobalCraftChangeEventMessage Read(global::Belsavel.GlobalCraftQueue.EnqueueGlobalCraftChangeEventMessage instance, ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) {
        switch (num)
        {
          case 1:
            {
              if (instance == null) {
                  global::Belsavel.GlobalCraftQueue.EnqueueGlobalCraftChangeEventMessage obj = new global::Belsavel.GlobalCraftQueue.EnqueueGlobalCraftChangeEventMessage();
                  ProtoReader.NoteObject(obj, source);
                  instance = obj;
              }
              global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = instance.ChangeEventMessage;
              SubItemToken token = ProtoReader.StartSubItem(source);
              global::Belsavel.Core.ChangeEvents.ChangeEventMessage message = GarnoLor.Read(changeEventMessage, source);
              ProtoReader.EndSubItem(token, source);
              global::Belsavel.Core.ChangeEvents.ChangeEventMessage message2 = message;
              if (message2 != null) {
                  instance.ChangeEventMessage = message2;
              }
            }
            continue;
          case 2:
            {
              if (instance == null) {
                  global::Belsavel.GlobalCraftQueue.EnqueueGlobalCraftChangeEventMessage obj = new global::Belsavel.GlobalCraftQueue.EnqueueGlobalCraftChangeEventMessage();
                  ProtoReader.NoteObject(obj, source);
                  instance = obj;
              }
              int num4 = source.ReadInt32();
              instance.craftQueueId = num4;
            }
            continue;
          case 3:
            {
              if (instance == null) {
                  global::Belsavel.GlobalCraftQueue.EnqueueGlobalCraftChangeEventMessage obj = new global::Belsavel.GlobalCraftQueue.EnqueueGlobalCraftChangeEventMessage();
                  ProtoReader.NoteObject(obj, source);
                  instance = obj;
              }
              int num5 = source.ReadInt32();
              instance.craftId = num5;
            }
            continue;
          case 4:
            {
              if (instance == null) {
                  global::Belsavel.GlobalCraftQueue.EnqueueGlobalCraftChangeEventMessage obj = new global::Belsavel.GlobalCraftQueue.EnqueueGlobalCraftChangeEventMessage();
                  ProtoReader.NoteObject(obj, source);
                  instance = obj;
              }
              int num6 = source.ReadInt32();
              instance.slotIndex = num6;
            }
            continue;
        }
        if (instance == null) {
            global::Belsavel.GlobalCraftQueue.EnqueueGlobalCraftChangeEventMessage obj = new global::Belsavel.GlobalCraftQueue.EnqueueGlobalCraftChangeEventMessage();
            ProtoReader.NoteObject(obj, source);
            instance = obj;
        }
        source.SkipField();
      }
      if (instance == null) {
          global::Belsavel.GlobalCraftQueue.EnqueueGlobalCraftChangeEventMessage obj = new global::Belsavel.GlobalCraftQueue.EnqueueGlobalCraftChangeEventMessage();
          ProtoReader.NoteObject(obj, source);
          instance = obj;
      }
      return instance;
    }
    /// <summary>
    /// Serializes an EntityMessage: entityId always as field 1, archetypePrefabName as field 2 when
    /// not null, and each entry of gameObjectNamesToCopy as its own field 3.
    /// </summary>
    private static void Write(global::Belsavel.Items.EntityMessage instance, ProtoWriter dest) {
      if (instance.GetType() != typeof(global::Belsavel.Items.EntityMessage)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Items.EntityMessage), instance.GetType());
      }
      int entityId = instance.entityId;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(entityId, dest);
      string archetypePrefabName = instance.archetypePrefabName;
      if (archetypePrefabName != null) {
          ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
          ProtoWriter.WriteString(archetypePrefabName, dest);
      }
      string[] gameObjectNamesToCopy = instance.gameObjectNamesToCopy;
      if (gameObjectNamesToCopy != null) {
          foreach (string str2 in gameObjectNamesToCopy) {
              // Null entries are skipped because a repeated protobuf field cannot hold null. For
              // example, ["a", null, "b"] is written as two entries and reads back as ["a", "b"],
              // so every index after a null shifts down by one.
              if (str2 != null) {
                  ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                  ProtoWriter.WriteString(str2, dest);
              }
          }
      }
    }
    /// <summary>
    /// Reads an EntityMessage. Entries are merged into any gameObjectNamesToCopy array the instance
    /// already holds, while entityId and archetypePrefabName take the last value seen.
    /// </summary>
    private static global::Belsavel.Items.EntityMessage Read(global::Belsavel.Items.EntityMessage instance, ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) {
        switch (num)
        {
          case 1:
            {
              if (instance == null) {
                  global::Belsavel.Items.EntityMessage obj = new global::Belsavel.Items.EntityMessage();
                  ProtoReader.NoteObject(obj, source);
                  instance = obj;
              }
              int num2 = source.ReadInt32();
              instance.entityId = num2;
            }
            continue;
          case 2:
            {
              string str;
              if (instance == null) {
                  global::Belsavel.Items.EntityMessage obj = new global::Belsavel.Items.EntityMessage();
                  ProtoReader.NoteObject(obj, source);
                  instance = obj;
              }
              str = source.ReadString();
              if (str != null) {
                  instance.archetypePrefabName = str;
              }
            }
            continue;
          case 3:
            {
              if (instance == null) {
                  global::Belsavel.Items.EntityMessage obj = new global::Belsavel.Items.EntityMessage();
                  ProtoReader.NoteObject(obj, source);
                  instance = obj;
              }
              // Strings have no packed encoding, so only the run-of-headers form is read here.
              // Adjacent field-3 strings are collected and then appended after the existing array,
              // the same way itemIds are handled above.
              string[] gameObjectNamesToCopy = instance.gameObjectNamesToCopy;
              string[] array = null;
              List<string> list = new List<string>();
              int fieldNumber = source.FieldNumber;
              do {
                  list.Add(source.ReadString());
              }
              while (source.TryReadFieldHeader(fieldNumber));
              int length = (gameObjectNamesToCopy == null) ? 0 : gameObjectNamesToCopy.Length;
              array = new string[length + list.Count];
              if (length != 0) {
                  gameObjectNamesToCopy.CopyTo(array, 0);
              }
              list.CopyTo(array, length);
              if (array != null) {
                  instance.gameObjectNamesToCopy = array;
              }
            }
            continue;
        }
        if (instance == null) {
            global::Belsavel.Items.EntityMessage obj = new global::Belsavel.Items.EntityMessage();
            ProtoReader.NoteObject(obj, source);
            instance = obj;
        }
        source.SkipField();
      }
      if (instance == null) {
          global::Belsavel.Items.EntityMessage obj = new global::Belsavel.Items.EntityMessage();
          ProtoReader.NoteObject(obj, source);
          instance = obj;
      }
      return instance;
    }
    #endregion
  }
}
