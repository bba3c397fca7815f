/*
 * Converts four board-related message types to and from the protobuf wire format, using static
 * Read and Write overloads on a TypeModel subclass: a crafting-queue message (read and write), a
 * board item definition (read only), a cell change event (read and write) and a cell record (write
 * only). Each Read loops over field headers until the current message or sub-item ends. It creates
 * its target lazily and registers it with the reader, overwrites scalar fields, appends repeated
 * fields to any array already present, and hands nested messages to the matching Read overload
 * between StartSubItem and EndSubItem. Each Write first rejects subclasses, then emits fields in
 * ascending tag order, always writing scalars and leaving out null arrays and null nested
 * messages. Every StartSubItem must be matched by an EndSubItem with the same token, or the length
 * framing of the surrounding message goes wrong.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using Belsavel.Core.ChangeEvents;
using Belsavel.CellBoard;
using Belsavel.Core;
using Belsavel.Items;
using Belsavel.Currency;

// Suppress File level warnings for code we can't control:
#pragma warning disable 168
#pragma warning disable 1591

namespace Belsavel.Core.Protobuf
{
    public sealed partial class GarnoLor:TypeModel
    {
        /// <summary>
        /// Decodes a crafting-queue message into obj when the caller passes an existing instance,
        /// and otherwise allocates one on the first field. Because of the final null check, an
        /// input with no fields still returns a non-null instance with default field values.
        /// </summary>
        static Belsavel.CellBoard.CellCraftQueueMessage Read(Belsavel.CellBoard.CellCraftQueueMessage obj, ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            // ReadFieldHeader returns zero or less at the end of the current message or sub-item,
            // which ends the loop. Each case must consume exactly its own field's payload so that
            // the next header read lines up with the stream.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                // Scratch locals shared by every case: num holds scalar values and, in the array
                // cases, the old array length.
                int num;
                SubItemToken token;
                switch (fieldNumber)
                {
                    case 1:
                        {
                            // Every case repeats this lazy creation, so obj exists before anything
                            // is assigned to it. NoteObject registers the freshly created instance
                            // with the reader before any of its fields are filled.
                            if (obj==null)
                            {
                                obj = new Belsavel.CellBoard.CellCraftQueueMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            // A later occurrence of tag 1 overwrites an earlier one, so the last
                            // itemId in the stream wins.
                            num = (System.Int32)reader.ReadInt32();
                            obj.itemId = num;
                            break;
                        }
                    case 2:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.CellBoard.CellCraftQueueMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            // Tag 2 accepts both encodings of repeated integers. A Variant wire
                            // type means one value per header, which is the form Write below
                            // produces. A length-delimited String wire type means a packed block
                            // of varints, handled in the else branch.
                            if(reader.WireType != WireType.String)
                            {
                                int[] oldValue2 = (System.Int32[])obj.craftIds;
                                int[] newValue2;
                                System.Collections.Generic.List<System.Int32> list2 = new System.Collections.Generic.List<System.Int32>();
                                // The current tag is captured so that TryReadFieldHeader consumes
                                // the next header only when it repeats this same tag. A different
                                // tag is left for the outer loop, and a later, non-adjacent run of
                                // tag 2 re-enters this case and appends again.
                                fieldNumber = reader.FieldNumber;
                                do
                                {
                                    // The do-while takes the first value, whose header the outer
                                    // loop has already consumed, before checking whether another
                                    // tag-2 header follows.
                                    list2.Add((System.Int32)reader.ReadInt32());
                                } while(reader.TryReadFieldHeader(fieldNumber));
                                int[] local1;
                                // A null existing array counts as length zero, so the first batch
                                // of n values produces an array of exactly n.
                                if ((local1 = oldValue2) == null)
                                {
                                    num = 0;
                                }
                                else
                                {
                                    num = local1.Length;
                                }
                                // Reusing fieldNumber as the old array length does not disturb the
                                // outer loop, because the while condition assigns it afresh before
                                // testing it.
                                fieldNumber = num;
                                // Values are appended, not replaced. For example, with existing
                                // craftIds [4, 9] and three incoming values, num is 2 and the new
                                // array has length 5; the old items fill indexes 0 and 1 and the
                                // list fills indexes 2 to 4.
                                newValue2 = new System.Int32[(num + list2.Count)];
                                if (fieldNumber != 0)
                                {
                                    oldValue2.CopyTo(newValue2, 0);
                                }
                                // The list is copied at an offset equal to the old length, so it
                                // lands directly after the preserved elements.
                                list2.CopyTo(newValue2, fieldNumber);
                                if (newValue2 != null)
                                {
                                    obj.craftIds = newValue2;
                                }
                            }
                            else
                            {
                                // StartSubItem reads the packed block's length and limits the
                                // reader to it. HasSubValue keeps returning true only while bytes
                                // remain inside that block.
                                SubItemToken subReader = ProtoBuf.ProtoReader.StartSubItem(reader);
                                int[] oldValue3 = (System.Int32[])obj.craftIds;
                                int[] newValue3;
                                System.Collections.Generic.List<System.Int32> list3 = new System.Collections.Generic.List<System.Int32>();
		                        while (ProtoBuf.ProtoReader.HasSubValue(WireType.Variant, reader))
                                {
                                    // Each iteration decodes one varint from the packed payload.
                                    // There are no per-element headers inside a packed block.
                                    list3.Add((System.Int32)reader.ReadInt32());
		                        }
		                        // Closing the sub-item with the same token returns the reader to
		                        // the enclosing message. It must happen before the next header is
		                        // read by the outer loop.
		                        ProtoBuf.ProtoReader.EndSubItem(subReader, reader);
                                int[] local2;
                                if ((local2 = oldValue3) == null)
                                {
                                    num = 0;
                                }
                                else
                                {
                                    num = local2.Length;
                                }
                                fieldNumber = num;
                                // Same append rule as the unpacked branch. A packed block arriving
                                // after earlier unpacked values extends the array rather than
                                // replacing it, so mixed encodings of tag 2 combine in stream
                                // order.
                                newValue3 = new System.Int32[num + list3.Count];
                                if (fieldNumber != 0)
                                {
                                    oldValue3.CopyTo(newValue3, 0);
                                }
                                list3.CopyTo(newValue3, fieldNumber);
                                if (newValue3 != null)
                                {
                                    obj.craftIds = newValue3;
                                }
                            }
                            break;
                        }
                    case 3:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.CellBoard.CellCraftQueueMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            // Tags 3 and 4 are plain overwrite scalars. Nothing here compares
                            // initialQueueSlots with maxQueueSlots, so any pair of int32 values is
                            // accepted as read.
                            num = (System.Int32)reader.ReadInt32();
                            obj.initialQueueSlots = num;
                            break;
                        }
                    case 4:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.CellBoard.CellCraftQueueMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            num = (System.Int32)reader.ReadInt32();
                            obj.maxQueueSlots = num;
                            break;
                        }
                    case 5:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.CellBoard.CellCraftQueueMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            // The current unlockCosts, which may be null, is handed to the nested
                            // Read so that it can fill the given object. The compile-time type of
                            // oldValue4 selects the matching static Read overload.
                            Belsavel.Currency.IntToCostMessageDictionaryMessage oldValue4 = (Belsavel.Currency.IntToCostMessageDictionaryMessage)obj.unlockCosts;
                            token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            Belsavel.Currency.IntToCostMessageDictionaryMessage newValue4 = Read(oldValue4, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            Belsavel.Currency.IntToCostMessageDictionaryMessage newValue5 = newValue4;
                            // Only a non-null result is stored, so this case never clears an
                            // unlockCosts that was already set.
                            if (newValue5 != null)
                            {
                                obj.unlockCosts = newValue5;
                            }
                            break;
                        }
                    default:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.CellBoard.CellCraftQueueMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            // Unknown tags are skipped according to their wire type, so streams
                            // with extra fields still decode. Because obj is created first, a
                            // message made only of unknown fields comes back as an empty instance,
                            // not null.
                            reader.SkipField();
                            break;
                        }
                }
            }
            // Reached with obj still null only when the caller passed null and the message or
            // sub-item held no fields at all.
            if (obj==null)
            {
                obj = new Belsavel.CellBoard.CellCraftQueueMessage();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            return obj;
		}
		/// <summary>
		/// Encodes a crafting-queue message. obj must be non-null, since GetType is called on it
		/// first. The exact-type test makes a subclass instance throw through
		/// ThrowUnexpectedSubtype instead of being written as the base type.
		/// </summary>
		static void Write(Belsavel.CellBoard.CellCraftQueueMessage obj, ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType()!=typeof(Belsavel.CellBoard.CellCraftQueueMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.CellBoard.CellCraftQueueMessage), obj.GetType());
            }
            System.Int32 _num = (System.Int32)(obj.itemId);

            // Scalar tags are written even when their value is zero, so tags 1, 3 and 4 always
            // appear. Under the protobuf varint encoding, a negative int32 takes ten bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32((System.Int32)_num, writer);
            System.Int32[] _2_ = (System.Int32[])(obj.craftIds);
            if (_2_!=null)
            {
            // Each element gets its own tag-2 Variant header, the unpacked form. A null array and
            // an empty array both write nothing, so a reader cannot tell them apart.
            foreach (System.Int32 _2__elem in _2_)
            {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32((System.Int32)_2__elem, writer);
            }
            };

            System.Int32 __num1 = (System.Int32)(obj.initialQueueSlots);

            ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32((System.Int32)__num1, writer);
            System.Int32 __num2 = (System.Int32)(obj.maxQueueSlots);

            ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32((System.Int32)__num2, writer);
            Belsavel.Currency.IntToCostMessageDictionaryMessage __3_ = (Belsavel.Currency.IntToCostMessageDictionaryMessage)(obj.unlockCosts);
            // A null unlockCosts is left out entirely. Otherwise it is framed as length-delimited
            // tag 5, and EndSubItem settles the length once the nested Write has emitted only the
            // inner fields.
            if (__3_!=null)
            {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(__3_, writer);
            Write(__3_, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            };
        }
		/// <summary>
		/// Decodes a board item definition using the same rules as the queue reader: lazy creation,
		/// overwriting scalars, appending arrays and passing nested messages through. It handles
		/// tags 1 through 34 plus 10000 and skips any other tag.
		/// </summary>
		static Belsavel.Items.CellBoardItemMessage Read(Belsavel.Items.CellBoardItemMessage obj, ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                int num;
                System.String str;
                // Typed scratch locals declared once for all cases. Each case uses only those that
                // match its field's type.
                System.String[] oldValue, newValue;
                System.Collections.Generic.List<System.String> list;
                Belsavel.Items.ItemPartMessage[] oldValue1, newValue1;
                System.Collections.Generic.List<Belsavel.Items.ItemPartMessage> list1;
                SubItemToken token;
                Belsavel.Items.RewardItemMessage value;
                long num1;
                Belsavel.Items.EntityMessage[] oldValue2, newValue2;
                System.Collections.Generic.List<Belsavel.Items.EntityMessage> list2;
                System.Boolean flag;
                Belsavel.Currency.GameCurrencyAmountGroupMessage value1;
                Belsavel.Items.StorageItemMessage value2;
                switch (fieldNumber)
                {
                    case 1:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.Items.CellBoardItemMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            num = (System.Int32)reader.ReadInt32();
                            // Like most tags below, tag 1 is a plain int32 scalar. Each read
                            // replaces the field, so duplicates resolve to the last occurrence.
                            obj.category = num;
                            break;
                        }
                    case 2:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.Items.CellBoardItemMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            num = (System.Int32)reader.ReadInt32();
                            obj.subCategory = num;
                            break;
                        }
                    case 3:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.Items.CellBoardItemMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            num = (System.Int32)reader.ReadInt32();
                            obj.width = num;
                            break;
                        }
                    case 4:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.Items.CellBoardItemMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            num = (System.Int32)reader.ReadInt32();
                            obj.height = num;
                            break;
                        }
                    case 5:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.Items.CellBoardItemMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            // Repeated strings have no packed form, so this case reads one string
                            // per header. Adjacent repeats are gathered with TryReadFieldHeader
                            // before they are appended after any existing behaviours.
                            oldValue = (System.String[])obj.behaviours;
                            list = new System.Collections.Generic.List<System.String>();
                            fieldNumber = reader.FieldNumber;
                            do
                            {
                                list.Add((System.String)reader.ReadString());
                            } while(reader.TryReadFieldHeader(fieldNumber));
                            System.String[] local3 = oldValue;
                            if ((local3 = oldValue) == null)
                            {
                                num = 0;
                            }
                            else
                            {
                                num = local3.Length;
                            }
                            // For example, an item that already has two behaviours and receives
                            // one more gets num = 2 and a new array of length 3, with the new
                            // string at index 2.
                            fieldNumber = num;
                            newValue = new System.String[(num + list.Count)];
                            if (fieldNumber != 0)
                            {
                                oldValue.CopyTo(newValue, 0);
                            }
                            list.CopyTo(newValue, fieldNumber);
                            if (newValue != null)
                            {
                                obj.behaviours = newValue;
                            }
                            break;
                        }
                    case 6:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.Items.CellBoardItemMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            num = (System.Int32)reader.ReadInt32();
                            obj.maturity = num;
                            break;
                        }
                    case 7:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.Items.CellBoardItemMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            num = (System.Int32)reader.ReadInt32();
                            obj.minLevel = num;
                            break;
                        }
                    case 8:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.Items.CellBoardItemMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            num = (System.Int32)reader.ReadInt32();
                            obj.income = num;
                            break;
                        }
                    case 9:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.Items.CellBoardItemMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            num = (System.Int32)reader.ReadInt32();
                            obj.sellingPrice = num;
                            break;
                        }
                    case 10:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.Items.CellBoardItemMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            // Tags 10, 21, 25 and 32 are strings. Each is stored only when
                            // ReadString yields a non-null value; otherwise the previous text is
                            // kept.
                            str = reader.ReadString();
                            if (str!=null)
                            {
                                obj.thumbnail = str;
                            }
                            break;
                        }
                    case 11:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.Items.CellBoardItemMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            num = (System.Int32)reader.ReadInt32();
                            obj.cost = num;
                            break;
                        }
                    case 12:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.Items.CellBoardItemMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            num = (System.Int32)reader.ReadInt32();
                            obj.favorCost = num;
                            break;
                        }
                    case 13:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.Items.CellBoardItemMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            // Each part is decoded into a fresh instance, because null is passed
                            // to the nested Read. Incoming parts therefore never merge into
                            // existing elements; they are appended as new entries after the
                            // existing array.
                            oldValue1 = (Belsavel.Items.ItemPartMessage[])obj.parts;
                            list1 = new System.Collections.Generic.List<Belsavel.Items.ItemPartMessage>();
                            fieldNumber = reader.FieldNumber;
                            do
                            {
                                System.Collections.Generic.List<Belsavel.Items.ItemPartMessage> localList = list1;
                                // Every element is its own length-delimited sub-item, so the
                                // StartSubItem and EndSubItem pair wraps each nested Read
                                // individually inside the loop. The token variable is overwritten
                                // on each pass only after the previous pair has closed.
                                token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                Belsavel.Items.ItemPartMessage bufValue = Read((Belsavel.Items.ItemPartMessage)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                localList.Add((Belsavel.Items.ItemPartMessage)bufValue);
                            } while(reader.TryReadFieldHeader(fieldNumber));
                            Belsavel.Items.ItemPartMessage[] local4 = oldValue1;
                            if ((local4 = oldValue1) == null)
                            {
                                num = 0;
                            }
                            else
                            {
                                num = local4.Length;
                            }
                            fieldNumber = num;
                            // With three existing parts and two incoming, num is 3, newValue1 has
                            // length 5, and the two new parts occupy indexes 3 and 4.
                            newValue1 = new Belsavel.Items.ItemPartMessage[(num + list1.Count)];
                            if (fieldNumber != 0)
                            {
                                oldValue1.CopyTo(newValue1, 0);
                            }
                            list1.CopyTo(newValue1, fieldNumber);
                            if (newValue1 != null)
                            {
                                obj.parts = newValue1;
                            }
                            break;
                        }
                    case 14:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.Items.CellBoardItemMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            num = (System.Int32)reader.ReadInt32();
                            obj.requirementItemId = num;
                            break;
                        }
                    case 15:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.Items.CellBoardItemMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            num = (System.Int32)reader.ReadInt32();
                            obj.group = num;
                            break;
                        }
                    case 16:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.Items.CellBoardItemMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            num = (System.Int32)reader.ReadInt32();
                            obj.subgroup = num;
                            break;
                        }
                    case 17:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.Items.CellBoardItemMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            // Unlike the array elements, the single rewardItem is passed to the
                            // nested Read as its starting object. A second tag-17 block is
                            // therefore read against the instance already held instead of a new
                            // one.
                            Belsavel.Items.RewardItemMessage oldValue3 = (Belsavel.Items.RewardItemMessage)obj.rewardItem;
                            token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            Belsavel.Items.RewardItemMessage newValue3 = Read(oldValue3, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            value = newValue3;
                            if (value!=null)
                            {
                                obj.rewardItem = value;
                            }
                            break;
                        }
                    case 18:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.Items.CellBoardItemMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            num = (System.Int32)reader.ReadInt32();
                            obj.flags = num;
                            break;
                        }
                    case 19:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.Items.CellBoardItemMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            num = (System.Int32)reader.ReadInt32();
                            obj.buildMaturity = num;
                            break;
                        }
                    case 20:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.Items.CellBoardItemMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            num = (System.Int32)reader.ReadInt32();
                            obj.presaleCost = num;
                            break;
                        }
                    case 21:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.Items.CellBoardItemMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            str = reader.ReadString();
                            if (str!=null)
                            {
                                obj.prefabName = str;
                            }
                            break;
                        }
                    case 22:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.Items.CellBoardItemMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            num = (System.Int32)reader.ReadInt32();
                            obj.buildFertilizeCost = num;
                            break;
                        }
                    case 23:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.Items.CellBoardItemMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            num = (System.Int32)reader.ReadInt32();
                            obj.maxAllowed = num;
                            break;
                        }
                    case 24:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.Items.CellBoardItemMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            num = (System.Int32)reader.ReadInt32();
                            obj.storageType = num;
                            break;
                        }
                    case 25:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.Items.CellBoardItemMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            str = reader.ReadString();
                            if (str!=null)
                            {
                                obj.interactiveThumbnail = str;
                            }
                            break;
                        }
                    case 26:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.Items.CellBoardItemMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            // Same append-only handling as parts: each entity is read from its own
                            // sub-item into a new instance, and the batch is added after any
                            // entities already held.
                            oldValue2 = (Belsavel.Items.EntityMessage[])obj.entities;
                            list2 = new System.Collections.Generic.List<Belsavel.Items.EntityMessage>();
                            fieldNumber = reader.FieldNumber;
                            do
                            {
                                System.Collections.Generic.List<Belsavel.Items.EntityMessage> localList = list2;
                                token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                Belsavel.Items.EntityMessage bufValue = Read((Belsavel.Items.EntityMessage)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                localList.Add((Belsavel.Items.EntityMessage)bufValue);
                            } while(reader.TryReadFieldHeader(fieldNumber));
                            Belsavel.Items.EntityMessage[] local5 = oldValue2;
                            if ((local5 = oldValue2) == null)
                            {
                                num = 0;
                            }
                            else
                            {
                                num = local5.Length;
                            }
                            fieldNumber = num;
                            newValue2 = new Belsavel.Items.EntityMessage[(num + list2.Count)];
                            if (fieldNumber != 0)
                            {
                                oldValue2.CopyTo(newValue2, 0);
                            }
                            list2.CopyTo(newValue2, fieldNumber);
                            if (newValue2 != null)
                            {
                                obj.entities = newValue2;
                            }
                            break;
                        }
                    case 27:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.Items.CellBoardItemMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            num = (System.Int32)reader.ReadInt32();
                            // In this message the item id arrives under tag 27, while the queue
                            // message writes its itemId under tag 1 and the cell record under tag
                            // 8. Tag numbers are chosen per message type and cannot be swapped
                            // between them.
                            obj.itemId = num;
                            break;
                        }
                    case 28:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.Items.CellBoardItemMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            // Tags 28 and 29 carry 64-bit values, read with ReadInt64 into the
                            // long local num1 so the full signed 64-bit range is kept.
                            num1 = (System.Int64)reader.ReadInt64();
                            obj.releaseStartTime = num1;
                            break;
                        }
                    case 29:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.Items.CellBoardItemMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            num1 = (System.Int64)reader.ReadInt64();
                            obj.releaseEndTime = num1;
                            break;
                        }
                    case 30:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.Items.CellBoardItemMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            // Tag 30 is the only boolean field in this message. It is read as a
                            // varint through ReadBoolean and stored directly.
                            flag = reader.ReadBoolean();
                            obj.isLimitedTimeItem = flag;
                            break;
                        }
                    case 31:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.Items.CellBoardItemMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            // Tags 31, 33 and 34 share one type and one pattern. Each passes its
                            // own current group to the nested Read and stores the result only when
                            // it is non-null, so the three groups never overwrite one another.
                            Belsavel.Currency.GameCurrencyAmountGroupMessage oldValue4 = (Belsavel.Currency.GameCurrencyAmountGroupMessage)obj.costCurrencyGroup;
                            token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            Belsavel.Currency.GameCurrencyAmountGroupMessage newValue4 = Read(oldValue4, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            value1 = newValue4;
                            if (value1!=null)
                            {
                                obj.costCurrencyGroup = value1;
                            }
                            break;
                        }
                    case 32:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.Items.CellBoardItemMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            str = reader.ReadString();
                            if (str!=null)
                            {
                                obj.namePlural = str;
                            }
                            break;
                        }
                    case 33:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.Items.CellBoardItemMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            Belsavel.Currency.GameCurrencyAmountGroupMessage oldValue5 = (Belsavel.Currency.GameCurrencyAmountGroupMessage)obj.fertilizeCostCurrencyGroup;
                            token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            Belsavel.Currency.GameCurrencyAmountGroupMessage newValue5 = Read(oldValue5, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            Belsavel.Currency.GameCurrencyAmountGroupMessage value3 = newValue5;
                            if (value3!=null)
                            {
                                obj.fertilizeCostCurrencyGroup = value3;
                            }
                            break;
                        }
                    case 34:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.Items.CellBoardItemMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            Belsavel.Currency.GameCurrencyAmountGroupMessage oldValue6 = (Belsavel.Currency.GameCurrencyAmountGroupMessage)obj.rewardCurrencyGroup;
                            token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            Belsavel.Currency.GameCurrencyAmountGroupMessage newValue6 = Read(oldValue6, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            Belsavel.Currency.GameCurrencyAmountGroupMessage value4 = newValue6;
                            if (value4!=null)
                            {
                                obj.rewardCurrencyGroup = value4;
                            }
                            break;
                        }
                    // Tag 10000 lies far above the others. Its protobuf header, (10000 << 3) | 2 =
                    // 80002, needs three varint bytes instead of one, but otherwise it is handled
                    // like the other nested messages.
                    case (Int32)(10000):
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.Items.CellBoardItemMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            Belsavel.Items.StorageItemMessage oldValue7 = (Belsavel.Items.StorageItemMessage)obj.storage;
                            token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            Belsavel.Items.StorageItemMessage newValue7 = Read(oldValue7, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            value2 = newValue7;
                            if (value2!=null)
                            {
                                obj.storage = value2;
                            }
                            break;
                        }
                    default:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.Items.CellBoardItemMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            // Any tag not listed above, including numbers between 34 and 10000, is
                            // skipped without being stored.
                            reader.SkipField();
                            break;
                        }
                }
            }
            // Guarantees a non-null return when the caller passed null and the stream carried no
            // fields.
            if (obj==null)
            {
                obj = new Belsavel.Items.CellBoardItemMessage();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            return obj;
		}
		/// <summary>
		/// Decodes a cell change event. Tag 1 is a nested ChangeEventMessage read into the existing
		/// one, and tag 2 is the cell id as an unsigned 64-bit varint.
		/// </summary>
		static Belsavel.Core.ChangeEvents.CellChangeEventMessage Read(Belsavel.Core.ChangeEvents.CellChangeEventMessage obj, ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                SubItemToken token;
                System.UInt64 num1;
                switch (fieldNumber)
                {
                    case 1:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.Core.ChangeEvents.CellChangeEventMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // The existing ChangeEventMessage is passed through, so repeated tag-1
                            // blocks are read against the same object rather than each replacing
                            // it.
                            Belsavel.Core.ChangeEvents.ChangeEventMessage bufValue = Read((Belsavel.Core.ChangeEvents.ChangeEventMessage)obj.ChangeEventMessage, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            Belsavel.Core.ChangeEvents.ChangeEventMessage value = (Belsavel.Core.ChangeEvents.ChangeEventMessage)bufValue;
                            if (value!=null)
                            {
                                obj.ChangeEventMessage = value;
                            }
                            break;
                        }
                    case 2:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.Core.ChangeEvents.CellChangeEventMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            // ReadUInt64 keeps the full unsigned range. Cell ids above the signed
                            // 64-bit maximum therefore round-trip with the matching WriteUInt64
                            // below.
                            num1 = (System.UInt64)reader.ReadUInt64();
                            obj.cellId = num1;
                            break;
                        }
                    default:
                        {
                            if (obj==null)
                            {
                                obj = new Belsavel.Core.ChangeEvents.CellChangeEventMessage();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            // Unknown tags are skipped, so a change event carrying extra fields
                            // still yields its cellId and nested message.
                            reader.SkipField();
                            break;
                        }
                }
            }
            if (obj==null)
            {
                obj = new Belsavel.Core.ChangeEvents.CellChangeEventMessage();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            return obj;
		}
		/// <summary>
		/// Encodes a cell change event. Subclass instances are rejected before anything is written,
		/// so an exception leaves no partial fields from this method in the output.
		/// </summary>
		static void Write(Belsavel.Core.ChangeEvents.CellChangeEventMessage obj, ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType()!=typeof(Belsavel.Core.ChangeEvents.CellChangeEventMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.CellChangeEventMessage), obj.GetType());
            }
            Belsavel.Core.ChangeEvents.ChangeEventMessage __ChangeEventMessage = (Belsavel.Core.ChangeEvents.ChangeEventMessage)(obj.ChangeEventMessage);
            // A null ChangeEventMessage leaves out tag 1 entirely. The cellId in tag 2 is always
            // written, even when it is zero.
            if (__ChangeEventMessage!=null)
            {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // The nested event is framed as length-delimited tag 1. The Write overload for
            // ChangeEventMessage runs inside the token pair so that its bytes are counted in the
            // prefix.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(__ChangeEventMessage, writer);
            Write(__ChangeEventMessage, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }System.UInt64 __num = (System.UInt64)(obj.cellId);

            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt64((System.UInt64)__num, writer);
        }
		/// <summary>
		/// Encodes a cell record with twelve scalar fields and no null or default checks, so even a
		/// default cell writes every tag. Only field types vary: unsigned and signed 64-bit
		/// varints, int32 varints and one float.
		/// </summary>
		static void Write(Belsavel.CellBoard.CellMessage obj, ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType()!=typeof(Belsavel.CellBoard.CellMessage))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.CellBoard.CellMessage), obj.GetType());
            }
            System.UInt64 _num = (System.UInt64)(obj.cellId);

            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt64((System.UInt64)_num, writer);
            // x, z, rotation and state go out as int32 varints. A negative value in any of them
            // costs ten bytes instead of one to five.
            System.Int32 __num1 = (System.Int32)(obj.x);

            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32((System.Int32)__num1, writer);
            System.Int32 __num2 = (System.Int32)(obj.z);

            ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32((System.Int32)__num2, writer);
            System.Int32 __num3 = (System.Int32)(obj.rotation);

            ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32((System.Int32)__num3, writer);
            System.Int32 __num4 = (System.Int32)(obj.state);

            ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32((System.Int32)__num4, writer);
            // startTime is written with WriteInt64 as a 64-bit varint, so values beyond the int32
            // range are kept intact.
            System.Int64 __num5 = (System.Int64)(obj.startTime);

            ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64((System.Int64)__num5, writer);
            System.Int32 __num6 = (System.Int32)(obj.flags);

            ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32((System.Int32)__num6, writer);
            System.Int32 __num7 = (System.Int32)(obj.itemId);

            ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32((System.Int32)__num7, writer);
            System.Int32 __num8 = (System.Int32)(obj.secondaryItemId);

            ProtoBuf.ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32((System.Int32)__num8, writer);
            System.Int32 __num9 = (System.Int32)(obj.craftId);

            ProtoBuf.ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32((System.Int32)__num9, writer);
            // artOffsetY is a float, so it goes out as a fixed four-byte value with the Fixed32
            // wire type rather than as a varint. The tag numbers continue at 13 after craftId's
            // 10.
            System.Single __13_ = (System.Single)(obj.artOffsetY);

            ProtoBuf.ProtoWriter.WriteFieldHeader(13, WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle((System.Single)__13_, writer);
            System.Int32 __num10 = (System.Int32)(obj.limitedTimeSpaceId);

            // The last tag, 14, is a plain int32 varint. Tags stay in ascending order throughout,
            // matching the order in which the other Write methods emit fields.
            ProtoBuf.ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32((System.Int32)__num10, writer);
        }
	}
}
