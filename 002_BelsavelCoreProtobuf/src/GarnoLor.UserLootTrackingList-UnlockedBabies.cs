/*
 * Reads and writes several list and dictionary messages with protobuf-net's ProtoReader and
 * ProtoWriter, using static Read and Write overloads chosen by the message's static type. List
 * messages keep their items in a values array, written as repeated field 1. Dictionary messages
 * keep parallel keys and values arrays, written as repeated fields 1 and 2. Each dictionary writer
 * calls BeforeProtbufSerialize before it reads the arrays, and each dictionary reader calls
 * AfterProtobufDeserialize after the last field is consumed. Nested messages are framed with
 * StartSubItem and EndSubItem and passed to the Read or Write overload for their type.
 */
namespace Belsavel.Core.Protobuf
{
  public sealed partial class GarnoLor : global::ProtoBuf.Meta.TypeModel
  {
    /// <summary>
    /// Reads a UserLootTrackingListMessage. It fills the instance passed in, or creates one when
    /// obj is null. Field 1 carries the items and any other field number is skipped. The returned
    /// instance is never null, even when the input has no fields.
    /// </summary>
    private static global::Belsavel.Loot.UserLootTrackingListMessage Read(global::Belsavel.Loot.UserLootTrackingListMessage obj, global::ProtoBuf.ProtoReader reader)
    {
      int num;
      // ReadFieldHeader returns the next field number, or 0 once the current message or sub-item
      // is used up, which ends the loop.
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        if (num == 1)
        {
          // The instance is created lazily on the first field, so a caller-supplied obj is filled
          // in place. Every branch repeats this check, so whichever field arrives first creates
          // the instance.
          if (obj == null)
          {
            global::Belsavel.Loot.UserLootTrackingListMessage outerObj = new global::Belsavel.Loot.UserLootTrackingListMessage();
            // NoteObject registers the new instance with the reader before any of its contents are
            // read.
            ProtoBuf.ProtoReader.NoteObject((object) outerObj, reader);
            obj = outerObj;
          }
          // item field
          global::Belsavel.Loot.UserLootTrackingMessage[] local_arr;
          var local_list1 = new global::System.Collections.Generic.List<global::Belsavel.Loot.UserLootTrackingMessage>();
          // The current field number is kept so the do-while below keeps taking consecutive
          // entries that carry the same number.
          int local_field = reader.FieldNumber;
          do
          {
            global::System.Collections.Generic.List<global::Belsavel.Loot.UserLootTrackingMessage> local_list = local_list1;
            // Each item is a length-delimited sub-message. StartSubItem limits the reader to that
            // item's bytes, and EndSubItem, given the same token, returns the reader to the outer
            // message. The two calls must stay paired around the nested Read.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            // Passing null makes the item's Read overload create a new item instead of filling an
            // existing one.
            global::Belsavel.Loot.UserLootTrackingMessage local_item = Read((global::Belsavel.Loot.UserLootTrackingMessage) null, reader); // typed
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            local_list.Add(local_item);
          }
          while (reader.TryReadFieldHeader(local_field));
          // The gathered items are copied into a new array that replaces values. For example,
          // three consecutive field-1 entries give an array of length 3. A later, separate run of
          // field 1 builds a fresh list, so it replaces that array rather than extending it.
          local_arr = new global::Belsavel.Loot.UserLootTrackingMessage[local_list1.Count];
          local_list1.CopyTo(local_arr, 0);
          local_arr = local_arr;
          if (local_arr != null) {((ProtobufList<global::Belsavel.Loot.UserLootTrackingMessage>)obj).values = local_arr;}
        }
        else
        {
          if (obj == null)
          {
            global::Belsavel.Loot.UserLootTrackingListMessage outerObj = new global::Belsavel.Loot.UserLootTrackingListMessage();
            ProtoBuf.ProtoReader.NoteObject((object) outerObj, reader);
            obj = outerObj;
          }
          // Skipping unknown field numbers lets input that carries extra fields still be read.
          reader.SkipField();
        }
      }
      // Reached when the input has no fields at all, so the caller still receives an empty
      // instance.
      if (obj == null)
      {
        global::Belsavel.Loot.UserLootTrackingListMessage outerObj = new global::Belsavel.Loot.UserLootTrackingListMessage();
        ProtoBuf.ProtoReader.NoteObject((object) outerObj, reader);
        obj = outerObj;
      }
      return obj;
    }
    /// <summary>
    /// Writes each non-null entry of values as a length-delimited field 1. A null values array
    /// writes nothing. obj must be non-null, because GetType is called on it directly.
    /// </summary>
    private static void Write(global::Belsavel.Membership.UserMembershipListMessage obj, global::ProtoBuf.ProtoWriter writer)
    {
      // Only the exact type is accepted. A subclass instance makes ThrowUnexpectedSubtype throw
      // before any bytes are written.
      if (((object) obj).GetType() != typeof (global::Belsavel.Membership.UserMembershipListMessage)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::Belsavel.Membership.UserMembershipListMessage), ((object) obj).GetType());
      global::Belsavel.Membership.UserMembershipMessage[] local_values = ((ProtobufList<global::Belsavel.Membership.UserMembershipMessage>)obj).values;
      if (local_values != null) {
      // write items
      foreach (var local_value in local_values)
      {
        // Null items are skipped. Writing [a, null, b] produces two field-1 entries, and reading
        // them back gives an array of length 2.
        if (local_value != null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
          // StartSubItem opens the length-prefixed frame for the nested message and EndSubItem
          // closes it, so the nested Write must run between the two calls.
          global::ProtoBuf.SubItemToken local_token = global::ProtoBuf.ProtoWriter.StartSubItem(local_value, writer);
          Write(local_value, writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(local_token, writer);
        }
      }
      }
    }
    /// <summary>
    /// Reads a UserMembershipListMessage by gathering consecutive field-1 sub-messages into a new
    /// values array. Other fields are skipped and the result is never null.
    /// </summary>
    private static global::Belsavel.Membership.UserMembershipListMessage Read(global::Belsavel.Membership.UserMembershipListMessage obj, global::ProtoBuf.ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        if (num == 1)
        {
          if (obj == null)
          {
            global::Belsavel.Membership.UserMembershipListMessage outerObj = new global::Belsavel.Membership.UserMembershipListMessage();
            ProtoBuf.ProtoReader.NoteObject((object) outerObj, reader);
            obj = outerObj;
          }
          // item field
          global::Belsavel.Membership.UserMembershipMessage[] local_arr;
          var local_list1 = new global::System.Collections.Generic.List<global::Belsavel.Membership.UserMembershipMessage>();
          // Remembering the field number lets TryReadFieldHeader below consume only further
          // entries with that same number. Any other number stays for the outer loop.
          int local_field = reader.FieldNumber;
          do
          {
            global::System.Collections.Generic.List<global::Belsavel.Membership.UserMembershipMessage> local_list = local_list1;
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            // The nested overload for UserMembershipMessage builds each element. A null argument
            // means a new element is created.
            global::Belsavel.Membership.UserMembershipMessage local_item = Read((global::Belsavel.Membership.UserMembershipMessage) null, reader); // typed
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            local_list.Add(local_item);
          }
          while (reader.TryReadFieldHeader(local_field));
          // The array is sized from the list count, so two entries read here yield a two-element
          // values array.
          local_arr = new global::Belsavel.Membership.UserMembershipMessage[local_list1.Count];
          local_list1.CopyTo(local_arr, 0);
          local_arr = local_arr;
          if (local_arr != null) {((ProtobufList<global::Belsavel.Membership.UserMembershipMessage>)obj).values = local_arr;}
        }
        else
        {
          if (obj == null)
          {
            global::Belsavel.Membership.UserMembershipListMessage outerObj = new global::Belsavel.Membership.UserMembershipListMessage();
            ProtoBuf.ProtoReader.NoteObject((object) outerObj, reader);
            obj = outerObj;
          }
          // Any field other than 1 is discarded. The instance is still created first, so it exists
          // even if only unknown fields arrive.
          reader.SkipField();
        }
      }
      // An empty input skips the loop entirely. This creates the instance anyway, so the method
      // never returns null.
      if (obj == null)
      {
        global::Belsavel.Membership.UserMembershipListMessage outerObj = new global::Belsavel.Membership.UserMembershipListMessage();
        ProtoBuf.ProtoReader.NoteObject((object) outerObj, reader);
        obj = outerObj;
      }
      return obj;
    }
    /// <summary>
    /// Writes a string-to-int dictionary as two repeated fields: each non-null key as a field-1
    /// string, then each value as a field-2 varint. Keys go out in one run and values in another,
    /// so nothing on the wire links a key to its value except order.
    /// </summary>
    private static void Write(global::Belsavel.Game.AppLevelDataEndGameBundleCriterionMessage obj, global::ProtoBuf.ProtoWriter writer)
    {
      ((ProtobufDictionary<System.String, System.Int32>)obj).BeforeProtbufSerialize();
      // The exact-type check comes after the BeforeProtbufSerialize call above, so that hook runs
      // even when the check then throws.
      if (((object) obj).GetType() != typeof (global::Belsavel.Game.AppLevelDataEndGameBundleCriterionMessage)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::Belsavel.Game.AppLevelDataEndGameBundleCriterionMessage), ((object) obj).GetType());
      // The keys array is read only after BeforeProtbufSerialize has run, so the output reflects
      // whatever state that hook leaves.
      string[] local_keys = ((ProtobufDictionary<System.String, System.Int32>)obj).keys;
      if (local_keys != null) {
      // write items
      foreach (var local_key in local_keys)
      {
        // Null keys are skipped. The values loop has no such check because int cannot be null.
        if (local_key != null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.ProtoWriter.WriteString(local_key, writer);
        }
      }
      }
      int[] local_values = ((ProtobufDictionary<System.String, System.Int32>)obj).values;
      if (local_values != null) {
      // write items
      foreach (var local_value in local_values)
      {
        {
          // Each value is written unpacked, with its own field-2 header. Values [5, 9] become two
          // separate field-2 varints.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(local_value, writer);
        }
      }
      }
    }
    /// <summary>
    /// Rebuilds the dictionary's keys from field 1 and its values from field 2, and skips every
    /// other field. It then calls AfterProtobufDeserialize on the non-null result.
    /// </summary>
    private static global::Belsavel.Game.AppLevelDataEndGameBundleCriterionMessage Read(global::Belsavel.Game.AppLevelDataEndGameBundleCriterionMessage obj, global::ProtoBuf.ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        if (num == 1)
        {
          if (obj == null)
          {
            global::Belsavel.Game.AppLevelDataEndGameBundleCriterionMessage outerObj = new global::Belsavel.Game.AppLevelDataEndGameBundleCriterionMessage();
            ProtoBuf.ProtoReader.NoteObject((object) outerObj, reader);
            obj = outerObj;
          }
          // item field
          string[] local_arr;
          var local_list1 = new global::System.Collections.Generic.List<string>();
          // Consecutive field-1 strings are taken one header at a time. Keys "a" then "b" produce
          // a two-element keys array in that order.
          int local_field = reader.FieldNumber;
          do
          {
            //typed
            local_list1.Add(reader.ReadString());
          }
          while (reader.TryReadFieldHeader(local_field));
          // The new keys array replaces any earlier one on the instance instead of merging with
          // it.
          local_arr = new string[local_list1.Count];
          local_list1.CopyTo(local_arr, 0);
          local_arr = local_arr;
          if (local_arr != null) {((ProtobufDictionary<System.String, System.Int32>)obj).keys = local_arr;}
        }
        else if (num == 2)
        {
          if (obj == null)
          {
            global::Belsavel.Game.AppLevelDataEndGameBundleCriterionMessage outerObj = new global::Belsavel.Game.AppLevelDataEndGameBundleCriterionMessage();
            ProtoBuf.ProtoReader.NoteObject((object) outerObj, reader);
            obj = outerObj;
          }
          // item field
          int[] local_arr;
          var local_list1 = new global::System.Collections.Generic.List<int>();
          // Field 2 can arrive unpacked, with one varint per header as Write produces. It can also
          // arrive packed, as wire type String, one length-delimited block of varints. This branch
          // handles the unpacked form and the else branch handles the packed form.
          if (reader.WireType != global::ProtoBuf.WireType.String)
          {
            int local_field = reader.FieldNumber;
            do
            {
              //typed
              local_list1.Add(reader.ReadInt32());
            }
            while (reader.TryReadFieldHeader(local_field));
          }
          else
          {
            // In packed form, HasSubValue reports whether more varints remain inside the block. A
            // block holding 5 and 9 adds both values and then stops at the block's end.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
            {
              //typed
              local_list1.Add(reader.ReadInt32());
            }
            // EndSubItem must follow the packed loop, so the reader leaves the block and resumes
            // at the next outer field.
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
          }
          // Either form ends in the same list. Unpacked 5 and 9, or packed 5 and 9, both give
          // values [5, 9].
          local_arr = new int[local_list1.Count];
          local_list1.CopyTo(local_arr, 0);
          local_arr = local_arr;
          if (local_arr != null) {((ProtobufDictionary<System.String, System.Int32>)obj).values = local_arr;}
        }
        else
        {
          if (obj == null)
          {
            global::Belsavel.Game.AppLevelDataEndGameBundleCriterionMessage outerObj = new global::Belsavel.Game.AppLevelDataEndGameBundleCriterionMessage();
            ProtoBuf.ProtoReader.NoteObject((object) outerObj, reader);
            obj = outerObj;
          }
          // An unknown field leaves keys and values untouched and only advances the reader.
          reader.SkipField();
        }
      }
      // This runs for empty input too, so the AfterProtobufDeserialize call below always sees a
      // non-null instance, even one whose keys and values were never assigned here.
      if (obj == null)
      {
        global::Belsavel.Game.AppLevelDataEndGameBundleCriterionMessage outerObj = new global::Belsavel.Game.AppLevelDataEndGameBundleCriterionMessage();
        ProtoBuf.ProtoReader.NoteObject((object) outerObj, reader);
        obj = outerObj;
      }
      ((ProtobufDictionary<System.String, System.Int32>)obj).AfterProtobufDeserialize();
      return obj;
    }
    /// <summary>
    /// Writes an int-keyed dictionary of criteria messages. Keys are written as unpacked field-1
    /// varints, then each non-null value as a length-delimited field-2 sub-message through its own
    /// Write overload.
    /// </summary>
    private static void Write(global::Belsavel.Game.AppLevelDataEndGameBundlesMessage obj, global::ProtoBuf.ProtoWriter writer)
    {
      ((ProtobufDictionary<System.Int32, global::Belsavel.Game.AppLevelDataEndGameBundleCriteriaMessage>)obj).BeforeProtbufSerialize();
      if (((object) obj).GetType() != typeof (global::Belsavel.Game.AppLevelDataEndGameBundlesMessage)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::Belsavel.Game.AppLevelDataEndGameBundlesMessage), ((object) obj).GetType());
      // The keys are fetched after BeforeProtbufSerialize and the type check, so the array written
      // is the one present once the hook has run.
      int[] local_keys = ((ProtobufDictionary<System.Int32, global::Belsavel.Game.AppLevelDataEndGameBundleCriteriaMessage>)obj).keys;
      if (local_keys != null) {
      // write items
      foreach (var local_key in local_keys)
      {
        {
          // Keys are written unpacked, although the matching Read also accepts a packed block.
          // Keys [3, 7] become two field-1 varints.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(local_key, writer);
        }
      }
      }
      global::Belsavel.Game.AppLevelDataEndGameBundleCriteriaMessage[] local_values = ((ProtobufDictionary<System.Int32, global::Belsavel.Game.AppLevelDataEndGameBundleCriteriaMessage>)obj).values;
      if (local_values != null) {
      // write items
      foreach (var local_value in local_values)
      {
        if (local_value != null) {
          // Each criteria value is framed as a length-delimited field 2. The nested Write fills
          // the frame between StartSubItem and EndSubItem.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken local_token = global::ProtoBuf.ProtoWriter.StartSubItem(local_value, writer);
          Write(local_value, writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(local_token, writer);
        }
      }
      }
    }
    /// <summary>
    /// Reads the int-keyed criteria dictionary. Field 1 gives keys, in packed or unpacked form, and
    /// field 2 gives sub-messages. The instance is never null and AfterProtobufDeserialize runs
    /// last.
    /// </summary>
    private static global::Belsavel.Game.AppLevelDataEndGameBundlesMessage Read(global::Belsavel.Game.AppLevelDataEndGameBundlesMessage obj, global::ProtoBuf.ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        if (num == 1)
        {
          if (obj == null)
          {
            global::Belsavel.Game.AppLevelDataEndGameBundlesMessage outerObj = new global::Belsavel.Game.AppLevelDataEndGameBundlesMessage();
            ProtoBuf.ProtoReader.NoteObject((object) outerObj, reader);
            obj = outerObj;
          }
          // item field
          int[] local_arr;
          var local_list1 = new global::System.Collections.Generic.List<int>();
          // A packed key block arrives as wire type String. Any other wire type means one varint
          // per field-1 header.
          if (reader.WireType != global::ProtoBuf.WireType.String)
          {
            int local_field = reader.FieldNumber;
            do
            {
              //typed
              local_list1.Add(reader.ReadInt32());
            }
            while (reader.TryReadFieldHeader(local_field));
          }
          else
          {
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            // Keys are read from the packed block until HasSubValue reports that no varint
            // remains. For example, a block of 3 and 7 yields keys [3, 7].
            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
            {
              //typed
              local_list1.Add(reader.ReadInt32());
            }
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
          }
          local_arr = new int[local_list1.Count];
          local_list1.CopyTo(local_arr, 0);
          local_arr = local_arr;
          // Replaces the keys array wholesale with the keys just read.
          if (local_arr != null) {((ProtobufDictionary<System.Int32, global::Belsavel.Game.AppLevelDataEndGameBundleCriteriaMessage>)obj).keys = local_arr;}
        }
        else if (num == 2)
        {
          if (obj == null)
          {
            global::Belsavel.Game.AppLevelDataEndGameBundlesMessage outerObj = new global::Belsavel.Game.AppLevelDataEndGameBundlesMessage();
            ProtoBuf.ProtoReader.NoteObject((object) outerObj, reader);
            obj = outerObj;
          }
          // item field
          global::Belsavel.Game.AppLevelDataEndGameBundleCriteriaMessage[] local_arr;
          var local_list1 = new global::System.Collections.Generic.List<global::Belsavel.Game.AppLevelDataEndGameBundleCriteriaMessage>();
          // Consecutive field-2 entries are gathered in one pass. Each entry is a separate
          // sub-message read by the criteria overload.
          int local_field = reader.FieldNumber;
          do
          {
            global::System.Collections.Generic.List<global::Belsavel.Game.AppLevelDataEndGameBundleCriteriaMessage> local_list = local_list1;
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            // Each criteria element is created fresh by passing null. StartSubItem and EndSubItem
            // around the call keep the reader inside that element's bytes.
            global::Belsavel.Game.AppLevelDataEndGameBundleCriteriaMessage local_item = Read((global::Belsavel.Game.AppLevelDataEndGameBundleCriteriaMessage) null, reader); // typed
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            local_list.Add(local_item);
          }
          while (reader.TryReadFieldHeader(local_field));
          local_arr = new global::Belsavel.Game.AppLevelDataEndGameBundleCriteriaMessage[local_list1.Count];
          local_list1.CopyTo(local_arr, 0);
          local_arr = local_arr;
          // The values array is replaced. Pairing it with keys is left to
          // AfterProtobufDeserialize, which runs after all fields.
          if (local_arr != null) {((ProtobufDictionary<System.Int32, global::Belsavel.Game.AppLevelDataEndGameBundleCriteriaMessage>)obj).values = local_arr;}
        }
        else
        {
          if (obj == null)
          {
            global::Belsavel.Game.AppLevelDataEndGameBundlesMessage outerObj = new global::Belsavel.Game.AppLevelDataEndGameBundlesMessage();
            ProtoBuf.ProtoReader.NoteObject((object) outerObj, reader);
            obj = outerObj;
          }
          reader.SkipField();
        }
      }
      // Guarantees a non-null instance before the post-read hook, even when the stream held no
      // fields.
      if (obj == null)
      {
        global::Belsavel.Game.AppLevelDataEndGameBundlesMessage outerObj = new global::Belsavel.Game.AppLevelDataEndGameBundlesMessage();
        ProtoBuf.ProtoReader.NoteObject((object) outerObj, reader);
        obj = outerObj;
      }
      ((ProtobufDictionary<System.Int32, global::Belsavel.Game.AppLevelDataEndGameBundleCriteriaMessage>)obj).AfterProtobufDeserialize();
      return obj;
    }
    /// <summary>
    /// Writes a BabiesMessage as an int-keyed dictionary of MetaBabyMessage values. Keys are
    /// unpacked field-1 varints and values are field-2 sub-messages.
    /// </summary>
    private static void Write(global::Belsavel.Game.BabiesMessage obj, global::ProtoBuf.ProtoWriter writer)
    {
      ((ProtobufDictionary<System.Int32, global::Belsavel.Game.MetaBabyMessage>)obj).BeforeProtbufSerialize();
      // A runtime type other than exactly BabiesMessage makes this throw. The
      // BeforeProtbufSerialize call has already run by then.
      if (((object) obj).GetType() != typeof (global::Belsavel.Game.BabiesMessage)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::Belsavel.Game.BabiesMessage), ((object) obj).GetType());
      int[] local_keys = ((ProtobufDictionary<System.Int32, global::Belsavel.Game.MetaBabyMessage>)obj).keys;
      if (local_keys != null) {
      // write items
      foreach (var local_key in local_keys)
      {
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
          // WriteInt32 encodes each key as a varint under its own field-1 header. Two keys produce
          // two headers.
          global::ProtoBuf.ProtoWriter.WriteInt32(local_key, writer);
        }
      }
      }
      global::Belsavel.Game.MetaBabyMessage[] local_values = ((ProtobufDictionary<System.Int32, global::Belsavel.Game.MetaBabyMessage>)obj).values;
      if (local_values != null) {
      // write items
      foreach (var local_value in local_values)
      {
        // Null MetaBabyMessage entries write nothing. Every non-null entry is framed and passed to
        // its own Write overload.
        if (local_value != null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken local_token = global::ProtoBuf.ProtoWriter.StartSubItem(local_value, writer);
          Write(local_value, writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(local_token, writer);
        }
      }
      }
    }
    /// <summary>
    /// Reads a BabiesMessage. Keys come from field 1, in either the packed or the unpacked form.
    /// MetaBabyMessage values come from field-2 sub-messages, and AfterProtobufDeserialize is
    /// called at the end.
    /// </summary>
    private static global::Belsavel.Game.BabiesMessage Read(global::Belsavel.Game.BabiesMessage obj, global::ProtoBuf.ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        if (num == 1)
        {
          if (obj == null)
          {
            global::Belsavel.Game.BabiesMessage outerObj = new global::Belsavel.Game.BabiesMessage();
            ProtoBuf.ProtoReader.NoteObject((object) outerObj, reader);
            obj = outerObj;
          }
          // item field
          int[] local_arr;
          var local_list1 = new global::System.Collections.Generic.List<int>();
          // The wire type of the first field-1 header decides the form: String means one packed
          // block, anything else means repeated single varints.
          if (reader.WireType != global::ProtoBuf.WireType.String)
          {
            int local_field = reader.FieldNumber;
            do
            {
              //typed
              local_list1.Add(reader.ReadInt32());
            }
            while (reader.TryReadFieldHeader(local_field));
          }
          else
          {
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
            {
              //typed
              local_list1.Add(reader.ReadInt32());
            }
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
          }
          local_arr = new int[local_list1.Count];
          local_list1.CopyTo(local_arr, 0);
          local_arr = local_arr;
          // The keys array is built from every key gathered in this pass and then replaces the
          // existing keys.
          if (local_arr != null) {((ProtobufDictionary<System.Int32, global::Belsavel.Game.MetaBabyMessage>)obj).keys = local_arr;}
        }
        else if (num == 2)
        {
          if (obj == null)
          {
            global::Belsavel.Game.BabiesMessage outerObj = new global::Belsavel.Game.BabiesMessage();
            ProtoBuf.ProtoReader.NoteObject((object) outerObj, reader);
            obj = outerObj;
          }
          // item field
          global::Belsavel.Game.MetaBabyMessage[] local_arr;
          var local_list1 = new global::System.Collections.Generic.List<global::Belsavel.Game.MetaBabyMessage>();
          int local_field = reader.FieldNumber;
          do
          {
            global::System.Collections.Generic.List<global::Belsavel.Game.MetaBabyMessage> local_list = local_list1;
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            // Each field-2 entry is read as a new MetaBabyMessage inside its own sub-item frame.
            global::Belsavel.Game.MetaBabyMessage local_item = Read((global::Belsavel.Game.MetaBabyMessage) null, reader); // typed
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            local_list.Add(local_item);
          }
          while (reader.TryReadFieldHeader(local_field));
          local_arr = new global::Belsavel.Game.MetaBabyMessage[local_list1.Count];
          local_list1.CopyTo(local_arr, 0);
          local_arr = local_arr;
          if (local_arr != null) {((ProtobufDictionary<System.Int32, global::Belsavel.Game.MetaBabyMessage>)obj).values = local_arr;}
        }
        else
        {
          if (obj == null)
          {
            global::Belsavel.Game.BabiesMessage outerObj = new global::Belsavel.Game.BabiesMessage();
            ProtoBuf.ProtoReader.NoteObject((object) outerObj, reader);
            obj = outerObj;
          }
          // Fields other than 1 and 2 are skipped after the instance is ensured.
          reader.SkipField();
        }
      }
      // Handles input with no fields, so the final hook and the return value both receive an
      // instance.
      if (obj == null)
      {
        global::Belsavel.Game.BabiesMessage outerObj = new global::Belsavel.Game.BabiesMessage();
        ProtoBuf.ProtoReader.NoteObject((object) outerObj, reader);
        obj = outerObj;
      }
      ((ProtobufDictionary<System.Int32, global::Belsavel.Game.MetaBabyMessage>)obj).AfterProtobufDeserialize();
      return obj;
    }
    /// <summary>
    /// Writes a NarrativesMessage, which maps int keys to MetaNarrativeLevelMessage values. The
    /// layout matches the other int-keyed dictionaries here: field-1 varint keys, then field-2
    /// sub-messages.
    /// </summary>
    private static void Write(global::Belsavel.Game.NarrativesMessage obj, global::ProtoBuf.ProtoWriter writer)
    {
      ((ProtobufDictionary<System.Int32, global::Belsavel.Game.MetaNarrativeLevelMessage>)obj).BeforeProtbufSerialize();
      if (((object) obj).GetType() != typeof (global::Belsavel.Game.NarrativesMessage)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::Belsavel.Game.NarrativesMessage), ((object) obj).GetType());
      // The keys array is read after the BeforeProtbufSerialize hook has run. A null array writes
      // no field 1 at all.
      int[] local_keys = ((ProtobufDictionary<System.Int32, global::Belsavel.Game.MetaNarrativeLevelMessage>)obj).keys;
      if (local_keys != null) {
      // write items
      foreach (var local_key in local_keys)
      {
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(local_key, writer);
        }
      }
      }
      global::Belsavel.Game.MetaNarrativeLevelMessage[] local_values = ((ProtobufDictionary<System.Int32, global::Belsavel.Game.MetaNarrativeLevelMessage>)obj).values;
      if (local_values != null) {
      // write items
      foreach (var local_value in local_values)
      {
        // A null narrative entry is skipped, and each non-null entry is written through its own
        // overload inside a sub-item frame.
        if (local_value != null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken local_token = global::ProtoBuf.ProtoWriter.StartSubItem(local_value, writer);
          Write(local_value, writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(local_token, writer);
        }
      }
      }
    }
    /// <summary>
    /// Reads a NarrativesMessage. Field 1 accepts packed or unpacked int keys, field 2 yields
    /// MetaNarrativeLevelMessage sub-messages, and AfterProtobufDeserialize runs on the returned
    /// non-null instance.
    /// </summary>
    private static global::Belsavel.Game.NarrativesMessage Read(global::Belsavel.Game.NarrativesMessage obj, global::ProtoBuf.ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        if (num == 1)
        {
          if (obj == null)
          {
            global::Belsavel.Game.NarrativesMessage outerObj = new global::Belsavel.Game.NarrativesMessage();
            ProtoBuf.ProtoReader.NoteObject((object) outerObj, reader);
            obj = outerObj;
          }
          // item field
          int[] local_arr;
          var local_list1 = new global::System.Collections.Generic.List<int>();
          // This is the same packed-or-unpacked choice as the other int-key readers. String means
          // a single length-delimited block of varints.
          if (reader.WireType != global::ProtoBuf.WireType.String)
          {
            int local_field = reader.FieldNumber;
            do
            {
              //typed
              local_list1.Add(reader.ReadInt32());
            }
            while (reader.TryReadFieldHeader(local_field));
          }
          else
          {
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            // HasSubValue is checked against Variant, matching the varint keys packed inside the
            // block.
            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
            {
              //typed
              local_list1.Add(reader.ReadInt32());
            }
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
          }
          local_arr = new int[local_list1.Count];
          local_list1.CopyTo(local_arr, 0);
          local_arr = local_arr;
          if (local_arr != null) {((ProtobufDictionary<System.Int32, global::Belsavel.Game.MetaNarrativeLevelMessage>)obj).keys = local_arr;}
        }
        else if (num == 2)
        {
          if (obj == null)
          {
            global::Belsavel.Game.NarrativesMessage outerObj = new global::Belsavel.Game.NarrativesMessage();
            ProtoBuf.ProtoReader.NoteObject((object) outerObj, reader);
            obj = outerObj;
          }
          // item field
          global::Belsavel.Game.MetaNarrativeLevelMessage[] local_arr;
          var local_list1 = new global::System.Collections.Generic.List<global::Belsavel.Game.MetaNarrativeLevelMessage>();
          int local_field = reader.FieldNumber;
          do
          {
            global::System.Collections.Generic.List<global::Belsavel.Game.MetaNarrativeLevelMessage> local_list = local_list1;
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            // Each narrative level is built fresh through its own Read overload.
            global::Belsavel.Game.MetaNarrativeLevelMessage local_item = Read((global::Belsavel.Game.MetaNarrativeLevelMessage) null, reader); // typed
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            local_list.Add(local_item);
          }
          while (reader.TryReadFieldHeader(local_field));
          local_arr = new global::Belsavel.Game.MetaNarrativeLevelMessage[local_list1.Count];
          local_list1.CopyTo(local_arr, 0);
          local_arr = local_arr;
          // The narrative values array is replaced by the entries gathered in this pass.
          if (local_arr != null) {((ProtobufDictionary<System.Int32, global::Belsavel.Game.MetaNarrativeLevelMessage>)obj).values = local_arr;}
        }
        else
        {
          if (obj == null)
          {
            global::Belsavel.Game.NarrativesMessage outerObj = new global::Belsavel.Game.NarrativesMessage();
            ProtoBuf.ProtoReader.NoteObject((object) outerObj, reader);
            obj = outerObj;
          }
          reader.SkipField();
        }
      }
      if (obj == null)
      {
        global::Belsavel.Game.NarrativesMessage outerObj = new global::Belsavel.Game.NarrativesMessage();
        ProtoBuf.ProtoReader.NoteObject((object) outerObj, reader);
        obj = outerObj;
      }
      ((ProtobufDictionary<System.Int32, global::Belsavel.Game.MetaNarrativeLevelMessage>)obj).AfterProtobufDeserialize();
      // The instance returned here has already been through AfterProtobufDeserialize.
      return obj;
    }
    /// <summary>
    /// Writes an OwnedBabiesMessage, an int-keyed dictionary of UserBabyMessage values, as field-1
    /// varint keys followed by field-2 sub-messages.
    /// </summary>
    private static void Write(global::Belsavel.Game.OwnedBabiesMessage obj, global::ProtoBuf.ProtoWriter writer)
    {
      ((ProtobufDictionary<System.Int32, global::Belsavel.Game.UserBabyMessage>)obj).BeforeProtbufSerialize();
      if (((object) obj).GetType() != typeof (global::Belsavel.Game.OwnedBabiesMessage)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::Belsavel.Game.OwnedBabiesMessage), ((object) obj).GetType());
      int[] local_keys = ((ProtobufDictionary<System.Int32, global::Belsavel.Game.UserBabyMessage>)obj).keys;
      if (local_keys != null) {
      // write items
      foreach (var local_key in local_keys)
      {
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
          // Keys are written one per header. Keys [1, 2, 4] produce three field-1 varints.
          global::ProtoBuf.ProtoWriter.WriteInt32(local_key, writer);
        }
      }
      }
      global::Belsavel.Game.UserBabyMessage[] local_values = ((ProtobufDictionary<System.Int32, global::Belsavel.Game.UserBabyMessage>)obj).values;
      if (local_values != null) {
      // write items
      foreach (var local_value in local_values)
      {
        // Only non-null UserBabyMessage values are written, each framed by StartSubItem and
        // EndSubItem around the nested Write.
        if (local_value != null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken local_token = global::ProtoBuf.ProtoWriter.StartSubItem(local_value, writer);
          Write(local_value, writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(local_token, writer);
        }
      }
      }
    }
    /// <summary>
    /// Reads an OwnedBabiesMessage. Keys come from field 1 in packed or unpacked form,
    /// UserBabyMessage values come from field 2, and AfterProtobufDeserialize is called before
    /// returning.
    /// </summary>
    private static global::Belsavel.Game.OwnedBabiesMessage Read(global::Belsavel.Game.OwnedBabiesMessage obj, global::ProtoBuf.ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        if (num == 1)
        {
          if (obj == null)
          {
            global::Belsavel.Game.OwnedBabiesMessage outerObj = new global::Belsavel.Game.OwnedBabiesMessage();
            ProtoBuf.ProtoReader.NoteObject((object) outerObj, reader);
            obj = outerObj;
          }
          // item field
          int[] local_arr;
          var local_list1 = new global::System.Collections.Generic.List<int>();
          // The check on the String wire type separates a packed key block from repeated
          // single-varint keys.
          if (reader.WireType != global::ProtoBuf.WireType.String)
          {
            int local_field = reader.FieldNumber;
            do
            {
              //typed
              local_list1.Add(reader.ReadInt32());
            }
            while (reader.TryReadFieldHeader(local_field));
          }
          else
          {
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
            {
              //typed
              local_list1.Add(reader.ReadInt32());
            }
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
          }
          local_arr = new int[local_list1.Count];
          local_list1.CopyTo(local_arr, 0);
          local_arr = local_arr;
          if (local_arr != null) {((ProtobufDictionary<System.Int32, global::Belsavel.Game.UserBabyMessage>)obj).keys = local_arr;}
        }
        else if (num == 2)
        {
          if (obj == null)
          {
            global::Belsavel.Game.OwnedBabiesMessage outerObj = new global::Belsavel.Game.OwnedBabiesMessage();
            ProtoBuf.ProtoReader.NoteObject((object) outerObj, reader);
            obj = outerObj;
          }
          // item field
          global::Belsavel.Game.UserBabyMessage[] local_arr;
          var local_list1 = new global::System.Collections.Generic.List<global::Belsavel.Game.UserBabyMessage>();
          int local_field = reader.FieldNumber;
          do
          {
            global::System.Collections.Generic.List<global::Belsavel.Game.UserBabyMessage> local_list = local_list1;
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            // Each UserBabyMessage is read inside its own sub-item frame and created fresh,
            // because null is passed.
            global::Belsavel.Game.UserBabyMessage local_item = Read((global::Belsavel.Game.UserBabyMessage) null, reader); // typed
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            local_list.Add(local_item);
          }
          while (reader.TryReadFieldHeader(local_field));
          local_arr = new global::Belsavel.Game.UserBabyMessage[local_list1.Count];
          local_list1.CopyTo(local_arr, 0);
          local_arr = local_arr;
          if (local_arr != null) {((ProtobufDictionary<System.Int32, global::Belsavel.Game.UserBabyMessage>)obj).values = local_arr;}
        }
        else
        {
          if (obj == null)
          {
            global::Belsavel.Game.OwnedBabiesMessage outerObj = new global::Belsavel.Game.OwnedBabiesMessage();
            ProtoBuf.ProtoReader.NoteObject((object) outerObj, reader);
            obj = outerObj;
          }
          reader.SkipField();
        }
      }
      // Ensures the instance exists when the input carries no fields, so the hook and the caller
      // never see null.
      if (obj == null)
      {
        global::Belsavel.Game.OwnedBabiesMessage outerObj = new global::Belsavel.Game.OwnedBabiesMessage();
        ProtoBuf.ProtoReader.NoteObject((object) outerObj, reader);
        obj = outerObj;
      }
      ((ProtobufDictionary<System.Int32, global::Belsavel.Game.UserBabyMessage>)obj).AfterProtobufDeserialize();
      return obj;
    }
    /// <summary>
    /// Writes an UnlockedBabiesMessage with the same layout as OwnedBabiesMessage, sharing its
    /// UserBabyMessage value type: field-1 varint keys, then field-2 sub-messages.
    /// </summary>
    private static void Write(global::Belsavel.Game.UnlockedBabiesMessage obj, global::ProtoBuf.ProtoWriter writer)
    {
      ((ProtobufDictionary<System.Int32, global::Belsavel.Game.UserBabyMessage>)obj).BeforeProtbufSerialize();
      // Accepts only the exact UnlockedBabiesMessage type. A subclass throws after
      // BeforeProtbufSerialize has run and before anything is written.
      if (((object) obj).GetType() != typeof (global::Belsavel.Game.UnlockedBabiesMessage)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::Belsavel.Game.UnlockedBabiesMessage), ((object) obj).GetType());
      int[] local_keys = ((ProtobufDictionary<System.Int32, global::Belsavel.Game.UserBabyMessage>)obj).keys;
      if (local_keys != null) {
      // write items
      foreach (var local_key in local_keys)
      {
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
          // Each key is written as its own unpacked field-1 varint.
          global::ProtoBuf.ProtoWriter.WriteInt32(local_key, writer);
        }
      }
      }
      global::Belsavel.Game.UserBabyMessage[] local_values = ((ProtobufDictionary<System.Int32, global::Belsavel.Game.UserBabyMessage>)obj).values;
      if (local_values != null) {
      // write items
      foreach (var local_value in local_values)
      {
        // A null UserBabyMessage entry writes nothing. A non-null entry becomes one
        // length-delimited field 2.
        if (local_value != null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
          // The token from StartSubItem must be passed back to EndSubItem after the nested Write,
          // so the frame's length covers exactly that entry.
          global::ProtoBuf.SubItemToken local_token = global::ProtoBuf.ProtoWriter.StartSubItem(local_value, writer);
          Write(local_value, writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(local_token, writer);
        }
      }
      }
    }
  }
}
