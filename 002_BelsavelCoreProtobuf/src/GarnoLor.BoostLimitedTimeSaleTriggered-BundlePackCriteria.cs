/*
 * Hand-written protobuf-net serializers turn several change-event, boost-sale and bundle-pack
 * message types into protobuf wire data and back. Each Write checks that the object is exactly the
 * expected type, then emits every field in field-number order; nested messages are wrapped in a
 * length-delimited sub-item. Each Read loops over field headers until the reader reports the end
 * of the current message. It creates the target object on the first header it sees, fills fields
 * by number and skips unknown ones. Nested messages and arrays are merged into whatever the target
 * already holds.
 */
namespace Belsavel.Core.Protobuf {
  public sealed partial class GarnoLor : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Builds or updates a BoostLimitedTimeSaleTriggeredChangeEventMessage from the current
    /// message. If obj is passed in non-null, fields are written into that instance, so a caller
    /// can merge a second payload onto an earlier one. For scalar fields the value read last wins:
    /// if field 3 arrives as 10 and then as 25, currentGems ends at 25.
    /// </summary>
    private static global::Belsavel.Core.ChangeEvents.BoostLimitedTimeSaleTriggeredChangeEventMessage Read(global::Belsavel.Core.ChangeEvents.BoostLimitedTimeSaleTriggeredChangeEventMessage obj, ProtoBuf.ProtoReader reader) {
      int num;
      // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, which
      // ends the loop; the number it returns chooses the branch below.
      while ((num = reader.ReadFieldHeader()) > 0) {
        if (num == 1) {
          // The object is created lazily on the first field of any number, and NoteObject
          // registers it with the reader before any of its fields are filled.
          if ((object) obj == null) {
            global::Belsavel.Core.ChangeEvents.BoostLimitedTimeSaleTriggeredChangeEventMessage local = new global::Belsavel.Core.ChangeEvents.BoostLimitedTimeSaleTriggeredChangeEventMessage();
            ProtoBuf.ProtoReader.NoteObject((object) local, reader);
            obj = local;
          }
          // Field 1 is a nested ChangeEventMessage. The existing value is handed to the overload
          // for that type so its fields are merged rather than replaced, and
          // StartSubItem/EndSubItem bound the nested read to the length-delimited block.
          Belsavel.Core.ChangeEvents.ChangeEventMessage existing = obj.ChangeEventMessage;
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
          Belsavel.Core.ChangeEvents.ChangeEventMessage read = global::Belsavel.Core.Protobuf.GarnoLor.Read(existing, reader);
          ProtoBuf.ProtoReader.EndSubItem(token, reader);
          Belsavel.Core.ChangeEvents.ChangeEventMessage val = read;
          // The nested result replaces the property only when it is non-null, so a null result
          // leaves the previous value in place.
          if (val != null) obj.ChangeEventMessage = val;
        } else if (num == 2) {
          if ((object) obj == null) {
            global::Belsavel.Core.ChangeEvents.BoostLimitedTimeSaleTriggeredChangeEventMessage local = new global::Belsavel.Core.ChangeEvents.BoostLimitedTimeSaleTriggeredChangeEventMessage();
            ProtoBuf.ProtoReader.NoteObject((object) local, reader);
            obj = local;
          }
          // Int32 fields are read as varints, matching the Variant wire type that the Write
          // methods use for them.
          int value = reader.ReadInt32();
          obj.packageId = value;
        }
        else if (num == 3) {
          if ((object) obj == null) {
            global::Belsavel.Core.ChangeEvents.BoostLimitedTimeSaleTriggeredChangeEventMessage local = new global::Belsavel.Core.ChangeEvents.BoostLimitedTimeSaleTriggeredChangeEventMessage();
            ProtoBuf.ProtoReader.NoteObject((object) local, reader);
            obj = local;
          }
          int value = reader.ReadInt32();
          obj.currentGems = value;
        }
        else if (num == 4) {
          if ((object) obj == null) {
            global::Belsavel.Core.ChangeEvents.BoostLimitedTimeSaleTriggeredChangeEventMessage local = new global::Belsavel.Core.ChangeEvents.BoostLimitedTimeSaleTriggeredChangeEventMessage();
            ProtoBuf.ProtoReader.NoteObject((object) local, reader);
            obj = local;
          }
          // triggerTime is the only 64-bit field in this message and must be read with ReadInt64;
          // reading it as Int32 would fail or truncate values beyond the 32-bit range.
          long value = reader.ReadInt64();
          obj.triggerTime = value;
        }
        else if (num == 5) {
          if ((object) obj == null) {
            global::Belsavel.Core.ChangeEvents.BoostLimitedTimeSaleTriggeredChangeEventMessage local = new global::Belsavel.Core.ChangeEvents.BoostLimitedTimeSaleTriggeredChangeEventMessage();
            ProtoBuf.ProtoReader.NoteObject((object) local, reader);
            obj = local;
          }
          bool value = reader.ReadBoolean();
          obj.isInGame = value;
        }
        else if (num == 6) {
          if ((object) obj == null) {
            global::Belsavel.Core.ChangeEvents.BoostLimitedTimeSaleTriggeredChangeEventMessage local = new global::Belsavel.Core.ChangeEvents.BoostLimitedTimeSaleTriggeredChangeEventMessage();
            ProtoBuf.ProtoReader.NoteObject((object) local, reader);
            obj = local;
          }
          int value = reader.ReadInt32();
          obj.levelId = value;
        }
        else {
          // Unknown field numbers still create the object, then SkipField consumes the field's
          // payload so the next header is read from the right position.
          if ((object) obj == null) {
            global::Belsavel.Core.ChangeEvents.BoostLimitedTimeSaleTriggeredChangeEventMessage local = new global::Belsavel.Core.ChangeEvents.BoostLimitedTimeSaleTriggeredChangeEventMessage();
            ProtoBuf.ProtoReader.NoteObject((object) local, reader);
            obj = local;
          }
          reader.SkipField();
        }
      }
      // An empty message (no headers at all) with a null obj still yields a default-constructed
      // instance, so the method does not return null for a null input.
      if ((object) obj == null) {
        global::Belsavel.Core.ChangeEvents.BoostLimitedTimeSaleTriggeredChangeEventMessage local = new global::Belsavel.Core.ChangeEvents.BoostLimitedTimeSaleTriggeredChangeEventMessage();
        ProtoBuf.ProtoReader.NoteObject((object) local, reader);
        obj = local;
      }
      return obj;
    }
    /// <summary>
    /// Serializes a BoostPackagePurchasedChangeEventMessage with the nested ChangeEventMessage as
    /// field 1 and six scalar fields as fields 2 to 7.
    /// </summary>
    private static void Write(global::Belsavel.Core.ChangeEvents.BoostPackagePurchasedChangeEventMessage obj, ProtoBuf.ProtoWriter writer) {
      // A derived type would lose its extra fields here, so any subtype is rejected through
      // ThrowUnexpectedSubtype instead of being written as the base layout.
      if ((object) obj.GetType() != (object)typeof(global::Belsavel.Core.ChangeEvents.BoostPackagePurchasedChangeEventMessage)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.ChangeEvents.BoostPackagePurchasedChangeEventMessage), obj.GetType());
      global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEvent = obj.ChangeEventMessage;
      // A null nested event is left out entirely; reading such data back leaves ChangeEventMessage
      // at whatever the target already held.
      if (changeEvent != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) changeEvent, writer);
        global::Belsavel.Core.Protobuf.GarnoLor.Write(changeEvent, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
      // Value-type fields are written unconditionally, zero included, so every scalar field
      // appears on the wire. Negative ints written as Variant take ten bytes each.
      int packageId = obj.packageId;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(packageId, writer);
      int gemsCharged = obj.gemsCharged;
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(gemsCharged, writer);
      int powerUpQuantityType = obj.powerUpQuantityType;
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(powerUpQuantityType, writer);
      bool isLimitedTimeSale = obj.isLimitedTimeSale;
      ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteBoolean(isLimitedTimeSale, writer);
      int levelId = obj.levelId;
      ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(levelId, writer);
      // Field numbers are specific to each message: isInGame is field 7 here, while the
      // triggered-sale Read above takes it from field 5. Changing a number on one side only would
      // route values into the wrong member.
      bool isInGame = obj.isInGame;
      ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteBoolean(isInGame, writer);
    }
    /// <summary>
    /// Mirror of the Write above. Fields 1 to 7 map back to the same members, and the nested event
    /// is merged into the existing one.
    /// </summary>
    private static global::Belsavel.Core.ChangeEvents.BoostPackagePurchasedChangeEventMessage Read(global::Belsavel.Core.ChangeEvents.BoostPackagePurchasedChangeEventMessage obj, ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        if (num == 1) {
          if ((object) obj == null) {
            global::Belsavel.Core.ChangeEvents.BoostPackagePurchasedChangeEventMessage local = new global::Belsavel.Core.ChangeEvents.BoostPackagePurchasedChangeEventMessage();
            ProtoBuf.ProtoReader.NoteObject((object) local, reader);
            obj = local;
          }
          Belsavel.Core.ChangeEvents.ChangeEventMessage existing = obj.ChangeEventMessage;
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
          Belsavel.Core.ChangeEvents.ChangeEventMessage read = global::Belsavel.Core.Protobuf.GarnoLor.Read(existing, reader);
          ProtoBuf.ProtoReader.EndSubItem(token, reader);
          Belsavel.Core.ChangeEvents.ChangeEventMessage val = read;
          // As in the triggered-sale Read, a null nested result does not clear an existing
          // ChangeEventMessage.
          if (val != null) obj.ChangeEventMessage = val;
        } else if (num == 2) {
          if ((object) obj == null) {
            global::Belsavel.Core.ChangeEvents.BoostPackagePurchasedChangeEventMessage local = new global::Belsavel.Core.ChangeEvents.BoostPackagePurchasedChangeEventMessage();
            ProtoBuf.ProtoReader.NoteObject((object) local, reader);
            obj = local;
          }
          int value = reader.ReadInt32();
          obj.packageId = value;
        }
        else if (num == 3) {
          if ((object) obj == null) {
            global::Belsavel.Core.ChangeEvents.BoostPackagePurchasedChangeEventMessage local = new global::Belsavel.Core.ChangeEvents.BoostPackagePurchasedChangeEventMessage();
            ProtoBuf.ProtoReader.NoteObject((object) local, reader);
            obj = local;
          }
          int value = reader.ReadInt32();
          obj.gemsCharged = value;
        }
        else if (num == 4) {
          if ((object) obj == null) {
            global::Belsavel.Core.ChangeEvents.BoostPackagePurchasedChangeEventMessage local = new global::Belsavel.Core.ChangeEvents.BoostPackagePurchasedChangeEventMessage();
            ProtoBuf.ProtoReader.NoteObject((object) local, reader);
            obj = local;
          }
          int value = reader.ReadInt32();
          obj.powerUpQuantityType = value;
        }
        else if (num == 5) {
          if ((object) obj == null) {
            global::Belsavel.Core.ChangeEvents.BoostPackagePurchasedChangeEventMessage local = new global::Belsavel.Core.ChangeEvents.BoostPackagePurchasedChangeEventMessage();
            ProtoBuf.ProtoReader.NoteObject((object) local, reader);
            obj = local;
          }
          bool value = reader.ReadBoolean();
          obj.isLimitedTimeSale = value;
        }
        else if (num == 6) {
          if ((object) obj == null) {
            global::Belsavel.Core.ChangeEvents.BoostPackagePurchasedChangeEventMessage local = new global::Belsavel.Core.ChangeEvents.BoostPackagePurchasedChangeEventMessage();
            ProtoBuf.ProtoReader.NoteObject((object) local, reader);
            obj = local;
          }
          int value = reader.ReadInt32();
          obj.levelId = value;
        }
        else if (num == 7) {
          if ((object) obj == null) {
            global::Belsavel.Core.ChangeEvents.BoostPackagePurchasedChangeEventMessage local = new global::Belsavel.Core.ChangeEvents.BoostPackagePurchasedChangeEventMessage();
            ProtoBuf.ProtoReader.NoteObject((object) local, reader);
            obj = local;
          }
          bool value = reader.ReadBoolean();
          obj.isInGame = value;
        }
        else {
          if ((object) obj == null) {
            global::Belsavel.Core.ChangeEvents.BoostPackagePurchasedChangeEventMessage local = new global::Belsavel.Core.ChangeEvents.BoostPackagePurchasedChangeEventMessage();
            ProtoBuf.ProtoReader.NoteObject((object) local, reader);
            obj = local;
          }
          // Skipping unknown fields lets data with extra field numbers still load, with those
          // values dropped.
          reader.SkipField();
        }
      }
      if ((object) obj == null) {
        global::Belsavel.Core.ChangeEvents.BoostPackagePurchasedChangeEventMessage local = new global::Belsavel.Core.ChangeEvents.BoostPackagePurchasedChangeEventMessage();
        ProtoBuf.ProtoReader.NoteObject((object) local, reader);
        obj = local;
      }
      return obj;
    }
    /// <summary>
    /// Serializes a BoostSalePackageMessage: five scalars, an optional string, two repeated int
    /// arrays as fields 7 and 8, and a trailing boolean as field 9.
    /// </summary>
    private static void Write(global::Belsavel.Items.BoostSalePackageMessage obj, ProtoBuf.ProtoWriter writer) {
      if ((object) obj.GetType() != (object)typeof(global::Belsavel.Items.BoostSalePackageMessage)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Items.BoostSalePackageMessage), obj.GetType());
      int id = obj.id;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(id, writer);
      int boostId = obj.boostId;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(boostId, writer);
      int quantity = obj.quantity;
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(quantity, writer);
      int salePrice = obj.salePrice;
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(salePrice, writer);
      string saleString = obj.saleString;
      // A null saleString is omitted. An empty string is still written, as a zero-length field.
      if (saleString != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(saleString, writer);
      }
      long saleLength = obj.saleLength;
      ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt64(saleLength, writer);
      // Each array element is written with its own field-7 header, the unpacked repeated form. An
      // array [2, 9] produces two separate field-7 entries, and a null array produces none.
      int[] packageCriteria = obj.packageCriteria;
      if (packageCriteria != null) {
        int index = 0;
        int count = packageCriteria.Length;
        while (index < count) {
          int item = packageCriteria[index];
          ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
          ProtoBuf.ProtoWriter.WriteInt32(item, writer);
          // The index increment is checked, so an overflow would throw instead of wrapping,
          // although it cannot exceed the array length here.
          checked { ++index; }
        }
      }
      int[] saleCriteria = obj.saleCriteria;
      if (saleCriteria != null) {
        int index = 0;
        int count = saleCriteria.Length;
        while (index < count) {
          int item = saleCriteria[index];
          ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
          ProtoBuf.ProtoWriter.WriteInt32(item, writer);
          checked { ++index; }
        }
      }
      bool isActive = obj.isActive;
      ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteBoolean(isActive, writer);
    }
    /// <summary>
    /// Rebuilds a BoostSalePackageMessage; the array fields 7 and 8 are appended to the arrays
    /// already on obj instead of replacing them.
    /// </summary>
    private static global::Belsavel.Items.BoostSalePackageMessage Read(global::Belsavel.Items.BoostSalePackageMessage obj, ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        if (num == 1) {
          if ((object) obj == null) {
            global::Belsavel.Items.BoostSalePackageMessage local = new global::Belsavel.Items.BoostSalePackageMessage();
            ProtoBuf.ProtoReader.NoteObject((object) local, reader);
            obj = local;
          }
          int value = reader.ReadInt32();
          obj.id = value;
        }
        else if (num == 2) {
          if ((object) obj == null) {
            global::Belsavel.Items.BoostSalePackageMessage local = new global::Belsavel.Items.BoostSalePackageMessage();
            ProtoBuf.ProtoReader.NoteObject((object) local, reader);
            obj = local;
          }
          int value = reader.ReadInt32();
          obj.boostId = value;
        }
        else if (num == 3) {
          if ((object) obj == null) {
            global::Belsavel.Items.BoostSalePackageMessage local = new global::Belsavel.Items.BoostSalePackageMessage();
            ProtoBuf.ProtoReader.NoteObject((object) local, reader);
            obj = local;
          }
          int value = reader.ReadInt32();
          obj.quantity = value;
        }
        else if (num == 4) {
          if ((object) obj == null) {
            global::Belsavel.Items.BoostSalePackageMessage local = new global::Belsavel.Items.BoostSalePackageMessage();
            ProtoBuf.ProtoReader.NoteObject((object) local, reader);
            obj = local;
          }
          int value = reader.ReadInt32();
          obj.salePrice = value;
        }
        else if (num == 5) {
          if ((object) obj == null) {
            global::Belsavel.Items.BoostSalePackageMessage local = new global::Belsavel.Items.BoostSalePackageMessage();
            ProtoBuf.ProtoReader.NoteObject((object) local, reader);
            obj = local;
          }
          string text = reader.ReadString();
          // ReadString is guarded for null so that an existing saleString is not overwritten with
          // null.
          if (text != null) obj.saleString = text;
        }
        else if (num == 6) {
          if ((object) obj == null) {
            global::Belsavel.Items.BoostSalePackageMessage local = new global::Belsavel.Items.BoostSalePackageMessage();
            ProtoBuf.ProtoReader.NoteObject((object) local, reader);
            obj = local;
          }
          long value = reader.ReadInt64();
          obj.saleLength = value;
        }
        else if (num == 7) {
          if ((object) obj == null) {
            global::Belsavel.Items.BoostSalePackageMessage local = new global::Belsavel.Items.BoostSalePackageMessage();
            ProtoBuf.ProtoReader.NoteObject((object) local, reader);
            obj = local;
          }
          // Values for field 7 are collected into a temporary list and then appended after the
          // current packageCriteria contents.
          int[] existing = obj.packageCriteria;
          System.Collections.Generic.List<int> items = new System.Collections.Generic.List<int>();
          // Both encodings of a repeated int are accepted. In the unpacked form each value has its
          // own header, and TryReadFieldHeader keeps consuming consecutive headers with the same
          // field number. In the packed form (wire type String) a single length-delimited block
          // holds the varints back to back.
          if (reader.WireType != ProtoBuf.WireType.String) {
            int fieldNumber = reader.FieldNumber;
            do {
              items.Add(reader.ReadInt32());
            } while (reader.TryReadFieldHeader(fieldNumber));
          }
          else {
            // HasSubValue reports true while the packed block still has bytes, so an empty block
            // adds nothing.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) items.Add(reader.ReadInt32());
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
          }
          int[] previous = existing;
          int existingLength;
          if (existing == null) existingLength = 0;
          else existingLength = previous.Length;
          int length = existingLength;
          // The new array holds the old length plus the new count. With existing [3, 5] and one
          // read value 8, it has length 3 and ends up as [3, 5, 8].
          int[] combined = new int[checked ((uint) length + (uint) items.Count)];
          // When there was no earlier array, or it was empty, the copy is skipped and the new
          // values start at index 0.
          if (length != 0) existing.CopyTo((System.Array) combined, 0);
          items.CopyTo(combined, length);
          int[] result = combined;
          // The array was allocated just above, so it is never null and packageCriteria is always
          // replaced with the combined array.
          if (result != null) obj.packageCriteria = result;
        }
        else if (num == 8) {
          if ((object) obj == null) {
            global::Belsavel.Items.BoostSalePackageMessage local = new global::Belsavel.Items.BoostSalePackageMessage();
            ProtoBuf.ProtoReader.NoteObject((object) local, reader);
            obj = local;
          }
          // Same append logic as field 7, applied to saleCriteria. A second batch of field-8
          // values later in the stream extends the array instead of resetting it.
          int[] existing = obj.saleCriteria;
          System.Collections.Generic.List<int> items = new System.Collections.Generic.List<int>();
          if (reader.WireType != ProtoBuf.WireType.String) {
            int fieldNumber = reader.FieldNumber;
            do {
              items.Add(reader.ReadInt32());
            } while (reader.TryReadFieldHeader(fieldNumber));
          }
          else {
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) items.Add(reader.ReadInt32());
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
          }
          int[] previous = existing;
          int existingLength;
          if (existing == null) existingLength = 0;
          else existingLength = previous.Length;
          int length = existingLength;
          int[] combined = new int[checked ((uint) length + (uint) items.Count)];
          if (length != 0) existing.CopyTo((System.Array) combined, 0);
          items.CopyTo(combined, length);
          int[] result = combined;
          if (result != null) obj.saleCriteria = result;
        }
        else if (num == 9) {
          if ((object) obj == null) {
            global::Belsavel.Items.BoostSalePackageMessage local = new global::Belsavel.Items.BoostSalePackageMessage();
            ProtoBuf.ProtoReader.NoteObject((object) local, reader);
            obj = local;
          }
          bool value = reader.ReadBoolean();
          obj.isActive = value;
        }
        else {
          if ((object) obj == null) {
            global::Belsavel.Items.BoostSalePackageMessage local = new global::Belsavel.Items.BoostSalePackageMessage();
            ProtoBuf.ProtoReader.NoteObject((object) local, reader);
            obj = local;
          }
          reader.SkipField();
        }
      }
      if ((object) obj == null) {
        global::Belsavel.Items.BoostSalePackageMessage local = new global::Belsavel.Items.BoostSalePackageMessage();
        ProtoBuf.ProtoReader.NoteObject((object) local, reader);
        obj = local;
      }
      return obj;
    }
    /// <summary>
    /// Serializes a BundlePackContentMessage as two varint fields, itemId as field 1 and quantity
    /// as field 2, both always written.
    /// </summary>
    private static void Write(global::Belsavel.BundlePacks.BundlePackContentMessage obj, ProtoBuf.ProtoWriter writer) {
      if ((object) obj.GetType() != (object)typeof(global::Belsavel.BundlePacks.BundlePackContentMessage)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.BundlePacks.BundlePackContentMessage), obj.GetType());
      int itemId = obj.itemId;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(itemId, writer);
      int quantity = obj.quantity;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(quantity, writer);
    }
    /// <summary>
    /// Reads a BundlePackContentMessage; any field other than 1 or 2 is skipped, and an empty
    /// message still returns a new instance.
    /// </summary>
    private static global::Belsavel.BundlePacks.BundlePackContentMessage Read(global::Belsavel.BundlePacks.BundlePackContentMessage obj, ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        if (num == 1) {
          if ((object) obj == null) {
            global::Belsavel.BundlePacks.BundlePackContentMessage local = new global::Belsavel.BundlePacks.BundlePackContentMessage();
            ProtoBuf.ProtoReader.NoteObject((object) local, reader);
            obj = local;
          }
          int value = reader.ReadInt32();
          obj.itemId = value;
        }
        else if (num == 2) {
          if ((object) obj == null) {
            global::Belsavel.BundlePacks.BundlePackContentMessage local = new global::Belsavel.BundlePacks.BundlePackContentMessage();
            ProtoBuf.ProtoReader.NoteObject((object) local, reader);
            obj = local;
          }
          int value = reader.ReadInt32();
          obj.quantity = value;
        }
        else {
          if ((object) obj == null) {
            global::Belsavel.BundlePacks.BundlePackContentMessage local = new global::Belsavel.BundlePacks.BundlePackContentMessage();
            ProtoBuf.ProtoReader.NoteObject((object) local, reader);
            obj = local;
          }
          reader.SkipField();
        }
      }
      if ((object) obj == null) {
        global::Belsavel.BundlePacks.BundlePackContentMessage local = new global::Belsavel.BundlePacks.BundlePackContentMessage();
        ProtoBuf.ProtoReader.NoteObject((object) local, reader);
        obj = local;
      }
      return obj;
    }
    /// <summary>
    /// Serializes a BundlePackCriteriaMessage: two booleans, an unpacked repeated int field, an
    /// int, and an optional nested IntToIntDictionaryMessage as field 5.
    /// </summary>
    private static void Write(global::Belsavel.BundlePacks.BundlePackCriteriaMessage obj, ProtoBuf.ProtoWriter writer) {
      if ((object) obj.GetType() != (object)typeof(global::Belsavel.BundlePacks.BundlePackCriteriaMessage)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.BundlePacks.BundlePackCriteriaMessage), obj.GetType());
      bool nonPayer = obj.NonPayer;
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteBoolean(nonPayer, writer);
      bool payer = obj.Payer;
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteBoolean(payer, writer);
      // previousPurchaseIds uses the same unpacked layout as the sale criteria arrays, one field-3
      // header per element; a null array writes nothing.
      int[] previousPurchaseIds = obj.previousPurchaseIds;
      if (previousPurchaseIds != null) {
        int index = 0;
        int count = previousPurchaseIds.Length;
        while (index < count) {
          int item = previousPurchaseIds[index];
          ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
          ProtoBuf.ProtoWriter.WriteInt32(item, writer);
          checked { ++index; }
        }
      }
      int secondsSinceLastPurchase = obj.numberOfSecondsSinceLastPurchase;
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(secondsSinceLastPurchase, writer);
      // The nested dictionary is written through the class's IntToIntDictionaryMessage overload
      // inside a sub-item, and only when it is non-null.
      IntToIntDictionaryMessage offerCountRequirements = obj.offerCountRequirements;
      if (offerCountRequirements != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) offerCountRequirements, writer);
        global::Belsavel.Core.Protobuf.GarnoLor.Write(offerCountRequirements, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
    /// <summary>
    /// Reads a BundlePackCriteriaMessage. previousPurchaseIds is appended to any existing array and
    /// offerCountRequirements is merged into any existing instance, so reading into a populated
    /// object accumulates values.
    /// </summary>
    private static global::Belsavel.BundlePacks.BundlePackCriteriaMessage Read(global::Belsavel.BundlePacks.BundlePackCriteriaMessage obj, ProtoBuf.ProtoReader reader) {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0) {
        if (num == 1) {
          if ((object) obj == null) {
            global::Belsavel.BundlePacks.BundlePackCriteriaMessage local = new global::Belsavel.BundlePacks.BundlePackCriteriaMessage();
            ProtoBuf.ProtoReader.NoteObject((object) local, reader);
            obj = local;
          }
          bool value = reader.ReadBoolean();
          obj.NonPayer = value;
        }
        else if (num == 2) {
          if ((object) obj == null) {
            global::Belsavel.BundlePacks.BundlePackCriteriaMessage local = new global::Belsavel.BundlePacks.BundlePackCriteriaMessage();
            ProtoBuf.ProtoReader.NoteObject((object) local, reader);
            obj = local;
          }
          bool value = reader.ReadBoolean();
          obj.Payer = value;
        }
        else if (num == 3) {
          if ((object) obj == null) {
            global::Belsavel.BundlePacks.BundlePackCriteriaMessage local = new global::Belsavel.BundlePacks.BundlePackCriteriaMessage();
            ProtoBuf.ProtoReader.NoteObject((object) local, reader);
            obj = local;
          }
          // Same packed-or-unpacked handling and array concatenation as the sale criteria fields,
          // here for field 3.
          int[] existing = obj.previousPurchaseIds;
          System.Collections.Generic.List<int> items = new System.Collections.Generic.List<int>();
          if (reader.WireType != ProtoBuf.WireType.String) {
            int fieldNumber = reader.FieldNumber;
            do {
              items.Add(reader.ReadInt32());
            } while (reader.TryReadFieldHeader(fieldNumber));
          }
          else {
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) items.Add(reader.ReadInt32());
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
          }
          int[] previous = existing;
          int existingLength;
          if (existing == null) existingLength = 0;
          else existingLength = previous.Length;
          int length = existingLength;
          int[] combined = new int[checked ((uint) length + (uint) items.Count)];
          if (length != 0) existing.CopyTo((System.Array) combined, 0);
          items.CopyTo(combined, length);
          int[] result = combined;
          if (result != null) obj.previousPurchaseIds = result;
        }
        else if (num == 4) {
          if ((object) obj == null) {
            global::Belsavel.BundlePacks.BundlePackCriteriaMessage local = new global::Belsavel.BundlePacks.BundlePackCriteriaMessage();
            ProtoBuf.ProtoReader.NoteObject((object) local, reader);
            obj = local;
          }
          int value = reader.ReadInt32();
          obj.numberOfSecondsSinceLastPurchase = value;
        }
        else if (num == 5) {
          if ((object) obj == null) {
            global::Belsavel.BundlePacks.BundlePackCriteriaMessage local = new global::Belsavel.BundlePacks.BundlePackCriteriaMessage();
            ProtoBuf.ProtoReader.NoteObject((object) local, reader);
            obj = local;
          }
          // The existing dictionary is passed to the nested Read so its entries are merged, and it
          // is replaced only when the result is non-null.
          IntToIntDictionaryMessage existing = obj.offerCountRequirements;
          ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
          IntToIntDictionaryMessage read = global::Belsavel.Core.Protobuf.GarnoLor.Read(existing, reader);
          ProtoBuf.ProtoReader.EndSubItem(token, reader);
          IntToIntDictionaryMessage val = read;
          if (val != null) obj.offerCountRequirements = val;
        }
        else {
          if ((object) obj == null) {
            global::Belsavel.BundlePacks.BundlePackCriteriaMessage local = new global::Belsavel.BundlePacks.BundlePackCriteriaMessage();
            ProtoBuf.ProtoReader.NoteObject((object) local, reader);
            obj = local;
          }
          // Unknown fields are skipped here too, so data carrying extra fields beyond 1 to 5 still
          // reads.
          reader.SkipField();
        }
      }
      // As in the other Read methods, an empty payload returns a fresh default
      // BundlePackCriteriaMessage instead of null.
      if ((object) obj == null) {
        global::Belsavel.BundlePacks.BundlePackCriteriaMessage local = new global::Belsavel.BundlePacks.BundlePackCriteriaMessage();
        ProtoBuf.ProtoReader.NoteObject((object) local, reader);
        obj = local;
      }
      return obj;
    }
  }
}
