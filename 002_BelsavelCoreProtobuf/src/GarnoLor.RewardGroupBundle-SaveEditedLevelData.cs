/*
 * Converts reward bundles, reward groups, reward items, rewards, reward quantities, reward views
 * and saved edited-level data to and from the protobuf wire format, using protobuf-net's
 * ProtoWriter and ProtoReader inside the GarnoLor type model. Each Write overload first rejects
 * any object whose runtime type is not exactly the declared type, then emits its fields in
 * ascending field-number order. Each Read overload loops over field headers until the reader
 * reports none left, creating the target message only when it first needs one, and merges into any
 * instance it is handed. Nested messages recurse through the matching overload, bracketed by
 * sub-item tokens: bundle to group, group to quantities and currency amounts, quantity to reward,
 * and level data to its request message. Integer fields are always written, while strings, byte
 * arrays and nested messages are written only when non-null.
 */
#pragma warning disable CS1591, CS0612
using System;
using System.Collections.Generic;

namespace Belsavel.Core.Protobuf
{
    public sealed partial class GarnoLor : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Writes a bundle as fields 1 to 7. The four integers are always emitted, even when zero,
        /// so a bundle with bundleId 5, everything else zero and no strings or group encodes as 08
        /// 05 20 00 28 00 30 00. In that encoding each pair is a varint field header, (field
        /// &lt;&lt; 3) | 0, followed by the value.
        /// </summary>
        private static void Write(global::Belsavel.RewardGroupBundles.RewardGroupBundleMessage message, ProtoBuf.ProtoWriter writer)
        {
            // Compares the exact runtime type, so a subclass instance is refused through
            // ThrowUnexpectedSubtype instead of being written with only the base fields. Calling
            // GetType on a null message throws, so callers must pass a non-null instance.
            if (((object)(message)).GetType() != typeof(global::Belsavel.RewardGroupBundles.RewardGroupBundleMessage)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.RewardGroupBundles.RewardGroupBundleMessage), ((object)(message)).GetType());
            int bundleId = message.bundleId;
            // The header for field 1 as a varint is the single byte 0x08. WriteInt32 uses standard
            // int32 encoding, so a negative bundleId such as -1 takes ten bytes on the wire.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(bundleId, writer);
            string storeProductId = message.storeProductId;
            // A null storeProductId writes nothing at all. On reading, the field is then absent
            // and the target keeps whatever storeProductId it already had.
            if (storeProductId != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(storeProductId, writer);
            }
            string name = message.name;
            if (name != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(name, writer);
            }
            int bannerType = message.bannerType;
            // bannerType, discountPercent and displayPriority follow the same always-written
            // pattern as bundleId, with headers 0x20, 0x28 and 0x30.
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(bannerType, writer);
            int discountPercent = message.discountPercent;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(discountPercent, writer);
            int displayPriority = message.displayPriority;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(displayPriority, writer);
            global::Belsavel.Rewards.RewardGroupMessage rewardGroupMessage = message.rewardGroupMessage;
            if (rewardGroupMessage != null)
            {
                // Field 7 is length-delimited (header byte 0x3A), so the nested group's bytes must
                // be prefixed by their length.
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
                // StartSubItem and EndSubItem must wrap exactly the nested Write call. The token
                // returned here is what lets EndSubItem close the length prefix over the bytes
                // written in between.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object)rewardGroupMessage, writer);
                Write(rewardGroupMessage, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        /// <summary>
        /// Fills a bundle from the reader and returns it. If message is non-null it is updated in
        /// place: scalar fields present in the stream overwrite the current values, and fields
        /// absent from the stream keep them. If message is null, a new instance is created on first
        /// use, or at the end if the stream holds no fields.
        /// </summary>
        private static global::Belsavel.RewardGroupBundles.RewardGroupBundleMessage Read(global::Belsavel.RewardGroupBundles.RewardGroupBundleMessage message, ProtoBuf.ProtoReader reader)
        {
            int field;
            // ReadFieldHeader yields the next field number, or zero when the current message or
            // sub-item has no more fields, which ends the loop.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    // Field numbers other than 1 to 7 are skipped with SkipField, so extra fields
                    // in the stream do not fail the read. The message is still created here, so a
                    // payload made only of such fields still yields an instance.
                    default:
                        if (message == null)
                        {
                            global::Belsavel.RewardGroupBundles.RewardGroupBundleMessage created = (message = new global::Belsavel.RewardGroupBundles.RewardGroupBundleMessage());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }
                        reader.SkipField();
                        break;
                    case 1:
                        {
                            // Every case repeats this lazy creation and registers the new object
                            // with the reader through NoteObject before any field is assigned to
                            // it.
                            if (message == null)
                            {
                                global::Belsavel.RewardGroupBundles.RewardGroupBundleMessage created = (message = new global::Belsavel.RewardGroupBundles.RewardGroupBundleMessage());
                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                            }
                            // If field 1 appears more than once, each occurrence overwrites the
                            // last, so the final value in the stream wins.
                            int bundleId = reader.ReadInt32();
                            message.bundleId = bundleId;
                            break;
                        }
                    case 2:
                        {
                            if (message == null)
                            {
                                global::Belsavel.RewardGroupBundles.RewardGroupBundleMessage created = (message = new global::Belsavel.RewardGroupBundles.RewardGroupBundleMessage());
                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                            }
                            string storeProductId = reader.ReadString();
                            // The value is assigned only when non-null, so a null read leaves the
                            // current storeProductId untouched.
                            if (storeProductId != null)
                            {
                                message.storeProductId = storeProductId;
                            }
                            break;
                        }
                    case 3:
                        {
                            if (message == null)
                            {
                                global::Belsavel.RewardGroupBundles.RewardGroupBundleMessage created = (message = new global::Belsavel.RewardGroupBundles.RewardGroupBundleMessage());
                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                            }
                            string name = reader.ReadString();
                            if (name != null)
                            {
                                message.name = name;
                            }
                            break;
                        }
                    case 4:
                        {
                            if (message == null)
                            {
                                global::Belsavel.RewardGroupBundles.RewardGroupBundleMessage created = (message = new global::Belsavel.RewardGroupBundles.RewardGroupBundleMessage());
                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                            }
                            int bannerType = reader.ReadInt32();
                            message.bannerType = bannerType;
                            break;
                        }
                    case 5:
                        {
                            if (message == null)
                            {
                                global::Belsavel.RewardGroupBundles.RewardGroupBundleMessage created = (message = new global::Belsavel.RewardGroupBundles.RewardGroupBundleMessage());
                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                            }
                            int discountPercent = reader.ReadInt32();
                            message.discountPercent = discountPercent;
                            break;
                        }
                    case 6:
                        {
                            if (message == null)
                            {
                                global::Belsavel.RewardGroupBundles.RewardGroupBundleMessage created = (message = new global::Belsavel.RewardGroupBundles.RewardGroupBundleMessage());
                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                            }
                            int displayPriority = reader.ReadInt32();
                            message.displayPriority = displayPriority;
                            break;
                        }
                    case 7:
                        {
                            if (message == null)
                            {
                                global::Belsavel.RewardGroupBundles.RewardGroupBundleMessage created = (message = new global::Belsavel.RewardGroupBundles.RewardGroupBundleMessage());
                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                            }
                            // The current group is passed down so the nested read merges into it
                            // instead of replacing it. Quantities read now are appended to any the
                            // group already holds.
                            global::Belsavel.Rewards.RewardGroupMessage existing = message.rewardGroupMessage;
                            // StartSubItem limits the reader to the length-delimited bytes of
                            // field 7. EndSubItem then returns it to the bundle's own fields, so
                            // the pair must stay balanced around the nested Read.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            global::Belsavel.Rewards.RewardGroupMessage rewardGroupMessage = Read(existing, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            global::Belsavel.Rewards.RewardGroupMessage result = rewardGroupMessage;
                            // The RewardGroupMessage overload of Read returns a non-null instance
                            // on every path, so this assignment takes place whenever field 7 is
                            // read.
                            if (result != null)
                            {
                                message.rewardGroupMessage = result;
                            }
                            break;
                        }
                }
            }
            // An empty payload, whose first header is already zero, still returns a fresh default
            // bundle instead of null.
            if (message == null)
            {
                global::Belsavel.RewardGroupBundles.RewardGroupBundleMessage created = (message = new global::Belsavel.RewardGroupBundles.RewardGroupBundleMessage());
                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
            }
            return message;
        }
        /// <summary>
        /// Writes a reward group as a repeated field 1, with one length-delimited entry per
        /// quantity, followed by an optional field 2 holding the currency amount group.
        /// </summary>
        private static void Write(global::Belsavel.Rewards.RewardGroupMessage message, ProtoBuf.ProtoWriter writer)
        {
            if (((object)(message)).GetType() != typeof(global::Belsavel.Rewards.RewardGroupMessage)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Rewards.RewardGroupMessage), ((object)(message)).GetType());
            global::Belsavel.Rewards.RewardQuantityMessage[] quantities = message.quantities;
            if (quantities != null)
            {
                global::Belsavel.Rewards.RewardQuantityMessage[] items = quantities;
                foreach (global::Belsavel.Rewards.RewardQuantityMessage rewardQuantityMessage in items)
                {
                    // Null elements are dropped instead of written. For example, a quantities
                    // array of [a, null, b] writes two entries, and reading it back gives a
                    // two-element array.
                    if (rewardQuantityMessage == null)
                    {
                        continue;
                    }
                    // The header is repeated for every element, which is the unpacked form of a
                    // repeated message field that the read side gathers back into one array.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object)rewardQuantityMessage, writer);
                    Write(rewardQuantityMessage, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            // rewardedCurrency goes out as field 2 only when present. Its contents come from the
            // GameCurrencyAmountGroupMessage overload of Write.
            global::Belsavel.Currency.GameCurrencyAmountGroupMessage rewardedCurrency = message.rewardedCurrency;
            if (rewardedCurrency != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object)rewardedCurrency, writer);
                Write(rewardedCurrency, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        /// <summary>
        /// Fills a reward group from the reader. Quantities are appended to any existing array
        /// rather than replacing it, and rewardedCurrency is merged into the existing currency
        /// object.
        /// </summary>
        private static global::Belsavel.Rewards.RewardGroupMessage Read(global::Belsavel.Rewards.RewardGroupMessage message, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    default:
                        if (message == null)
                        {
                            global::Belsavel.Rewards.RewardGroupMessage created = (message = new global::Belsavel.Rewards.RewardGroupMessage());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }
                        reader.SkipField();
                        break;
                    case 1:
                        {
                            if (message == null)
                            {
                                global::Belsavel.Rewards.RewardGroupMessage created = (message = new global::Belsavel.Rewards.RewardGroupMessage());
                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                            }
                            // The current quantities are captured before reading so the newly read
                            // entries can be placed after them.
                            global::Belsavel.Rewards.RewardQuantityMessage[] existing = message.quantities;
                            List<global::Belsavel.Rewards.RewardQuantityMessage> items = new List<global::Belsavel.Rewards.RewardQuantityMessage>();
                            // The current field number, always 1 in this case, is kept so that
                            // TryReadFieldHeader below only continues while the next header is
                            // also field 1.
                            int fieldNumber = reader.FieldNumber;
                            // The header for the first entry was already consumed by the outer
                            // loop, so the do-while reads at least one entry before it checks for
                            // more. It then keeps reading while consecutive headers are field 1.
                            do
                            {
                                {
                                    List<global::Belsavel.Rewards.RewardQuantityMessage> target = items;
                                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                    // Each entry starts from null, so every element is a new
                                    // RewardQuantityMessage. That overload of Read never returns
                                    // null, so the list holds no null items.
                                    global::Belsavel.Rewards.RewardQuantityMessage item = Read((global::Belsavel.Rewards.RewardQuantityMessage)null, reader);
                                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                    target.Add(item);
                                }
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                            global::Belsavel.Rewards.RewardQuantityMessage[] existingCopy = existing;
                            // A null existing array counts as length zero, so the first batch of
                            // entries is treated the same as appending to an empty array.
                            int existingLength = ((existingCopy != null) ? existingCopy.Length : 0);
                            // fieldNumber is reused here to hold the existing length. From this
                            // point it serves as the copy offset, not a field number.
                            fieldNumber = existingLength;
                            // Sized to hold old and new entries together. For example, with 2
                            // existing entries and 3 just read, the result has 5 slots, old ones
                            // at 0 to 1 and new ones at 2 to 4.
                            global::Belsavel.Rewards.RewardQuantityMessage[] combined = new global::Belsavel.Rewards.RewardQuantityMessage[existingLength + items.Count];
                            // The old entries are copied only when there are any, which also
                            // covers a null existing array.
                            if (fieldNumber != 0)
                            {
                                existing.CopyTo((Array)combined, 0);
                            }
                            // New entries go immediately after the old ones, at the offset held in
                            // fieldNumber.
                            items.CopyTo(combined, fieldNumber);
                            combined = (existing = combined);
                            global::Belsavel.Rewards.RewardQuantityMessage[] quantities = combined;
                            // combined is always a newly built array, so this check always passes
                            // and the message always receives the merged array.
                            if (quantities != null)
                            {
                                message.quantities = quantities;
                            }
                            break;
                        }
                    case 2:
                        {
                            if (message == null)
                            {
                                global::Belsavel.Rewards.RewardGroupMessage created = (message = new global::Belsavel.Rewards.RewardGroupMessage());
                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                            }
                            // The existing currency object is passed down so its fields are merged
                            // with those in the stream. The result replaces the field only when
                            // non-null.
                            global::Belsavel.Currency.GameCurrencyAmountGroupMessage existing = message.rewardedCurrency;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            global::Belsavel.Currency.GameCurrencyAmountGroupMessage gameCurrencyAmountGroupMessage = Read(existing, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            global::Belsavel.Currency.GameCurrencyAmountGroupMessage rewardedCurrency = gameCurrencyAmountGroupMessage;
                            if (rewardedCurrency != null)
                            {
                                message.rewardedCurrency = rewardedCurrency;
                            }
                            break;
                        }
                }
            }
            if (message == null)
            {
                global::Belsavel.Rewards.RewardGroupMessage created = (message = new global::Belsavel.Rewards.RewardGroupMessage());
                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
            }
            return message;
        }
        /// <summary>
        /// Writes a reward item as field 1, the reward type, and field 2, the reward value. The
        /// type is converted through an explicit switch, so only the listed values can be written.
        /// </summary>
        private static void Write(global::Belsavel.Items.RewardItemMessage message, ProtoBuf.ProtoWriter writer)
        {
            if (((object)(message)).GetType() != typeof(global::Belsavel.Items.RewardItemMessage)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Items.RewardItemMessage), ((object)(message)).GetType());
            global::Belsavel.Items.RewardItemMessage.ItemRewardType rewardType = message.rewardType;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            // The listed values are 0 to 9 and 12 to 25, each written as the same integer. Any
            // other value, such as 10, 11 or 26, falls to the default branch.
            switch (rewardType)
            {
                case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(0)):
                    ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                    break;
                case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(1)):
                    ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(2)):
                    ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(3)):
                    ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    break;
                case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(4)):
                    ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                    break;
                case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(5)):
                    ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                    break;
                case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(6)):
                    ProtoBuf.ProtoWriter.WriteInt32(6, writer);
                    break;
                case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(7)):
                    ProtoBuf.ProtoWriter.WriteInt32(7, writer);
                    break;
                case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(8)):
                    ProtoBuf.ProtoWriter.WriteInt32(8, writer);
                    break;
                case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(9)):
                    ProtoBuf.ProtoWriter.WriteInt32(9, writer);
                    break;
                case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(12)):
                    ProtoBuf.ProtoWriter.WriteInt32(12, writer);
                    break;
                case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(13)):
                    ProtoBuf.ProtoWriter.WriteInt32(13, writer);
                    break;
                case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(14)):
                    ProtoBuf.ProtoWriter.WriteInt32(14, writer);
                    break;
                case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(15)):
                    ProtoBuf.ProtoWriter.WriteInt32(15, writer);
                    break;
                case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(16)):
                    ProtoBuf.ProtoWriter.WriteInt32(16, writer);
                    break;
                case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(17)):
                    ProtoBuf.ProtoWriter.WriteInt32(17, writer);
                    break;
                case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(18)):
                    ProtoBuf.ProtoWriter.WriteInt32(18, writer);
                    break;
                case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(19)):
                    ProtoBuf.ProtoWriter.WriteInt32(19, writer);
                    break;
                case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(20)):
                    ProtoBuf.ProtoWriter.WriteInt32(20, writer);
                    break;
                case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(21)):
                    ProtoBuf.ProtoWriter.WriteInt32(21, writer);
                    break;
                case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(22)):
                    ProtoBuf.ProtoWriter.WriteInt32(22, writer);
                    break;
                case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(23)):
                    ProtoBuf.ProtoWriter.WriteInt32(23, writer);
                    break;
                case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(24)):
                    ProtoBuf.ProtoWriter.WriteInt32(24, writer);
                    break;
                case ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(25)):
                    ProtoBuf.ProtoWriter.WriteInt32(25, writer);
                    break;
                // An out-of-range reward type is passed to ThrowEnumException instead of being
                // written as a raw integer.
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)rewardType);
                    break;
            }
            // rewardValue is always written, with 0x10 as its field 2 header.
            int rewardValue = message.rewardValue;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(rewardValue, writer);
        }
        /// <summary>
        /// Fills a reward item from the reader. The reward type is checked against the same set of
        /// values that Write accepts, and rewardValue is taken as a plain integer.
        /// </summary>
        private static global::Belsavel.Items.RewardItemMessage Read(global::Belsavel.Items.RewardItemMessage message, ProtoBuf.ProtoReader reader)
        {
            // This local starts at the enum's zero value and keeps the last reward type decoded
            // during this read.
            global::Belsavel.Items.RewardItemMessage.ItemRewardType rewardType = default(global::Belsavel.Items.RewardItemMessage.ItemRewardType);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    default:
                        if (message == null)
                        {
                            global::Belsavel.Items.RewardItemMessage created = (message = new global::Belsavel.Items.RewardItemMessage());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }
                        reader.SkipField();
                        break;
                    case 1:
                        {
                            if (message == null)
                            {
                                global::Belsavel.Items.RewardItemMessage created = (message = new global::Belsavel.Items.RewardItemMessage());
                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                            }
                            // The wire integer must be one of 0 to 9 or 12 to 25. A value such as
                            // 10, 11, 26 or any negative number goes to the default branch and is
                            // handed to ThrowEnumException together with the enum type.
                            int wireValue = reader.ReadInt32();
                            switch (wireValue)
                            {
                                default:
                                    reader.ThrowEnumException(typeof(global::Belsavel.Items.RewardItemMessage.ItemRewardType), wireValue);
                                    break;
                                case 0:
                                    rewardType = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(0));
                                    break;
                                case 1:
                                    rewardType = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(1));
                                    break;
                                case 2:
                                    rewardType = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(2));
                                    break;
                                case 3:
                                    rewardType = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(3));
                                    break;
                                case 4:
                                    rewardType = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(4));
                                    break;
                                case 5:
                                    rewardType = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(5));
                                    break;
                                case 6:
                                    rewardType = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(6));
                                    break;
                                case 7:
                                    rewardType = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(7));
                                    break;
                                case 8:
                                    rewardType = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(8));
                                    break;
                                case 9:
                                    rewardType = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(9));
                                    break;
                                case 12:
                                    rewardType = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(12));
                                    break;
                                case 13:
                                    rewardType = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(13));
                                    break;
                                case 14:
                                    rewardType = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(14));
                                    break;
                                case 15:
                                    rewardType = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(15));
                                    break;
                                case 16:
                                    rewardType = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(16));
                                    break;
                                case 17:
                                    rewardType = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(17));
                                    break;
                                case 18:
                                    rewardType = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(18));
                                    break;
                                case 19:
                                    rewardType = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(19));
                                    break;
                                case 20:
                                    rewardType = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(20));
                                    break;
                                case 21:
                                    rewardType = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(21));
                                    break;
                                case 22:
                                    rewardType = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(22));
                                    break;
                                case 23:
                                    rewardType = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(23));
                                    break;
                                case 24:
                                    rewardType = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(24));
                                    break;
                                case 25:
                                    rewardType = ((global::Belsavel.Items.RewardItemMessage.ItemRewardType)(25));
                                    break;
                            }
                            // Only an accepted wire value reaches this assignment with a newly
                            // decoded type.
                            message.rewardType = rewardType;
                            break;
                        }
                    case 2:
                        {
                            if (message == null)
                            {
                                global::Belsavel.Items.RewardItemMessage created = (message = new global::Belsavel.Items.RewardItemMessage());
                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                            }
                            // rewardValue is read as a plain int32 with no range check, and a
                            // repeated field 2 keeps the last value.
                            int rewardValue = reader.ReadInt32();
                            message.rewardValue = rewardValue;
                            break;
                        }
                }
            }
            if (message == null)
            {
                global::Belsavel.Items.RewardItemMessage created = (message = new global::Belsavel.Items.RewardItemMessage());
                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
            }
            return message;
        }
        /// <summary>
        /// Writes a reward as two always-present varint fields. Unlike the reward item's type,
        /// rewardType here is a plain int, so any value is written without validation.
        /// </summary>
        private static void Write(global::Belsavel.Rewards.RewardMessage message, ProtoBuf.ProtoWriter writer)
        {
            if (((object)(message)).GetType() != typeof(global::Belsavel.Rewards.RewardMessage)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Rewards.RewardMessage), ((object)(message)).GetType());
            int rewardType = message.rewardType;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(rewardType, writer);
            int value = message.value;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        /// <summary>
        /// Fills a reward from the reader. Both fields are taken as raw int32 values, and unknown
        /// fields are skipped.
        /// </summary>
        private static global::Belsavel.Rewards.RewardMessage Read(global::Belsavel.Rewards.RewardMessage message, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    default:
                        if (message == null)
                        {
                            global::Belsavel.Rewards.RewardMessage created = (message = new global::Belsavel.Rewards.RewardMessage());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }
                        reader.SkipField();
                        break;
                    case 1:
                        {
                            if (message == null)
                            {
                                global::Belsavel.Rewards.RewardMessage created = (message = new global::Belsavel.Rewards.RewardMessage());
                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                            }
                            int rewardType = reader.ReadInt32();
                            message.rewardType = rewardType;
                            break;
                        }
                    case 2:
                        {
                            if (message == null)
                            {
                                global::Belsavel.Rewards.RewardMessage created = (message = new global::Belsavel.Rewards.RewardMessage());
                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                            }
                            int value = reader.ReadInt32();
                            message.value = value;
                            break;
                        }
                }
            }
            if (message == null)
            {
                global::Belsavel.Rewards.RewardMessage created = (message = new global::Belsavel.Rewards.RewardMessage());
                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
            }
            return message;
        }
        /// <summary>
        /// Writes a reward quantity. The nested reward is written as length-delimited field 1 only
        /// when non-null, followed by quantity, which is always written as field 2.
        /// </summary>
        private static void Write(global::Belsavel.Rewards.RewardQuantityMessage message, ProtoBuf.ProtoWriter writer)
        {
            if (((object)(message)).GetType() != typeof(global::Belsavel.Rewards.RewardQuantityMessage)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Rewards.RewardQuantityMessage), ((object)(message)).GetType());
            global::Belsavel.Rewards.RewardMessage rewardMessage = message.rewardMessage;
            if (rewardMessage != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object)rewardMessage, writer);
                Write(rewardMessage, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            int quantity = message.quantity;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(quantity, writer);
        }
        /// <summary>
        /// Fills a reward quantity from the reader. The nested reward is merged into any existing
        /// one, and quantity is overwritten by the last occurrence of field 2.
        /// </summary>
        private static global::Belsavel.Rewards.RewardQuantityMessage Read(global::Belsavel.Rewards.RewardQuantityMessage message, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    default:
                        if (message == null)
                        {
                            global::Belsavel.Rewards.RewardQuantityMessage created = (message = new global::Belsavel.Rewards.RewardQuantityMessage());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }
                        reader.SkipField();
                        break;
                    case 1:
                        {
                            if (message == null)
                            {
                                global::Belsavel.Rewards.RewardQuantityMessage created = (message = new global::Belsavel.Rewards.RewardQuantityMessage());
                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                            }
                            // Passing the existing reward lets a second occurrence of field 1
                            // update the same object instead of replacing it.
                            global::Belsavel.Rewards.RewardMessage existing = message.rewardMessage;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            global::Belsavel.Rewards.RewardMessage rewardMessage = Read(existing, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            global::Belsavel.Rewards.RewardMessage result = rewardMessage;
                            // The RewardMessage overload of Read never returns null, so the nested
                            // reward is always assigned once field 1 has been read.
                            if (result != null)
                            {
                                message.rewardMessage = result;
                            }
                            break;
                        }
                    case 2:
                        {
                            if (message == null)
                            {
                                global::Belsavel.Rewards.RewardQuantityMessage created = (message = new global::Belsavel.Rewards.RewardQuantityMessage());
                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                            }
                            // No range is enforced here, so zero and negative quantities are
                            // accepted exactly as read.
                            int quantity = reader.ReadInt32();
                            message.quantity = quantity;
                            break;
                        }
                }
            }
            if (message == null)
            {
                global::Belsavel.Rewards.RewardQuantityMessage created = (message = new global::Belsavel.Rewards.RewardQuantityMessage());
                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
            }
            return message;
        }
        /// <summary>
        /// Writes a reward view as up to three string fields: hint, image and text. Each is written
        /// only when non-null, so an instance with all three null encodes to zero bytes.
        /// </summary>
        private static void Write(global::RewardViewMessage message, ProtoBuf.ProtoWriter writer)
        {
            if (((object)(message)).GetType() != typeof(global::RewardViewMessage)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::RewardViewMessage), ((object)(message)).GetType());
            string hint = message.hint;
            if (hint != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(hint, writer);
            }
            string image = message.image;
            if (image != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(image, writer);
            }
            string text = message.text;
            if (text != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(text, writer);
            }
        }
        /// <summary>
        /// Fills a reward view from the reader. Each string present in the stream replaces the
        /// current value, and absent ones keep what the message already had.
        /// </summary>
        private static global::RewardViewMessage Read(global::RewardViewMessage message, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    default:
                        if (message == null)
                        {
                            global::RewardViewMessage created = (message = new global::RewardViewMessage());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }
                        reader.SkipField();
                        break;
                    case 1:
                        {
                            if (message == null)
                            {
                                global::RewardViewMessage created = (message = new global::RewardViewMessage());
                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                            }
                            // The value is assigned only when non-null, so a null read leaves the
                            // previous hint in place. Fields 2 and 3 follow the same rule.
                            string hint = reader.ReadString();
                            if (hint != null)
                            {
                                message.hint = hint;
                            }
                            break;
                        }
                    case 2:
                        {
                            if (message == null)
                            {
                                global::RewardViewMessage created = (message = new global::RewardViewMessage());
                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                            }
                            string image = reader.ReadString();
                            if (image != null)
                            {
                                message.image = image;
                            }
                            break;
                        }
                    case 3:
                        {
                            if (message == null)
                            {
                                global::RewardViewMessage created = (message = new global::RewardViewMessage());
                                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                            }
                            string text = reader.ReadString();
                            if (text != null)
                            {
                                message.text = text;
                            }
                            break;
                        }
                }
            }
            // With no fields in the stream, the result is a new reward view whose strings are the
            // type's defaults.
            if (message == null)
            {
                global::RewardViewMessage created = (message = new global::RewardViewMessage());
                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
            }
            return message;
        }
        /// <summary>
        /// Writes saved edited-level data. The fields are a nested request message (field 1),
        /// levelId (field 2), the levelJson bytes (field 3), name (field 4), comments (field 5) and
        /// resourceAmount (field 6).
        /// </summary>
        private static void Write(global::Belsavel.Puzzle.SaveEditedLevelDataMessage message, ProtoBuf.ProtoWriter writer)
        {
            // The same exact-type rule applies here: a subclass of this message type is rejected
            // before any field is written.
            if (((object)(message)).GetType() != typeof(global::Belsavel.Puzzle.SaveEditedLevelDataMessage)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Puzzle.SaveEditedLevelDataMessage), ((object)(message)).GetType());
            global::Belsavel.Core.API.RequestMessage requestMessage = message.RequestMessage;
            if (requestMessage != null)
            {
                // The request message is written as a length-delimited sub-item, header byte 0x0A,
                // through the RequestMessage overload of Write.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object)requestMessage, writer);
                Write(requestMessage, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // levelId is always written as field 2, even when zero.
            int levelId = message.levelId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(levelId, writer);
            // The byte array is written unchanged as a length-delimited field. WireType.String is
            // the protobuf wire type shared by strings, bytes and nested messages, so no text
            // encoding is applied.
            byte[] levelJson = message.levelJson;
            if (levelJson != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteBytes(levelJson, writer);
            }
            string name = message.name;
            if (name != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(name, writer);
            }
            string comments = message.comments;
            // comments is optional on the wire in the same way as name: a null value emits neither
            // header nor length.
            if (comments != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(comments, writer);
            }
            // resourceAmount is always the last field written. A negative amount is sent as a
            // ten-byte varint under standard int32 encoding.
            int resourceAmount = message.resourceAmount;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(resourceAmount, writer);
        }
    }
}
#pragma warning restore CS1591, CS0612
