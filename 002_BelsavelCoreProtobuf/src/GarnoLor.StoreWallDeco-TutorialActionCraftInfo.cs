/*
 * Converts several message types to and from the protobuf wire format by hand, as part of a
 * partial protobuf-net TypeModel. Each Write first rejects any object whose runtime type is not
 * exactly the declared one. It then emits field headers and values in field-number order, and
 * nests child messages as length-delimited sub-items. Each Read loops over field headers until the
 * reader reports the end of the current scope. It creates the target lazily, registers it with
 * NoteObject, assigns the known fields and skips unknown ones. Reads merge into a passed-in
 * instance, and nested messages go to the Read or Write overload chosen by the argument's static
 * type.
 */
namespace Belsavel.Core.Protobuf {
  using System;
  using ProtoBuf;
  using ProtoBuf.Meta;


  public sealed partial class GarnoLor : TypeModel {

    /// <summary>
    /// Fills or creates a StoreWallDeco change event from the current message scope. Fields missing
    /// from the input keep whatever values a passed-in obj already had. A field that appears twice
    /// ends with its last value.
    /// </summary>
    private static global::Belsavel.Core.ChangeEvents.StoreWallDecoChangeEventMessage Read(global::Belsavel.Core.ChangeEvents.StoreWallDecoChangeEventMessage obj, ProtoBuf.ProtoReader source) {
      // Holds the decoded orientation between the range check and the assignment below it.
      global::Belsavel.CellBoard.WallOrientation _orientation = default(global::Belsavel.CellBoard.WallOrientation);
      int num;
      // ReadFieldHeader returns 0 once the current message or sub-item is used up, which ends the
      // loop. Each case must consume its whole payload before continue, or the next header would
      // be read from the middle of a value.
      while ((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            // The object is created only when the first field arrives and is passed to NoteObject
            // straight away, so the reader has it registered before any nested read runs. Every
            // case repeats this guard because any field may come first on the wire.
            if (obj == null) {
              global::Belsavel.Core.ChangeEvents.StoreWallDecoChangeEventMessage serviceObj = new Belsavel.Core.ChangeEvents.StoreWallDecoChangeEventMessage();
              ProtoBuf.ProtoReader.NoteObject(serviceObj, source);
              obj = serviceObj;
            }
            global::Belsavel.Core.ChangeEvents.ChangeEventMessage tmp = obj.ChangeEventMessage;
            // StartSubItem reads the length prefix and limits the reader to it, so the nested Read
            // loop stops at the end of the embedded message instead of running into outer fields.
            // EndSubItem restores the outer limit and must be paired with this token.
            ProtoBuf.SubItemToken token_ChangeEventMessage = ProtoBuf.ProtoReader.StartSubItem(source);
            // Overload resolution picks the ChangeEventMessage Read from the static type of tmp.
            // It merges into the existing embedded value when there is one and creates one
            // otherwise.
            tmp = Read(tmp, source);
            ProtoBuf.ProtoReader.EndSubItem(token_ChangeEventMessage, source);
            global::Belsavel.Core.ChangeEvents.ChangeEventMessage val = tmp;
            // A null result leaves the existing embedded event in place rather than clearing it.
            if (val != null) {
              obj.ChangeEventMessage = val;
            }
            continue;
          }
          case 2: {
            if (obj == null) {
              global::Belsavel.Core.ChangeEvents.StoreWallDecoChangeEventMessage serviceObj0 = new Belsavel.Core.ChangeEvents.StoreWallDecoChangeEventMessage();
              ProtoBuf.ProtoReader.NoteObject(serviceObj0, source);
              obj = serviceObj0;
            }
            // Fields 2 to 4 are plain varint int32 values copied straight into the message. For
            // example, field 2 holding 5 arrives as the bytes 0x10 0x05 and sets x to 5.
            obj.x = source.ReadInt32();
            continue;
          }
          case 3: {
            if (obj == null) {
              global::Belsavel.Core.ChangeEvents.StoreWallDecoChangeEventMessage serviceObj1 = new Belsavel.Core.ChangeEvents.StoreWallDecoChangeEventMessage();
              ProtoBuf.ProtoReader.NoteObject(serviceObj1, source);
              obj = serviceObj1;
            }
            obj.z = source.ReadInt32();
            continue;
          }
          case 4: {
            if (obj == null) {
              global::Belsavel.Core.ChangeEvents.StoreWallDecoChangeEventMessage serviceObj2 = new Belsavel.Core.ChangeEvents.StoreWallDecoChangeEventMessage();
              ProtoBuf.ProtoReader.NoteObject(serviceObj2, source);
              obj = serviceObj2;
            }
            obj.itemId = source.ReadInt32();
            continue;
          }
          case 5: {
            if (obj == null) {
              global::Belsavel.Core.ChangeEvents.StoreWallDecoChangeEventMessage serviceObj3 = new Belsavel.Core.ChangeEvents.StoreWallDecoChangeEventMessage();
              ProtoBuf.ProtoReader.NoteObject(serviceObj3, source);
              obj = serviceObj3;
            }
            // The raw number is checked against the three accepted orientation values, 0, 1 and 2,
            // before it is cast to the enum.
            int raw_orientation = source.ReadInt32();
            switch (raw_orientation) {
              case 0: {
                _orientation = ((global::Belsavel.CellBoard.WallOrientation)(0));
                break;
              }
              case 1: {
                _orientation = ((global::Belsavel.CellBoard.WallOrientation)(1));
                break;
              }
              case 2: {
                _orientation = ((global::Belsavel.CellBoard.WallOrientation)(2));
                break;
              }
              // Any other number, such as 3, goes to ThrowEnumException instead of being cast into
              // an undefined orientation.
              default: {
                source.ThrowEnumException(typeof(global::Belsavel.CellBoard.WallOrientation), raw_orientation);
                break;
              }
            }
            obj.orientation = _orientation;
            continue;
          }
          // Unknown field numbers are skipped using the wire type from their header, so input with
          // extra fields can still be read. The object is created even here, so input made only of
          // unknown fields still yields an instance.
          default: {
            if (obj == null) {
              global::Belsavel.Core.ChangeEvents.StoreWallDecoChangeEventMessage serviceObj4 = new Belsavel.Core.ChangeEvents.StoreWallDecoChangeEventMessage();
              ProtoBuf.ProtoReader.NoteObject(serviceObj4, source);
              obj = serviceObj4;
            }
            source.SkipField();
            continue;
          }
        }
      }
      // An empty input produces no headers and so skips the loop entirely. The instance is created
      // here, which means the caller gets a non-null result even for zero bytes.
      if (obj == null) {
        global::Belsavel.Core.ChangeEvents.StoreWallDecoChangeEventMessage serviceObj5 = new Belsavel.Core.ChangeEvents.StoreWallDecoChangeEventMessage();
        ProtoBuf.ProtoReader.NoteObject(serviceObj5, source);
        obj = serviceObj5;
      }
      return obj;
    }
    /// <summary>
    /// Writes each non-null string as its own field-1 entry with tag byte 0x0A, so the array goes
    /// out as repeated entries rather than one block. Null entries are dropped, so ["a", null, "b"]
    /// reads back as ["a", "b"] and later indices shift.
    /// </summary>
    private static void Write(global::Belsavel.Core.Protobuf.StringArrayMessage obj, ProtoBuf.ProtoWriter dest) {
      // This Write only knows the fields of StringArrayMessage itself, so a derived instance is
      // rejected rather than written partially.
      if (obj.GetType() != typeof(global::Belsavel.Core.Protobuf.StringArrayMessage)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.Protobuf.StringArrayMessage), obj.GetType());
      }
      string[] tmp = obj.data;
      // A null array writes no entries at all. On reading, the data field is then left untouched
      // instead of being set to an empty array.
      if (tmp != null) {
        foreach (string item in tmp) {
          if (item != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(item, dest);
          }
        }
      }
    }
    /// <summary>
    /// Builds the string array by appending the decoded entries to any array the target already
    /// holds, rather than replacing it.
    /// </summary>
    private static global::Belsavel.Core.Protobuf.StringArrayMessage Read(global::Belsavel.Core.Protobuf.StringArrayMessage obj, ProtoBuf.ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (obj == null) {
              global::Belsavel.Core.Protobuf.StringArrayMessage serviceObj = new global::Belsavel.Core.Protobuf.StringArrayMessage();
              ProtoBuf.ProtoReader.NoteObject(serviceObj, source);
              obj = serviceObj;
            }
            string[] oldValue_data = obj.data;
            string[] valueToSet_data;
            System.Collections.Generic.List<string> newItems_data = new System.Collections.Generic.List<string>();
            // The field number is kept so that TryReadFieldHeader can take in a run of consecutive
            // field-1 entries in one pass. It consumes a header only when the number matches, so a
            // different following field is left for the outer loop.
            int field_data = source.FieldNumber;
            do {
              newItems_data.Add(source.ReadString());
            } while ((source.TryReadFieldHeader(field_data)));
            string[] oldArray_data = oldValue_data;
            // field_data is reused to hold the old length, which becomes the offset for the new
            // items. With two existing strings and three read, the result has five slots: the old
            // ones at 0 and 1 and the new ones at 2 to 4.
            int oldLen_data = (oldArray_data == null) ? (0) : (oldArray_data.Length);
            field_data = oldLen_data;
            valueToSet_data = new string[oldLen_data + newItems_data.Count];
            // Copying is skipped when the old length is zero, which also covers a null old array.
            if ((field_data) != 0) {
              oldValue_data.CopyTo(valueToSet_data, 0);
            }
            // If field-1 entries are split up by other fields, each run arrives here separately
            // and is appended after the earlier ones, so the order of appearance on the wire is
            // kept.
            newItems_data.CopyTo(valueToSet_data, field_data);
            string[] val_data = valueToSet_data;
            if (val_data != null) {
              obj.data = val_data;
            }
            continue;
          }
          default: {
            if (obj == null) {
              global::Belsavel.Core.Protobuf.StringArrayMessage serviceObj0 = new global::Belsavel.Core.Protobuf.StringArrayMessage();
              ProtoBuf.ProtoReader.NoteObject(serviceObj0, source);
              obj = serviceObj0;
            }
            source.SkipField();
            continue;
          }
        }
      }
      if (obj == null) {
        global::Belsavel.Core.Protobuf.StringArrayMessage serviceObj1 = new global::Belsavel.Core.Protobuf.StringArrayMessage();
        ProtoBuf.ProtoReader.NoteObject(serviceObj1, source);
        obj = serviceObj1;
      }
      return obj;
    }
    /// <summary>
    /// Writes the embedded base event as field 1 only when it is present. Placement is then written
    /// as field 2 unconditionally, so a zero placement still costs two bytes, 0x10 0x00.
    /// </summary>
    private static void Write(global::Belsavel.Core.ChangeEvents.SuppressInterstitialAdsChangeEventMessage obj, ProtoBuf.ProtoWriter dest) {
      if (obj.GetType() != typeof(global::Belsavel.Core.ChangeEvents.SuppressInterstitialAdsChangeEventMessage)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.ChangeEvents.SuppressInterstitialAdsChangeEventMessage), obj.GetType());
      }
      global::Belsavel.Core.ChangeEvents.ChangeEventMessage tmp = obj.ChangeEventMessage;
      if (tmp != null) {
        // The embedded message is length-delimited, using the String wire type. EndSubItem fills
        // in the length for the span opened by StartSubItem once the nested Write has finished, so
        // these three calls must stay in this order.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
        ProtoBuf.SubItemToken token_ChangeEventMessage = ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
        Write(tmp, dest);
        ProtoBuf.ProtoWriter.EndSubItem(token_ChangeEventMessage, dest);
      }
      global::System.Int32 val_Placement = obj.Placement;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val_Placement, dest);
    }
    /// <summary>
    /// Reads a SuppressInterstitialAds event. Field 1 is taken as a nested sub-item, field 2 is
    /// taken as a varint, and any other field is skipped.
    /// </summary>
    private static global::Belsavel.Core.ChangeEvents.SuppressInterstitialAdsChangeEventMessage Read(global::Belsavel.Core.ChangeEvents.SuppressInterstitialAdsChangeEventMessage obj, ProtoBuf.ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (obj == null) {
              global::Belsavel.Core.ChangeEvents.SuppressInterstitialAdsChangeEventMessage serviceObj = new Belsavel.Core.ChangeEvents.SuppressInterstitialAdsChangeEventMessage();
              ProtoBuf.ProtoReader.NoteObject(serviceObj, source);
              obj = serviceObj;
            }
            global::Belsavel.Core.ChangeEvents.ChangeEventMessage tmp = obj.ChangeEventMessage;
            // The sub-item bracket keeps the reader's position aligned: the nested Read consumes
            // exactly the embedded bytes before the loop moves on to the next outer header.
            ProtoBuf.SubItemToken token_ChangeEventMessage = ProtoBuf.ProtoReader.StartSubItem(source);
            tmp = Read(tmp, source);
            ProtoBuf.ProtoReader.EndSubItem(token_ChangeEventMessage, source);
            continue;
          }
          case 2: {
            if (obj == null) {
              global::Belsavel.Core.ChangeEvents.SuppressInterstitialAdsChangeEventMessage serviceObj0 = new Belsavel.Core.ChangeEvents.SuppressInterstitialAdsChangeEventMessage();
              ProtoBuf.ProtoReader.NoteObject(serviceObj0, source);
              obj = serviceObj0;
            }
            // Placement is a plain varint int32, and a second field 2 overwrites the first.
            obj.Placement = source.ReadInt32();
            continue;
          }
          default: {
            if (obj == null) {
              global::Belsavel.Core.ChangeEvents.SuppressInterstitialAdsChangeEventMessage serviceObj1 = new Belsavel.Core.ChangeEvents.SuppressInterstitialAdsChangeEventMessage();
              ProtoBuf.ProtoReader.NoteObject(serviceObj1, source);
              obj = serviceObj1;
            }
            source.SkipField();
            continue;
          }
        }
      }
      if (obj == null) {
        global::Belsavel.Core.ChangeEvents.SuppressInterstitialAdsChangeEventMessage serviceObj2 = new Belsavel.Core.ChangeEvents.SuppressInterstitialAdsChangeEventMessage();
        ProtoBuf.ProtoReader.NoteObject(serviceObj2, source);
        obj = serviceObj2;
      }
      return obj;
    }
    /// <summary>
    /// The embedded cell event is the only field. A null one produces an empty message, which Read
    /// turns back into a fresh instance with no cell event set.
    /// </summary>
    private static void Write(global::Belsavel.Core.ChangeEvents.TapOnCellChangeEventMessage obj, ProtoBuf.ProtoWriter dest) {
      if (obj.GetType() != typeof(global::Belsavel.Core.ChangeEvents.TapOnCellChangeEventMessage)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.ChangeEvents.TapOnCellChangeEventMessage), obj.GetType());
      }
      global::Belsavel.Core.ChangeEvents.CellChangeEventMessage tmp = obj.cellChangeEventMessage;
      if (tmp != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
        ProtoBuf.SubItemToken token_cellChangeEventMessage = ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
        Write(tmp, dest);
        ProtoBuf.ProtoWriter.EndSubItem(token_cellChangeEventMessage, dest);
      }
    }
    /// <summary>
    /// Merges field 1 into any existing cell event through the CellChangeEventMessage Read
    /// overload, with the same sub-item bracketing as the other embedded reads.
    /// </summary>
    private static global::Belsavel.Core.ChangeEvents.TapOnCellChangeEventMessage Read(global::Belsavel.Core.ChangeEvents.TapOnCellChangeEventMessage obj, ProtoBuf.ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (obj == null) {
              global::Belsavel.Core.ChangeEvents.TapOnCellChangeEventMessage serviceObj = new Belsavel.Core.ChangeEvents.TapOnCellChangeEventMessage();
              ProtoBuf.ProtoReader.NoteObject(serviceObj, source);
              obj = serviceObj;
            }
            global::Belsavel.Core.ChangeEvents.CellChangeEventMessage tmp = obj.cellChangeEventMessage;
            ProtoBuf.SubItemToken token_cellChangeEventMessage = ProtoBuf.ProtoReader.StartSubItem(source);
            tmp = Read(tmp, source);
            ProtoBuf.ProtoReader.EndSubItem(token_cellChangeEventMessage, source);
            global::Belsavel.Core.ChangeEvents.CellChangeEventMessage val = tmp;
            if (val != null) {
              obj.cellChangeEventMessage = val;
            }
            continue;
          }
          default: {
            if (obj == null) {
              global::Belsavel.Core.ChangeEvents.TapOnCellChangeEventMessage serviceObj0 = new Belsavel.Core.ChangeEvents.TapOnCellChangeEventMessage();
              ProtoBuf.ProtoReader.NoteObject(serviceObj0, source);
              obj = serviceObj0;
            }
            source.SkipField();
            continue;
          }
        }
      }
      if (obj == null) {
        global::Belsavel.Core.ChangeEvents.TapOnCellChangeEventMessage serviceObj1 = new Belsavel.Core.ChangeEvents.TapOnCellChangeEventMessage();
        ProtoBuf.ProtoReader.NoteObject(serviceObj1, source);
        obj = serviceObj1;
      }
      return obj;
    }
    /// <summary>
    /// type is written unconditionally, so a value of 0 is still sent as 0x08 0x00 rather than left
    /// out.
    /// </summary>
    private static void Write(global::Belsavel.Puzzle.TileMessage obj, ProtoBuf.ProtoWriter dest) {
      if (obj.GetType() != typeof(global::Belsavel.Puzzle.TileMessage)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Puzzle.TileMessage), obj.GetType());
      }
      global::System.Int32 val_type = obj.type;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val_type, dest);
    }
    /// <summary>
    /// Reads a one-field message. If field 1 is missing, type keeps whatever value the passed-in
    /// obj or the new instance already holds.
    /// </summary>
    private static global::Belsavel.Puzzle.TileMessage Read(global::Belsavel.Puzzle.TileMessage obj, ProtoBuf.ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (obj == null) {
              global::Belsavel.Puzzle.TileMessage serviceObj = new Belsavel.Puzzle.TileMessage();
              ProtoBuf.ProtoReader.NoteObject(serviceObj, source);
              obj = serviceObj;
            }
            obj.type = source.ReadInt32();
            continue;
          }
          default: {
            if (obj == null) {
              global::Belsavel.Puzzle.TileMessage serviceObj0 = new Belsavel.Puzzle.TileMessage();
              ProtoBuf.ProtoReader.NoteObject(serviceObj0, source);
              obj = serviceObj0;
            }
            source.SkipField();
            continue;
          }
        }
      }
      if (obj == null) {
        global::Belsavel.Puzzle.TileMessage serviceObj1 = new Belsavel.Puzzle.TileMessage();
        ProtoBuf.ProtoReader.NoteObject(serviceObj1, source);
        obj = serviceObj1;
      }
      return obj;
    }
    /// <summary>
    /// x and y go out as varints in fields 1 and 2, and are sent even when they are zero. The
    /// object-typed tile field is written only when it is non-null.
    /// </summary>
    private static void Write(global::Belsavel.Puzzle.TileSlotMessage obj, ProtoBuf.ProtoWriter dest) {
      if (obj.GetType() != typeof(global::Belsavel.Puzzle.TileSlotMessage)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Puzzle.TileSlotMessage), obj.GetType());
      }
      global::System.Int32 val_x = obj.x;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val_x, dest);
      global::System.Int32 val_y = obj.y;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val_y, dest);
      global::System.Object val_tile = obj.tile;
      if (val_tile != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
        // WriteNetObject with the DynamicType option stores type information next to the value, so
        // that the reader can rebuild the matching concrete type for this object-typed field.
        ProtoBuf.BclHelpers.WriteNetObject(val_tile, dest, -1, ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
      }
    }
    /// <summary>
    /// Decodes a slot's coordinates and its dynamically typed tile. A missing field 3 leaves the
    /// tile the target already had.
    /// </summary>
    private static global::Belsavel.Puzzle.TileSlotMessage Read(global::Belsavel.Puzzle.TileSlotMessage obj, ProtoBuf.ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (obj == null) {
              global::Belsavel.Puzzle.TileSlotMessage serviceObj = new Belsavel.Puzzle.TileSlotMessage();
              ProtoBuf.ProtoReader.NoteObject(serviceObj, source);
              obj = serviceObj;
            }
            obj.x = source.ReadInt32();
            continue;
          }
          case 2: {
            if (obj == null) {
              global::Belsavel.Puzzle.TileSlotMessage serviceObj0 = new Belsavel.Puzzle.TileSlotMessage();
              ProtoBuf.ProtoReader.NoteObject(serviceObj0, source);
              obj = serviceObj0;
            }
            obj.y = source.ReadInt32();
            continue;
          }
          case 3: {
            if (obj == null) {
              global::Belsavel.Puzzle.TileSlotMessage serviceObj1 = new Belsavel.Puzzle.TileSlotMessage();
              ProtoBuf.ProtoReader.NoteObject(serviceObj1, source);
              obj = serviceObj1;
            }
            // The current tile is passed in so ReadNetObject can merge into it. The reader's
            // options must match the writer's DynamicType choice, or the payload layout will not
            // line up.
            global::System.Object oldValue_tile = obj.tile;
            global::System.Object tmp = ProtoBuf.BclHelpers.ReadNetObject(oldValue_tile, source, -1, null, ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
            // A null result keeps the previous tile instead of clearing it.
            if (tmp != null) {
              obj.tile = tmp;
            }
            continue;
          }
          default: {
            if (obj == null) {
              global::Belsavel.Puzzle.TileSlotMessage serviceObj2 = new Belsavel.Puzzle.TileSlotMessage();
              ProtoBuf.ProtoReader.NoteObject(serviceObj2, source);
              obj = serviceObj2;
            }
            source.SkipField();
            continue;
          }
        }
      }
      if (obj == null) {
        global::Belsavel.Puzzle.TileSlotMessage serviceObj3 = new Belsavel.Puzzle.TileSlotMessage();
        ProtoBuf.ProtoReader.NoteObject(serviceObj3, source);
        obj = serviceObj3;
      }
      return obj;
    }
    /// <summary>
    /// Writes the embedded base event, then key and value as strings. A null string is left out,
    /// while an empty string is still written with zero length; for key that is the bytes 0x12
    /// 0x00.
    /// </summary>
    private static void Write(global::Belsavel.Core.ChangeEvents.TrackerChangeEventMessage obj, ProtoBuf.ProtoWriter dest) {
      if (obj.GetType() != typeof(global::Belsavel.Core.ChangeEvents.TrackerChangeEventMessage)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.ChangeEvents.TrackerChangeEventMessage), obj.GetType());
      }
      global::Belsavel.Core.ChangeEvents.ChangeEventMessage tmp = obj.ChangeEventMessage;
      if (tmp != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
        ProtoBuf.SubItemToken token_ChangeEventMessage = ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
        Write(tmp, dest);
        ProtoBuf.ProtoWriter.EndSubItem(token_ChangeEventMessage, dest);
      }
      // Because a null key is simply not written, a reader cannot tell a null key apart from one
      // that was never set.
      string val_key = obj.key;
      if (val_key != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(val_key, dest);
      }
      string val_value = obj.value;
      if (val_value != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(val_value, dest);
      }
    }
    /// <summary>
    /// Reads the tracker event. Strings are assigned only when the reader returns non-null, and the
    /// embedded event merges through its own Read overload.
    /// </summary>
    private static global::Belsavel.Core.ChangeEvents.TrackerChangeEventMessage Read(global::Belsavel.Core.ChangeEvents.TrackerChangeEventMessage obj, ProtoBuf.ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (obj == null) {
              global::Belsavel.Core.ChangeEvents.TrackerChangeEventMessage serviceObj = new Belsavel.Core.ChangeEvents.TrackerChangeEventMessage();
              ProtoBuf.ProtoReader.NoteObject(serviceObj, source);
              obj = serviceObj;
            }
            global::Belsavel.Core.ChangeEvents.ChangeEventMessage tmp = obj.ChangeEventMessage;
            ProtoBuf.SubItemToken token_ChangeEventMessage = ProtoBuf.ProtoReader.StartSubItem(source);
            tmp = Read(tmp, source);
            ProtoBuf.ProtoReader.EndSubItem(token_ChangeEventMessage, source);
            global::Belsavel.Core.ChangeEvents.ChangeEventMessage val = tmp;
            if (val != null) {
              obj.ChangeEventMessage = val;
            }
            continue;
          }
          case 2: {
            if (obj == null) {
              global::Belsavel.Core.ChangeEvents.TrackerChangeEventMessage serviceObj0 = new Belsavel.Core.ChangeEvents.TrackerChangeEventMessage();
              ProtoBuf.ProtoReader.NoteObject(serviceObj0, source);
              obj = serviceObj0;
            }
            // When field 2 or 3 is missing, the target keeps its earlier key or value.
            string tmp0 = source.ReadString();
            if (tmp0 != null) {
              obj.key = tmp0;
            }
            continue;
          }
          case 3: {
            if (obj == null) {
              global::Belsavel.Core.ChangeEvents.TrackerChangeEventMessage serviceObj1 = new Belsavel.Core.ChangeEvents.TrackerChangeEventMessage();
              ProtoBuf.ProtoReader.NoteObject(serviceObj1, source);
              obj = serviceObj1;
            }
            string tmp1 = source.ReadString();
            if (tmp1 != null) {
              obj.value = tmp1;
            }
            continue;
          }
          default: {
            if (obj == null) {
              global::Belsavel.Core.ChangeEvents.TrackerChangeEventMessage serviceObj2 = new Belsavel.Core.ChangeEvents.TrackerChangeEventMessage();
              ProtoBuf.ProtoReader.NoteObject(serviceObj2, source);
              obj = serviceObj2;
            }
            source.SkipField();
            continue;
          }
        }
      }
      if (obj == null) {
        global::Belsavel.Core.ChangeEvents.TrackerChangeEventMessage serviceObj3 = new Belsavel.Core.ChangeEvents.TrackerChangeEventMessage();
        ProtoBuf.ProtoReader.NoteObject(serviceObj3, source);
        obj = serviceObj3;
      }
      return obj;
    }
    /// <summary>
    /// priority is the only field and is written as a field-1 varint even when it is zero.
    /// </summary>
    private static void Write(global::Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage obj, ProtoBuf.ProtoWriter dest) {
      if (obj.GetType() != typeof(global::Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage), obj.GetType());
      }
      global::System.Int32 val_priority = obj.priority;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val_priority, dest);
    }
    /// <summary>
    /// Reads the single priority field. Any other field numbers are skipped.
    /// </summary>
    private static global::Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage Read(global::Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage obj, ProtoBuf.ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (obj == null) {
              global::Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage serviceObj = new Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage();
              ProtoBuf.ProtoReader.NoteObject(serviceObj, source);
              obj = serviceObj;
            }
            obj.priority = source.ReadInt32();
            continue;
          }
          default: {
            if (obj == null) {
              global::Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage serviceObj0 = new Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage();
              ProtoBuf.ProtoReader.NoteObject(serviceObj0, source);
              obj = serviceObj0;
            }
            source.SkipField();
            continue;
          }
        }
      }
      if (obj == null) {
        global::Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage serviceObj1 = new Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage();
        ProtoBuf.ProtoReader.NoteObject(serviceObj1, source);
        obj = serviceObj1;
      }
      return obj;
    }
    /// <summary>
    /// cellId is an unsigned 64-bit varint, which takes one byte per seven bits of value. For
    /// example, 300 becomes 0xAC 0x02, and the largest values need ten bytes.
    /// </summary>
    private static void Write(global::Belsavel.Tutorials.TutorialActionCellInfoMessage obj, ProtoBuf.ProtoWriter dest) {
      if (obj.GetType() != typeof(global::Belsavel.Tutorials.TutorialActionCellInfoMessage)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Tutorials.TutorialActionCellInfoMessage), obj.GetType());
      }
      // The three int32 fields that follow are written in field order 2 to 4 no matter what their
      // values are.
      global::System.UInt64 val_cellId = obj.cellId;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteUInt64(val_cellId, dest);
      global::System.Int32 val_itemId = obj.itemId;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val_itemId, dest);
      global::System.Int32 val_category = obj.category;
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val_category, dest);
      global::System.Int32 val_subcategory = obj.subcategory;
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val_subcategory, dest);
    }
    /// <summary>
    /// Reads the tutorial cell info field by field. Field 1 is decoded with ReadUInt64 to match
    /// WriteUInt64 in the writer, so the full unsigned 64-bit range of cellId round-trips.
    /// </summary>
    private static global::Belsavel.Tutorials.TutorialActionCellInfoMessage Read(global::Belsavel.Tutorials.TutorialActionCellInfoMessage obj, ProtoBuf.ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (obj == null) {
              global::Belsavel.Tutorials.TutorialActionCellInfoMessage serviceObj = new Belsavel.Tutorials.TutorialActionCellInfoMessage();
              ProtoBuf.ProtoReader.NoteObject(serviceObj, source);
              obj = serviceObj;
            }
            // A later field 1 overwrites an earlier one. The same holds for each of the other
            // cases.
            obj.cellId = source.ReadUInt64();
            continue;
          }
          case 2: {
            if (obj == null) {
              global::Belsavel.Tutorials.TutorialActionCellInfoMessage serviceObj0 = new Belsavel.Tutorials.TutorialActionCellInfoMessage();
              ProtoBuf.ProtoReader.NoteObject(serviceObj0, source);
              obj = serviceObj0;
            }
            obj.itemId = source.ReadInt32();
            continue;
          }
          case 3: {
            if (obj == null) {
              global::Belsavel.Tutorials.TutorialActionCellInfoMessage serviceObj1 = new Belsavel.Tutorials.TutorialActionCellInfoMessage();
              ProtoBuf.ProtoReader.NoteObject(serviceObj1, source);
              obj = serviceObj1;
            }
            obj.category = source.ReadInt32();
            continue;
          }
          case 4: {
            if (obj == null) {
              global::Belsavel.Tutorials.TutorialActionCellInfoMessage serviceObj2 = new Belsavel.Tutorials.TutorialActionCellInfoMessage();
              ProtoBuf.ProtoReader.NoteObject(serviceObj2, source);
              obj = serviceObj2;
            }
            obj.subcategory = source.ReadInt32();
            continue;
          }
          default: {
            if (obj == null) {
              global::Belsavel.Tutorials.TutorialActionCellInfoMessage serviceObj3 = new Belsavel.Tutorials.TutorialActionCellInfoMessage();
              ProtoBuf.ProtoReader.NoteObject(serviceObj3, source);
              obj = serviceObj3;
            }
            source.SkipField();
            continue;
          }
        }
      }
      if (obj == null) {
        global::Belsavel.Tutorials.TutorialActionCellInfoMessage serviceObj4 = new Belsavel.Tutorials.TutorialActionCellInfoMessage();
        ProtoBuf.ProtoReader.NoteObject(serviceObj4, source);
        obj = serviceObj4;
      }
      return obj;
    }
    /// <summary>
    /// All four fields are value types and are written unconditionally in field order. fertilize
    /// goes out through WriteBoolean as a field-2 varint of 0 or 1.
    /// </summary>
    private static void Write(global::Belsavel.Tutorials.TutorialActionCraftInfoMessage obj, ProtoBuf.ProtoWriter dest) {
      if (obj.GetType() != typeof(global::Belsavel.Tutorials.TutorialActionCraftInfoMessage)) {
        TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Tutorials.TutorialActionCraftInfoMessage), obj.GetType());
      }
      global::System.Int32 val_craftId = obj.craftId;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val_craftId, dest);
      global::System.Boolean val_fertilize = obj.fertilize;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteBoolean(val_fertilize, dest);
      global::System.Int32 val_itemId = obj.itemId;
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val_itemId, dest);
      global::System.Int32 val_quantity = obj.quantity;
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val_quantity, dest);
    }
    /// <summary>
    /// Mirrors the writer field by field. Field 2 is decoded with ReadBoolean to pair with the
    /// writer's 0 or 1, and the int32 fields use ReadInt32.
    /// </summary>
    private static global::Belsavel.Tutorials.TutorialActionCraftInfoMessage Read(global::Belsavel.Tutorials.TutorialActionCraftInfoMessage obj, ProtoBuf.ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if (obj == null) {
              global::Belsavel.Tutorials.TutorialActionCraftInfoMessage serviceObj = new Belsavel.Tutorials.TutorialActionCraftInfoMessage();
              ProtoBuf.ProtoReader.NoteObject(serviceObj, source);
              obj = serviceObj;
            }
            obj.craftId = source.ReadInt32();
            continue;
          }
          case 2: {
            if (obj == null) {
              global::Belsavel.Tutorials.TutorialActionCraftInfoMessage serviceObj0 = new Belsavel.Tutorials.TutorialActionCraftInfoMessage();
              ProtoBuf.ProtoReader.NoteObject(serviceObj0, source);
              obj = serviceObj0;
            }
            // Reading a bool here relies on the sender using varint wire type for field 2, as the
            // writer above does.
            obj.fertilize = source.ReadBoolean();
            continue;
          }
          case 3: {
            if (obj == null) {
              global::Belsavel.Tutorials.TutorialActionCraftInfoMessage serviceObj1 = new Belsavel.Tutorials.TutorialActionCraftInfoMessage();
              ProtoBuf.ProtoReader.NoteObject(serviceObj1, source);
              obj = serviceObj1;
            }
            obj.itemId = source.ReadInt32();
            continue;
          }
          case 4: {
            if (obj == null) {
              global::Belsavel.Tutorials.TutorialActionCraftInfoMessage serviceObj2 = new Belsavel.Tutorials.TutorialActionCraftInfoMessage();
              ProtoBuf.ProtoReader.NoteObject(serviceObj2, source);
              obj = serviceObj2;
            }
            obj.quantity = source.ReadInt32();
            continue;
          }
          default: {
            if (obj == null) {
              global::Belsavel.Tutorials.TutorialActionCraftInfoMessage serviceObj3 = new Belsavel.Tutorials.TutorialActionCraftInfoMessage();
              ProtoBuf.ProtoReader.NoteObject(serviceObj3, source);
              obj = serviceObj3;
            }
            source.SkipField();
            continue;
          }
        }
      }
      // As in the other readers, an empty sub-item still yields a fresh instance that holds its
      // default field values.
      if (obj == null) {
        global::Belsavel.Tutorials.TutorialActionCraftInfoMessage serviceObj4 = new Belsavel.Tutorials.TutorialActionCraftInfoMessage();
        ProtoBuf.ProtoReader.NoteObject(serviceObj4, source);
        obj = serviceObj4;
      }
      return obj;
    }
  }
}
