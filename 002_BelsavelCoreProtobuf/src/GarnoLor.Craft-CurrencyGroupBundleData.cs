/*
 * Reads and writes crafting recipes, their parts and products, nested AND/OR criterion groups and
 * currency bundle records in protobuf wire format, as static Read and Write overloads on the
 * partial GarnoLor type model. Each Read loops over field headers until ReadFieldHeader returns 0.
 * It creates the target object on the first field it sees, registers it with NoteObject, assigns
 * scalar fields directly, and calls the matching Read overload between StartSubItem and EndSubItem
 * for nested messages. Each Write first rejects subclasses, then emits fields in ascending
 * field-number order and nests child messages inside length-delimited sub-items. Read passes
 * existing nested objects and collections in, so reading into a populated object merges with it
 * rather than replacing it.
 */
namespace Belsavel.Core.Protobuf
{
	public sealed partial class GarnoLor : global::ProtoBuf.Meta.TypeModel
 {
  /// <summary>
  /// Merges the fields of one CraftMessage from source into obj, creating a new instance when obj
  /// is null. Field numbers without a case are skipped, so a message carrying extra fields still
  /// decodes. It never returns null, because the check after the loop creates an instance for an
  /// empty message.
  /// </summary>
  private static global::Belsavel.Crafting.CraftMessage Read(global::Belsavel.Crafting.CraftMessage obj, global::ProtoBuf.ProtoReader source)
  {
   int num;
   // ReadFieldHeader yields 0 at the end of the current message or sub-item, which ends the loop;
   // fields may arrive in any order.
   while ((num = source.ReadFieldHeader()) > 0)
   {
    switch (num)
    {
    case 1:
     // Every case repeats this lazy creation and NoteObject registration, so whichever field
     // arrives first creates the instance.
     if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Crafting.CraftMessage(), source);
     obj.craftId = source.ReadInt32();
     break;
    case 2:
     if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Crafting.CraftMessage(), source);
     {
      global::Belsavel.Crafting.CraftProductMessage value;
      // The token from StartSubItem must be handed to the matching EndSubItem, which returns the
      // reader to the parent message's bounds; the two calls must stay paired.
      global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
      // Passing the existing product makes a repeated field 2 merge into one object. For example,
      // a first occurrence that sets itemId 7 and a second that sets only quantity 3 leave itemId
      // 7 with quantity 3.
      value = GarnoLor.Read(obj.product, source);
      global::ProtoBuf.ProtoReader.EndSubItem(token, source);
      if (value != null)
       obj.product = value;
      break;
     }
    case 3:
     if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Crafting.CraftMessage(), source);
     {
      global::System.Collections.Generic.List<global::Belsavel.Crafting.CraftPartMessage> oldValue = obj.parts;
      // The existing list is reused and appended to, so parts already on obj stay ahead of the
      // ones read here; a new list is made only when obj.parts is null.
      global::System.Collections.Generic.List<global::Belsavel.Crafting.CraftPartMessage> newValue = oldValue ?? (new global::System.Collections.Generic.List<global::Belsavel.Crafting.CraftPartMessage>());
      // The field number is saved so the do-while can consume consecutive repeats of field 3 in
      // one pass. TryReadFieldHeader advances only when the next header has that same number and
      // leaves any other field for the outer loop.
      int field = source.FieldNumber;
      do
      {
       global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
       // Each element is read into a fresh instance (default is null), so elements never merge
       // with each other or with parts read earlier.
       global::Belsavel.Crafting.CraftPartMessage item = GarnoLor.Read(default(global::Belsavel.Crafting.CraftPartMessage), source);
       global::ProtoBuf.ProtoReader.EndSubItem(token, source);
       newValue.Add(item);
      }
      while (source.TryReadFieldHeader(field));
      // Assignment matters only when a new list was created; a reused list already holds the added
      // items.
      if (!global::System.Object.ReferenceEquals(oldValue, newValue))
       obj.parts = newValue;
      break;
     }
    case 4:
     if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Crafting.CraftMessage(), source);
     {
      string value = source.ReadString();
      if (value != null)
       obj.name = value;
      break;
     }
    case 5:
     if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Crafting.CraftMessage(), source);
     {
      string value = source.ReadString();
      if (value != null)
       obj.detail = value;
      break;
     }
    case 6:
     if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Crafting.CraftMessage(), source);
     obj.minLevel = source.ReadInt32();
     break;
    case 7:
     if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Crafting.CraftMessage(), source);
     obj.maturity = source.ReadInt32();
     break;
    case 8:
     if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Crafting.CraftMessage(), source);
     obj.fertilizeCost = source.ReadInt32();
     break;
    case 9:
     if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Crafting.CraftMessage(), source);
     obj.cost = source.ReadInt32();
     break;
    case 10:
     if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Crafting.CraftMessage(), source);
     obj.favorCost = source.ReadInt32();
     break;
    case 11:
     if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Crafting.CraftMessage(), source);
     // Fields 11 and 12 are read as 64-bit integers, unlike the other numeric fields of this
     // message, which use ReadInt32.
     obj.releaseStartTime = source.ReadInt64();
     break;
    case 12:
     if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Crafting.CraftMessage(), source);
     obj.releaseEndTime = source.ReadInt64();
     break;
    case 13:
     if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Crafting.CraftMessage(), source);
     // Fields 13 and 15 are varint booleans read with ReadBoolean.
     obj.isLimitedTimeCraft = source.ReadBoolean();
     break;
    case 14:
     if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Crafting.CraftMessage(), source);
     obj.minVisibleLevel = source.ReadInt32();
     break;
    case 15:
     if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Crafting.CraftMessage(), source);
     obj.lockedByTask = source.ReadBoolean();
     break;
    case 16:
     if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Crafting.CraftMessage(), source);
     {
      global::Belsavel.Currency.GameCurrencyAmountGroupMessage value;
      global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
      // As with product, an existing currency cost group is read into rather than replaced, so a
      // partial group in the stream keeps the fields it does not carry.
      value = GarnoLor.Read(obj.currencyCostGroupMessage, source);
      global::ProtoBuf.ProtoReader.EndSubItem(token, source);
      if (value != null)
       obj.currencyCostGroupMessage = value;
      break;
     }
    case 17:
     if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Crafting.CraftMessage(), source);
     {
      global::Belsavel.Currency.GameCurrencyAmountGroupMessage value;
      global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
      // Same merge behaviour as field 16, applied to the fertilize cost group.
      value = GarnoLor.Read(obj.fertilizeCurrencyCostGroupMessage, source);
      global::ProtoBuf.ProtoReader.EndSubItem(token, source);
      if (value != null)
       obj.fertilizeCurrencyCostGroupMessage = value;
      break;
     }
    default:
     if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Crafting.CraftMessage(), source);
     // Fields with no case are consumed and discarded, so their data is not kept anywhere on obj.
     source.SkipField();
     break;
    }
   }
   // An empty message, with no fields before the end, still yields a new registered instance.
   if (obj == null)
    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Crafting.CraftMessage(), source);
   return obj;
  }

  /// <summary>
  /// Writes itemId as field 1 and quantity as field 2, both as varints. There is no default-value
  /// check, so zeros are written too.
  /// </summary>
  private static void Write(global::Belsavel.Crafting.CraftPartMessage obj, global::ProtoBuf.ProtoWriter dest)
  {
   // Only the exact type is accepted; a subclass instance makes ThrowUnexpectedSubtype throw
   // instead of being written as the base type. A null obj already fails at GetType with a
   // NullReferenceException.
   if (obj.GetType() != typeof(global::Belsavel.Crafting.CraftPartMessage))
    global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::Belsavel.Crafting.CraftPartMessage), obj.GetType());
   int num = obj.itemId;
   global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
   global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
   int num2 = obj.quantity;
   global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
   global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
  }

  /// <summary>
  /// Mirror of the writer above: field 1 goes to itemId, field 2 to quantity, and anything else is
  /// skipped. Fields missing from the stream keep whatever value obj already had.
  /// </summary>
  private static global::Belsavel.Crafting.CraftPartMessage Read(global::Belsavel.Crafting.CraftPartMessage obj, global::ProtoBuf.ProtoReader source)
  {
   int num;
   while ((num = source.ReadFieldHeader()) > 0)
   {
    switch (num)
    {
    case 1:
     if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Crafting.CraftPartMessage(), source);
     obj.itemId = source.ReadInt32();
     break;
    case 2:
     if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Crafting.CraftPartMessage(), source);
     obj.quantity = source.ReadInt32();
     break;
    default:
     if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Crafting.CraftPartMessage(), source);
     source.SkipField();
     break;
    }
   }
   if (obj == null)
    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Crafting.CraftPartMessage(), source);
   return obj;
  }

  /// <summary>
  /// Same shape as the part writer, with xp added as field 3; all three ints are emitted
  /// unconditionally.
  /// </summary>
  private static void Write(global::Belsavel.Crafting.CraftProductMessage obj, global::ProtoBuf.ProtoWriter dest)
  {
   if (obj.GetType() != typeof(global::Belsavel.Crafting.CraftProductMessage))
    global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::Belsavel.Crafting.CraftProductMessage), obj.GetType());
   int num = obj.itemId;
   global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
   global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
   int num2 = obj.quantity;
   global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
   global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
   int num3 = obj.xp;
   global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
   global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
  }

  /// <summary>
  /// Reads product fields 1 to 3. The CraftMessage reader passes in its existing product, so fields
  /// absent here keep their earlier values.
  /// </summary>
  private static global::Belsavel.Crafting.CraftProductMessage Read(global::Belsavel.Crafting.CraftProductMessage obj, global::ProtoBuf.ProtoReader source)
  {
   int num;
   while ((num = source.ReadFieldHeader()) > 0)
   {
    switch (num)
    {
    case 1:
     if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Crafting.CraftProductMessage(), source);
     obj.itemId = source.ReadInt32();
     break;
    case 2:
     if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Crafting.CraftProductMessage(), source);
     obj.quantity = source.ReadInt32();
     break;
    case 3:
     if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Crafting.CraftProductMessage(), source);
     obj.xp = source.ReadInt32();
     break;
    default:
     if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Crafting.CraftProductMessage(), source);
     source.SkipField();
     break;
    }
   }
   if (obj == null)
    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Crafting.CraftProductMessage(), source);
   return obj;
  }

  /// <summary>
  /// Writes id as field 1 and each non-null criteriaOrMessages entry as its own length-delimited
  /// field 2, turning the array into a repeated field. For example, [a, null, b] is written as two
  /// entries and reads back as a two-element array.
  /// </summary>
  private static void Write(global::Belsavel.Core.CriteriaAndMessage obj, global::ProtoBuf.ProtoWriter dest)
  {
   if (obj.GetType() != typeof(global::Belsavel.Core.CriteriaAndMessage))
    global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::Belsavel.Core.CriteriaAndMessage), obj.GetType());
   int num = obj.id;
   global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
   global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
   global::Belsavel.Core.CriteriaOrMessage[] criteriaOrMessages = obj.criteriaOrMessages;
   if (criteriaOrMessages != null)
   {
    for (int index = 0; index < criteriaOrMessages.Length; ++index)
    {
     global::Belsavel.Core.CriteriaOrMessage value = criteriaOrMessages[index];
     if (value == null)
      continue;
     global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
     // StartSubItem and EndSubItem bracket the nested write so the length prefix of this field 2
     // covers exactly this entry's bytes.
     global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value, dest);
     GarnoLor.Write(value, dest);
     global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }
   }
  }

  /// <summary>
  /// Reads a criteria group; field 2 entries are appended to any criteriaOrMessages array already
  /// on obj rather than replacing it.
  /// </summary>
  private static global::Belsavel.Core.CriteriaAndMessage Read(global::Belsavel.Core.CriteriaAndMessage obj, global::ProtoBuf.ProtoReader source)
  {
   int num;
   while ((num = source.ReadFieldHeader()) > 0)
   {
    switch (num)
    {
    case 1:
     if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Core.CriteriaAndMessage(), source);
     obj.id = source.ReadInt32();
     break;
    case 2:
     if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Core.CriteriaAndMessage(), source);
     {
      global::Belsavel.Core.CriteriaOrMessage[] oldValue = obj.criteriaOrMessages;
      // An array cannot grow, so items are gathered into a temporary list first and then copied,
      // together with the old elements, into a new array.
      global::System.Collections.Generic.List<global::Belsavel.Core.CriteriaOrMessage> newValue = new global::System.Collections.Generic.List<global::Belsavel.Core.CriteriaOrMessage>();
      int field = source.FieldNumber;
      do
      {
       global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
       global::Belsavel.Core.CriteriaOrMessage item = GarnoLor.Read(default(global::Belsavel.Core.CriteriaOrMessage), source);
       global::ProtoBuf.ProtoReader.EndSubItem(token, source);
       newValue.Add(item);
      }
      while (source.TryReadFieldHeader(field));
      int oldLength = oldValue == null ? 0 : oldValue.Length;
      // Example: with 2 existing entries and 3 consecutive field-2 entries in the stream, the new
      // array has length 5, with old entries at 0 to 1 and new ones at 2 to 4. If field 2 appears
      // again after another field, this case runs again and appends once more.
      global::Belsavel.Core.CriteriaOrMessage[] value = new global::Belsavel.Core.CriteriaOrMessage[oldLength + newValue.Count];
      if (oldLength != 0)
       oldValue.CopyTo(value, 0);
      newValue.CopyTo(value, oldLength);
      if (value != null)
       obj.criteriaOrMessages = value;
      break;
     }
    default:
     if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Core.CriteriaAndMessage(), source);
     source.SkipField();
     break;
    }
   }
   if (obj == null)
    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Core.CriteriaAndMessage(), source);
   return obj;
  }

  /// <summary>
  /// Writes each non-null criterionMessages entry as repeated length-delimited field 1. A null or
  /// empty array writes nothing, so such a group has an empty body.
  /// </summary>
  private static void Write(global::Belsavel.Core.CriteriaOrMessage obj, global::ProtoBuf.ProtoWriter dest)
  {
   if (obj.GetType() != typeof(global::Belsavel.Core.CriteriaOrMessage))
    global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::Belsavel.Core.CriteriaOrMessage), obj.GetType());
   global::Belsavel.Core.CriterionMessage[] criterionMessages = obj.criterionMessages;
   if (criterionMessages != null)
   {
    for (int index = 0; index < criterionMessages.Length; ++index)
    {
     global::Belsavel.Core.CriterionMessage value = criterionMessages[index];
     if (value == null)
      continue;
     global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
     global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value, dest);
     GarnoLor.Write(value, dest);
     global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }
   }
  }

  /// <summary>
  /// Uses the same gather-and-concatenate approach as the criteria group reader, applied to field 1
  /// and criterionMessages; new criteria land after any already present.
  /// </summary>
  private static global::Belsavel.Core.CriteriaOrMessage Read(global::Belsavel.Core.CriteriaOrMessage obj, global::ProtoBuf.ProtoReader source)
  {
   int num;
   while ((num = source.ReadFieldHeader()) > 0)
   {
    switch (num)
    {
    case 1:
     if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Core.CriteriaOrMessage(), source);
     {
      global::Belsavel.Core.CriterionMessage[] oldValue = obj.criterionMessages;
      global::System.Collections.Generic.List<global::Belsavel.Core.CriterionMessage> newValue = new global::System.Collections.Generic.List<global::Belsavel.Core.CriterionMessage>();
      int field = source.FieldNumber;
      do
      {
       global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
       global::Belsavel.Core.CriterionMessage item = GarnoLor.Read(default(global::Belsavel.Core.CriterionMessage), source);
       global::ProtoBuf.ProtoReader.EndSubItem(token, source);
       newValue.Add(item);
      }
      while (source.TryReadFieldHeader(field));
      int oldLength = oldValue == null ? 0 : oldValue.Length;
      global::Belsavel.Core.CriterionMessage[] value = new global::Belsavel.Core.CriterionMessage[oldLength + newValue.Count];
      if (oldLength != 0)
       oldValue.CopyTo(value, 0);
      newValue.CopyTo(value, oldLength);
      if (value != null)
       obj.criterionMessages = value;
      break;
     }
    default:
     if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Core.CriteriaOrMessage(), source);
     source.SkipField();
     break;
    }
   }
   if (obj == null)
    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Core.CriteriaOrMessage(), source);
   return obj;
  }

  /// <summary>
  /// Writes id, type, valueType and negated every time and value (field 3) only when it is
  /// non-null; negated is written as a varint even when false.
  /// </summary>
  private static void Write(global::Belsavel.Core.CriterionMessage obj, global::ProtoBuf.ProtoWriter dest)
  {
   if (obj.GetType() != typeof(global::Belsavel.Core.CriterionMessage))
    global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::Belsavel.Core.CriterionMessage), obj.GetType());
   int num = obj.id;
   global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
   global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
   int num2 = obj.type;
   global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
   global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
   string str = obj.value;
   // A null value emits no field 3, so the reader leaves value untouched on the receiving object.
   if (str != null)
   {
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
    global::ProtoBuf.ProtoWriter.WriteString(str, dest);
   }
   int num3 = obj.valueType;
   global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
   global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
   bool flag = obj.negated;
   global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
   global::ProtoBuf.ProtoWriter.WriteBoolean(flag, dest);
  }

  /// <summary>
  /// Reads criterion fields 1 to 5, skipping other numbers. value is assigned only when ReadString
  /// returns non-null.
  /// </summary>
  private static global::Belsavel.Core.CriterionMessage Read(global::Belsavel.Core.CriterionMessage obj, global::ProtoBuf.ProtoReader source)
  {
   int num;
   while ((num = source.ReadFieldHeader()) > 0)
   {
    switch (num)
    {
    case 1:
     if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Core.CriterionMessage(), source);
     obj.id = source.ReadInt32();
     break;
    case 2:
     if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Core.CriterionMessage(), source);
     obj.type = source.ReadInt32();
     break;
    case 3:
     if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Core.CriterionMessage(), source);
     {
      string value = source.ReadString();
      if (value != null)
       obj.value = value;
      break;
     }
    case 4:
     if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Core.CriterionMessage(), source);
     obj.valueType = source.ReadInt32();
     break;
    case 5:
     if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Core.CriterionMessage(), source);
     obj.negated = source.ReadBoolean();
     break;
    default:
     if (obj == null)
      global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Core.CriterionMessage(), source);
     source.SkipField();
     break;
    }
   }
   if (obj == null)
    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Belsavel.Core.CriterionMessage(), source);
   return obj;
  }

  /// <summary>
  /// Writes a bundle record in field order 1 to 8. bundleId, displayIndex, bannerType,
  /// salePercentage and displayBonusAmount are always written as varints, while storeProductId,
  /// iconPrefabName and currencyAmounts are written only when non-null.
  /// </summary>
  private static void Write(global::Belsavel.CurrencyGroupBundles.CurrencyGroupBundleDataMessage obj, global::ProtoBuf.ProtoWriter dest)
  {
   if (obj.GetType() != typeof(global::Belsavel.CurrencyGroupBundles.CurrencyGroupBundleDataMessage))
    global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::Belsavel.CurrencyGroupBundles.CurrencyGroupBundleDataMessage), obj.GetType());
   int num = obj.bundleId;
   global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
   global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
   string str1 = obj.storeProductId;
   if (str1 != null)
   {
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
    global::ProtoBuf.ProtoWriter.WriteString(str1, dest);
   }
   global::Belsavel.Currency.GameCurrencyAmountGroupMessage obj1 = obj.currencyAmounts;
   if (obj1 != null)
   {
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
    // currencyAmounts is nested through the GameCurrencyAmountGroupMessage Write overload inside a
    // length-delimited field 3.
    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(obj1, dest);
    GarnoLor.Write(obj1, dest);
    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
   }
   int num1 = obj.displayIndex;
   global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
   global::ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
   string str2 = obj.iconPrefabName;
   if (str2 != null)
   {
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
    global::ProtoBuf.ProtoWriter.WriteString(str2, dest);
   }
   int num2 = obj.bannerType;
   global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
   global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
   int num3 = obj.salePercentage;
   global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
   global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
   int num4 = obj.displayBonusAmount;
   global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
   global::ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
  }
 }
}
