/*
 * Hand-written protobuf-net encode and decode routines for several store-related message types,
 * kept as static Write/Read overload pairs inside the GarnoLor type model. Each Write first
 * rejects subclasses. It then emits each field as a header plus a value in ascending field-number
 * order, and hands nested messages to the matching Write overload inside a length-prefixed
 * sub-item. Each Read loops over field headers until the current message or sub-item ends. It
 * creates the target object only when it first needs it and registers that object with NoteObject,
 * merging into a passed-in instance instead of replacing it. Nested messages are read through the
 * matching Read overload between StartSubItem and EndSubItem, and unknown field numbers are
 * skipped.
 */
#pragma warning disable 1591
#pragma warning disable 0162

#region Namespace imports
using System;
using System.Collections.Generic;
using System.Runtime;
using ProtoBuf;
using ProtoBuf.Meta;
#endregion


namespace Belsavel.Core.Protobuf
{
	public sealed partial class GarnoLor : ProtoBuf.Meta.TypeModel
	{
		/// <summary>
		/// Decodes a StoreCellChangeEventMessage from b, filling a when the caller passes one
		/// (merge) or building a new one otherwise. Field 1 is the only known field, a
		/// length-delimited CellChangeEventMessage; every other field number is skipped. The result
		/// is never null: even a zero-length message yields a fresh instance.
		/// </summary>
		private static Belsavel.Core.ChangeEvents.StoreCellChangeEventMessage Read(Belsavel.Core.ChangeEvents.StoreCellChangeEventMessage a, ProtoBuf.ProtoReader b)
		{
			int num;
			// ReadFieldHeader returns the next field number, or 0 once the current message or
			// sub-item's bytes are used up, so this loop stops exactly at the end of this message
			// and not at the end of the whole stream.
			while ((num = b.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				// Unknown field numbers are not an error: their bytes are skipped so data carrying
				// extra fields still decodes. The instance is still created first, so a message
				// made only of unknown fields comes back as an empty object rather than null.
				default:
					if (a == null)
					{
						Belsavel.Core.ChangeEvents.StoreCellChangeEventMessage storeCellChangeEventMessage = new Belsavel.Core.ChangeEvents.StoreCellChangeEventMessage();
						// NoteObject is called straight after construction, before any field is
						// filled, so the reader can record the new object (protobuf-net uses this
						// for objects tracked by reference).
						ProtoReader.NoteObject(storeCellChangeEventMessage, b);
						a = storeCellChangeEventMessage;
					}
					b.SkipField();
					continue;
				case 1:
				    {
				        if (a == null)
				        {
				            Belsavel.Core.ChangeEvents.StoreCellChangeEventMessage storeCellChangeEventMessage2 = new Belsavel.Core.ChangeEvents.StoreCellChangeEventMessage();
				            ProtoReader.NoteObject(storeCellChangeEventMessage2, b);
				            a = storeCellChangeEventMessage2;
				        }
				        // The existing nested value is handed to the nested Read, so if field 1
				        // appears twice in the stream, the second occurrence merges into the first
				        // object rather than replacing it, following protobuf merge rules.
				        Belsavel.Core.ChangeEvents.CellChangeEventMessage cellChangeEventMessage = a.cellChangeEventMessage;
				        // StartSubItem consumes the length prefix and limits the reader to the
				        // nested message's bytes. EndSubItem with the same token must follow so
				        // the outer limit is restored and the outer loop resumes after the nested
				        // data.
				        SubItemToken subItemToken = ProtoReader.StartSubItem(b);
				        Belsavel.Core.ChangeEvents.CellChangeEventMessage cellChangeEventMessage2 = Read(cellChangeEventMessage, b);
				        ProtoReader.EndSubItem(subItemToken, b);
				        // The assignment happens only for a non-null result, so a null from the
				        // nested Read leaves whatever value a already held.
				        if (cellChangeEventMessage2 != null)
				        {
				            a.cellChangeEventMessage = cellChangeEventMessage2;
				        }
				        continue;
				    }
				}
			}
			// Reached when the loop ran zero times (an empty message) and no branch created an
			// object. This guarantees the caller never gets null back.
			if (a == null)
			{
				Belsavel.Core.ChangeEvents.StoreCellChangeEventMessage storeCellChangeEventMessage3 = new Belsavel.Core.ChangeEvents.StoreCellChangeEventMessage();
				ProtoReader.NoteObject(storeCellChangeEventMessage3, b);
				a = storeCellChangeEventMessage3;
			}
			return a;
		}


		
		/// <summary>
		/// Encodes a StoreCellCraftQueueItemChangeEventMessage: the nested CellChangeEventMessage
		/// as field 1, then craftId, productItemId, productItemQuantity and slotIndex as varint
		/// fields 2 to 5. The matching Read below uses the same numbers, so any renumbering must
		/// change both together.
		/// </summary>
		private static void @Write(Belsavel.CellBoard.StoreCellCraftQueueItemChangeEventMessage a, ProtoBuf.ProtoWriter b)
		{
		    // Only the exact type is accepted. An instance of a subclass would have its extra
		    // members silently dropped, so ThrowUnexpectedSubtype throws instead and nothing is
		    // written.
		    if (a.GetType() != typeof(Belsavel.CellBoard.StoreCellCraftQueueItemChangeEventMessage))
		    {
		        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.CellBoard.StoreCellCraftQueueItemChangeEventMessage), a.GetType());
		    }
		    Belsavel.Core.ChangeEvents.CellChangeEventMessage cellChangeEventMessage = a.cellChangeEventMessage;
		    // A null nested message writes nothing for field 1, and on reading back the property
		    // keeps whatever the new object's default is.
		    if (cellChangeEventMessage != null)
		    {
		        // WireType.String is the length-delimited wire type, used for nested messages as
		        // well as text. The header byte here is (1 << 3) | 2 = 0x0A.
		        ProtoWriter.WriteFieldHeader(1, WireType.String, b);
		        // The token ties StartSubItem to EndSubItem so the nested message's length prefix
		        // can be filled in once its bytes are known. The nested Write must run strictly
		        // between the two calls.
		        SubItemToken subItemToken = ProtoWriter.StartSubItem(cellChangeEventMessage, b);
		        Write(cellChangeEventMessage, b);
		        ProtoWriter.EndSubItem(subItemToken, b);
		    }
		    // The integer fields are written unconditionally, including zeros. For example,
		    // craftId 0 still produces header 0x10 followed by 0x00, so a reader always sees an
		    // explicit value.
		    int craftId = a.craftId;
		    ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
		    ProtoWriter.WriteInt32(craftId, b);
		    int productItemId = a.productItemId;
		    ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
		    ProtoWriter.WriteInt32(productItemId, b);
		    int productItemQuantity = a.productItemQuantity;
		    ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
		    ProtoWriter.WriteInt32(productItemQuantity, b);
		    // Worked example: slotIndex 5 is written as header (5 << 3) | 0 = 0x28 then 0x05; a
		    // value of 300 would take two varint bytes, 0xAC 0x02. Negative int32 values take ten
		    // varint bytes under the protobuf encoding.
		    int slotIndex = a.slotIndex;
		    ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
		    ProtoWriter.WriteInt32(slotIndex, b);
		}

		
		/// <summary>
		/// Decodes a StoreCellCraftQueueItemChangeEventMessage, merging into a when given. The
		/// nested if/else chain is a switch on the field number: 1 is the nested
		/// CellChangeEventMessage, 2 to 5 are the ints, and anything else is skipped. If a scalar
		/// field repeats, the last value read wins.
		/// </summary>
		private static Belsavel.CellBoard.StoreCellCraftQueueItemChangeEventMessage Read(Belsavel.CellBoard.StoreCellCraftQueueItemChangeEventMessage a, ProtoBuf.ProtoReader b)
		{
		    int num;
		    while ((num = b.ReadFieldHeader()) > 0)
		    {
		        // The field number is copied once and then compared against 1, 2, 3, 4 and 5 in
		        // turn. The innermost else branch, reached when none match, is the unknown-field
		        // path.
		        int num2 = num;
		        if (num2 != 1)
		        {
		            if (num2 != 2)
		            {
		                if (num2 != 3)
		                {
		                    if (num2 != 4)
		                    {
		                        if (num2 != 5)
		                        {
		                            // Unknown field: the object is created first so the result is
		                            // non-null even if only unknown fields arrive, then the
		                            // field's bytes are skipped according to its wire type.
		                            if (a == null)
		                            {
		                                Belsavel.CellBoard.StoreCellCraftQueueItemChangeEventMessage storeCellCraftQueueItemChangeEventMessage = new Belsavel.CellBoard.StoreCellCraftQueueItemChangeEventMessage();
		                                ProtoReader.NoteObject(storeCellCraftQueueItemChangeEventMessage, b);
		                                a = storeCellCraftQueueItemChangeEventMessage;
		                            }
		                            b.SkipField();
		                        }
		                        else
		                        {
		                            if (a == null)
		                            {
		                                Belsavel.CellBoard.StoreCellCraftQueueItemChangeEventMessage storeCellCraftQueueItemChangeEventMessage2 = new Belsavel.CellBoard.StoreCellCraftQueueItemChangeEventMessage();
		                                ProtoReader.NoteObject(storeCellCraftQueueItemChangeEventMessage2, b);
		                                a = storeCellCraftQueueItemChangeEventMessage2;
		                            }
		                            // Field 5 goes to slotIndex. ReadInt32 decodes according to
		                            // the wire type in the header just read, so the field must
		                            // have been written as an int32-compatible value.
		                            int num3 = b.ReadInt32();
		                            a.slotIndex = num3;
		                        }
		                    }
		                    else
		                    {
		                        if (a == null)
		                        {
		                            Belsavel.CellBoard.StoreCellCraftQueueItemChangeEventMessage storeCellCraftQueueItemChangeEventMessage3 = new Belsavel.CellBoard.StoreCellCraftQueueItemChangeEventMessage();
		                            ProtoReader.NoteObject(storeCellCraftQueueItemChangeEventMessage3, b);
		                            a = storeCellCraftQueueItemChangeEventMessage3;
		                        }
		                        // Field 4 goes to productItemQuantity.
		                        int num4 = b.ReadInt32();
		                        a.productItemQuantity = num4;
		                    }
		                }
		                else
		                {
		                    if (a == null)
		                    {
		                        Belsavel.CellBoard.StoreCellCraftQueueItemChangeEventMessage storeCellCraftQueueItemChangeEventMessage4 = new Belsavel.CellBoard.StoreCellCraftQueueItemChangeEventMessage();
		                        ProtoReader.NoteObject(storeCellCraftQueueItemChangeEventMessage4, b);
		                        a = storeCellCraftQueueItemChangeEventMessage4;
		                    }
		                    // Field 3 goes to productItemId.
		                    int num5 = b.ReadInt32();
		                    a.productItemId = num5;
		                }
		            }
		            else
		            {
		                if (a == null)
		                {
		                    Belsavel.CellBoard.StoreCellCraftQueueItemChangeEventMessage storeCellCraftQueueItemChangeEventMessage5 = new Belsavel.CellBoard.StoreCellCraftQueueItemChangeEventMessage();
		                    ProtoReader.NoteObject(storeCellCraftQueueItemChangeEventMessage5, b);
		                    a = storeCellCraftQueueItemChangeEventMessage5;
		                }
		                // Field 2 goes to craftId.
		                int num6 = b.ReadInt32();
		                a.craftId = num6;
		            }
		        }
		        else
		        {
		            if (a == null)
		            {
		                Belsavel.CellBoard.StoreCellCraftQueueItemChangeEventMessage storeCellCraftQueueItemChangeEventMessage6 = new Belsavel.CellBoard.StoreCellCraftQueueItemChangeEventMessage();
		                ProtoReader.NoteObject(storeCellCraftQueueItemChangeEventMessage6, b);
		                a = storeCellCraftQueueItemChangeEventMessage6;
		            }
		            // Field 1 passes the current nested object in, so repeated occurrences merge
		            // into one CellChangeEventMessage, bounded by StartSubItem and EndSubItem.
		            Belsavel.Core.ChangeEvents.CellChangeEventMessage cellChangeEventMessage = a.cellChangeEventMessage;
		            SubItemToken subItemToken = ProtoReader.StartSubItem(b);
		            Belsavel.Core.ChangeEvents.CellChangeEventMessage cellChangeEventMessage2 = Read(cellChangeEventMessage, b);
		            ProtoReader.EndSubItem(subItemToken, b);
		            if (cellChangeEventMessage2 != null)
		            {
		                a.cellChangeEventMessage = cellChangeEventMessage2;
		            }
		        }
		    }
		    // An empty message leaves a null here; a default object is created so the method never
		    // returns null.
		    if (a == null)
		    {
		        Belsavel.CellBoard.StoreCellCraftQueueItemChangeEventMessage storeCellCraftQueueItemChangeEventMessage7 = new Belsavel.CellBoard.StoreCellCraftQueueItemChangeEventMessage();
		        ProtoReader.NoteObject(storeCellCraftQueueItemChangeEventMessage7, b);
		        a = storeCellCraftQueueItemChangeEventMessage7;
		    }
		    return a;
		}


		
		/// <summary>
		/// Encodes a StoreGlobalCraftChangeEventMessage. Its first field carries a plain
		/// ChangeEventMessage rather than a CellChangeEventMessage, and it has an extra
		/// craftQueueId at field 2. That shifts craftId, productItemId, productItemQuantity and
		/// slotIndex to fields 3 to 6, so the two craft messages are not wire-compatible despite
		/// similar members.
		/// </summary>
		private static void @Write(Belsavel.GlobalCraftQueue.StoreGlobalCraftChangeEventMessage a, ProtoBuf.ProtoWriter b)
		{
		    // Exact-type check as in the other Write methods: a subclass would lose its extra
		    // data, so it is rejected before any bytes are written.
		    if (a.GetType() != typeof(Belsavel.GlobalCraftQueue.StoreGlobalCraftChangeEventMessage))
		    {
		        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.GlobalCraftQueue.StoreGlobalCraftChangeEventMessage), a.GetType());
		    }
		    // The nested ChangeEventMessage is written only when present, as a length-delimited
		    // sub-item whose bytes are produced by the ChangeEventMessage Write overload.
		    Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = a.ChangeEventMessage;
		    if (changeEventMessage != null)
		    {
		        ProtoWriter.WriteFieldHeader(1, WireType.String, b);
		        SubItemToken subItemToken = ProtoWriter.StartSubItem(changeEventMessage, b);
		        Write(changeEventMessage, b);
		        ProtoWriter.EndSubItem(subItemToken, b);
		    }
		    // craftQueueId occupies field 2 (header 0x10) and is always written, zero included.
		    int craftQueueId = a.craftQueueId;
		    ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
		    ProtoWriter.WriteInt32(craftQueueId, b);
		    int craftId = a.craftId;
		    ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
		    ProtoWriter.WriteInt32(craftId, b);
		    int productItemId = a.productItemId;
		    ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
		    ProtoWriter.WriteInt32(productItemId, b);
		    int productItemQuantity = a.productItemQuantity;
		    ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
		    ProtoWriter.WriteInt32(productItemQuantity, b);
		    // slotIndex is field 6 here, header (6 << 3) | 0 = 0x30, whereas the cell craft
		    // message uses field 5 for it.
		    int slotIndex = a.slotIndex;
		    ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
		    ProtoWriter.WriteInt32(slotIndex, b);
		}

		


		
		/// <summary>
		/// Decodes a StoreGlobalCraftChangeEventMessage with the same lazy-create and merge
		/// pattern: 1 is the nested ChangeEventMessage, 2 is craftQueueId, 3 craftId, 4
		/// productItemId, 5 productItemQuantity, 6 slotIndex, and any other number is skipped.
		/// </summary>
		private static Belsavel.GlobalCraftQueue.StoreGlobalCraftChangeEventMessage Read(Belsavel.GlobalCraftQueue.StoreGlobalCraftChangeEventMessage a, ProtoBuf.ProtoReader b)
		{
		    int num;
		    while ((num = b.ReadFieldHeader()) > 0)
		    {
		        int num2 = num;
		        if (num2 != 1)
		        {
		            if (num2 != 2)
		            {
		                if (num2 != 3)
		                {
		                    if (num2 != 4)
		                    {
		                        if (num2 != 5)
		                        {
		                            if (num2 != 6)
		                            {
		                                // No known number matched: the object is ensured first so
		                                // the result is non-null, then the field is skipped so
		                                // unknown data is tolerated.
		                                if (a == null)
		                                {
		                                    Belsavel.GlobalCraftQueue.StoreGlobalCraftChangeEventMessage storeGlobalCraftChangeEventMessage = new Belsavel.GlobalCraftQueue.StoreGlobalCraftChangeEventMessage();
		                                    ProtoReader.NoteObject(storeGlobalCraftChangeEventMessage, b);
		                                    a = storeGlobalCraftChangeEventMessage;
		                                }
		                                b.SkipField();
		                            }
		                            else
		                            {
		                                if (a == null)
		                                {
		                                    Belsavel.GlobalCraftQueue.StoreGlobalCraftChangeEventMessage storeGlobalCraftChangeEventMessage2 = new Belsavel.GlobalCraftQueue.StoreGlobalCraftChangeEventMessage();
		                                    ProtoReader.NoteObject(storeGlobalCraftChangeEventMessage2, b);
		                                    a = storeGlobalCraftChangeEventMessage2;
		                                }
		                                // Field 6 is slotIndex. This mapping must agree with the
		                                // Write above: if the read and write numbers drift apart,
		                                // the values land in the wrong members without any error.
		                                int num3 = b.ReadInt32();
		                                a.slotIndex = num3;
		                            }
		                        }
		                        else
		                        {
		                            if (a == null)
		                            {
		                                Belsavel.GlobalCraftQueue.StoreGlobalCraftChangeEventMessage storeGlobalCraftChangeEventMessage3 = new Belsavel.GlobalCraftQueue.StoreGlobalCraftChangeEventMessage();
		                                ProtoReader.NoteObject(storeGlobalCraftChangeEventMessage3, b);
		                                a = storeGlobalCraftChangeEventMessage3;
		                            }
		                            int num4 = b.ReadInt32();
		                            a.productItemQuantity = num4;
		                        }
		                    }
		                    else
		                    {
		                        if (a == null)
		                        {
		                            Belsavel.GlobalCraftQueue.StoreGlobalCraftChangeEventMessage storeGlobalCraftChangeEventMessage4 = new Belsavel.GlobalCraftQueue.StoreGlobalCraftChangeEventMessage();
		                            ProtoReader.NoteObject(storeGlobalCraftChangeEventMessage4, b);
		                            a = storeGlobalCraftChangeEventMessage4;
		                        }
		                        int num5 = b.ReadInt32();
		                        a.productItemId = num5;
		                    }
		                }
		                else
		                {
		                    if (a == null)
		                    {
		                        Belsavel.GlobalCraftQueue.StoreGlobalCraftChangeEventMessage storeGlobalCraftChangeEventMessage5 = new Belsavel.GlobalCraftQueue.StoreGlobalCraftChangeEventMessage();
		                        ProtoReader.NoteObject(storeGlobalCraftChangeEventMessage5, b);
		                        a = storeGlobalCraftChangeEventMessage5;
		                    }
		                    int num6 = b.ReadInt32();
		                    a.craftId = num6;
		                }
		            }
		            else
		            {
		                if (a == null)
		                {
		                    Belsavel.GlobalCraftQueue.StoreGlobalCraftChangeEventMessage storeGlobalCraftChangeEventMessage6 = new Belsavel.GlobalCraftQueue.StoreGlobalCraftChangeEventMessage();
		                    ProtoReader.NoteObject(storeGlobalCraftChangeEventMessage6, b);
		                    a = storeGlobalCraftChangeEventMessage6;
		                }
		                // Field 2 is craftQueueId, the member the cell craft message lacks.
		                int num7 = b.ReadInt32();
		                a.craftQueueId = num7;
		            }
		        }
		        else
		        {
		            if (a == null)
		            {
		                Belsavel.GlobalCraftQueue.StoreGlobalCraftChangeEventMessage storeGlobalCraftChangeEventMessage7 = new Belsavel.GlobalCraftQueue.StoreGlobalCraftChangeEventMessage();
		                ProtoReader.NoteObject(storeGlobalCraftChangeEventMessage7, b);
		                a = storeGlobalCraftChangeEventMessage7;
		            }
		            // The existing ChangeEventMessage is handed to the nested Read so duplicate
		            // field-1 entries merge into the same object.
		            Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = a.ChangeEventMessage;
		            SubItemToken subItemToken = ProtoReader.StartSubItem(b);
		            Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage2 = Read(changeEventMessage, b);
		            ProtoReader.EndSubItem(subItemToken, b);
		            if (changeEventMessage2 != null)
		            {
		                a.ChangeEventMessage = changeEventMessage2;
		            }
		        }
		    }
		    // An empty message falls through to here with a still null, so a fresh default
		    // instance is returned.
		    if (a == null)
		    {
		        Belsavel.GlobalCraftQueue.StoreGlobalCraftChangeEventMessage storeGlobalCraftChangeEventMessage8 = new Belsavel.GlobalCraftQueue.StoreGlobalCraftChangeEventMessage();
		        ProtoReader.NoteObject(storeGlobalCraftChangeEventMessage8, b);
		        a = storeGlobalCraftChangeEventMessage8;
		    }
		    return a;
		}


		
		/// <summary>
		/// Encodes a StoreProductMessage as twelve fields: three optional strings (1 productId, 8
		/// displayName, 9 productImage), seven always-written ints (2 to 7 and 10), and two
		/// optional nested GameCurrencyAmountGroupMessage values (11 and 12). The fields go out in
		/// ascending number order, as protobuf prefers, though readers accept any order.
		/// </summary>
		private static void @Write(Belsavel.Shop.StoreProductMessage a, ProtoBuf.ProtoWriter b)
		{
		    if (a.GetType() != typeof(Belsavel.Shop.StoreProductMessage))
		    {
		        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Shop.StoreProductMessage), a.GetType());
		    }
		    // A string field is written only when non-null. An empty string is still written, as a
		    // length-delimited field of length zero, so on decode null and empty stay distinct:
		    // null leaves the default, empty sets "".
		    string text = a.productId;
		    if (text != null)
		    {
		        ProtoWriter.WriteFieldHeader(1, WireType.String, b);
		        // WriteString emits the length prefix followed by the string's UTF-8 bytes; a
		        // three-character ASCII id therefore costs header 0x0A, length 0x03 and three
		        // bytes.
		        ProtoWriter.WriteString(text, b);
		    }
		    // productType, amount, priceTier, costPriceTier, discount and flags are plain varints
		    // at fields 2 to 7, written even when zero.
		    int productType = a.productType;
		    ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
		    ProtoWriter.WriteInt32(productType, b);
		    int amount = a.amount;
		    ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
		    ProtoWriter.WriteInt32(amount, b);
		    int priceTier = a.priceTier;
		    ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
		    ProtoWriter.WriteInt32(priceTier, b);
		    int costPriceTier = a.costPriceTier;
		    ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
		    ProtoWriter.WriteInt32(costPriceTier, b);
		    int discount = a.discount;
		    ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
		    ProtoWriter.WriteInt32(discount, b);
		    int flags = a.flags;
		    ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
		    ProtoWriter.WriteInt32(flags, b);
		    // displayName and productImage follow the same null rule as productId, at fields 8 and
		    // 9 (headers 0x42 and 0x4A).
		    string text2 = a.displayName;
		    if (text2 != null)
		    {
		        ProtoWriter.WriteFieldHeader(8, WireType.String, b);
		        ProtoWriter.WriteString(text2, b);
		    }
		    string text3 = a.productImage;
		    if (text3 != null)
		    {
		        ProtoWriter.WriteFieldHeader(9, WireType.String, b);
		        ProtoWriter.WriteString(text3, b);
		    }
		    // bannerType at field 10 still fits a one-byte header, (10 << 3) | 0 = 0x50; only
		    // field numbers from 16 up need a two-byte header.
		    int bannerType = a.bannerType;
		    ProtoWriter.WriteFieldHeader(10, WireType.Variant, b);
		    ProtoWriter.WriteInt32(bannerType, b);
		    // The regular reward group goes to field 11 and the sale reward group to field 12.
		    // Both are written as separate sub-items, each with its own token, and are skipped
		    // entirely when null.
		    Belsavel.Currency.GameCurrencyAmountGroupMessage gameCurrencyAmountGroupMessage = a.currencyRewardGroupMessage;
		    if (gameCurrencyAmountGroupMessage != null)
		    {
		        ProtoWriter.WriteFieldHeader(11, WireType.String, b);
		        SubItemToken subItemToken = ProtoWriter.StartSubItem(gameCurrencyAmountGroupMessage, b);
		        Write(gameCurrencyAmountGroupMessage, b);
		        ProtoWriter.EndSubItem(subItemToken, b);
		    }
		    Belsavel.Currency.GameCurrencyAmountGroupMessage gameCurrencyAmountGroupMessage2 = a.saleCurrencyRewardGroupMessage;
		    if (gameCurrencyAmountGroupMessage2 != null)
		    {
		        ProtoWriter.WriteFieldHeader(12, WireType.String, b);
		        SubItemToken subItemToken2 = ProtoWriter.StartSubItem(gameCurrencyAmountGroupMessage2, b);
		        Write(gameCurrencyAmountGroupMessage2, b);
		        ProtoWriter.EndSubItem(subItemToken2, b);
		    }
		}


		
		/// <summary>
		/// Decodes a StoreProductMessage, merging into a when given. Each known field number maps
		/// to one member as in the Write above. Strings overwrite only when non-null, the two
		/// nested currency groups merge into existing objects, and unknown numbers are skipped.
		/// </summary>
		private static Belsavel.Shop.StoreProductMessage Read(Belsavel.Shop.StoreProductMessage a, ProtoBuf.ProtoReader b)
		{
		    int num;
		    while ((num = b.ReadFieldHeader()) > 0)
		    {
		        int num2 = num;
		        if (num2 != 1)
		        {
		            if (num2 != 2)
		            {
		                if (num2 != 3)
		                {
		                    if (num2 != 4)
		                    {
		                        if (num2 != 5)
		                        {
		                            if (num2 != 6)
		                            {
		                                if (num2 != 7)
		                                {
		                                    if (num2 != 8)
		                                    {
		                                        if (num2 != 9)
		                                        {
		                                            if (num2 != 10)
		                                            {
		                                                if (num2 != 11)
		                                                {
		                                                    if (num2 != 12)
		                                                    {
		                                                        // Unknown-field path of the twelve-way chain: the
		                                                        // object is ensured, then the field's bytes are
		                                                        // skipped.
		                                                        if (a == null)
		                                                        {
		                                                            Belsavel.Shop.StoreProductMessage storeProductMessage = new Belsavel.Shop.StoreProductMessage();
		                                                            ProtoReader.NoteObject(storeProductMessage, b);
		                                                            a = storeProductMessage;
		                                                        }
		                                                        b.SkipField();
		                                                    }
		                                                    else
		                                                    {
		                                                        if (a == null)
		                                                        {
		                                                            Belsavel.Shop.StoreProductMessage storeProductMessage2 = new Belsavel.Shop.StoreProductMessage();
		                                                            ProtoReader.NoteObject(storeProductMessage2, b);
		                                                            a = storeProductMessage2;
		                                                        }
		                                                        // Field 12 merges into the existing
		                                                        // saleCurrencyRewardGroupMessage through the
		                                                        // GameCurrencyAmountGroupMessage Read overload,
		                                                        // bounded by its sub-item token.
		                                                        Belsavel.Currency.GameCurrencyAmountGroupMessage gameCurrencyAmountGroupMessage = a.saleCurrencyRewardGroupMessage;
		                                                        SubItemToken subItemToken = ProtoReader.StartSubItem(b);
		                                                        Belsavel.Currency.GameCurrencyAmountGroupMessage gameCurrencyAmountGroupMessage2 = Read(gameCurrencyAmountGroupMessage, b);
		                                                        ProtoReader.EndSubItem(subItemToken, b);
		                                                        if (gameCurrencyAmountGroupMessage2 != null)
		                                                        {
		                                                            a.saleCurrencyRewardGroupMessage = gameCurrencyAmountGroupMessage2;
		                                                        }
		                                                    }
		                                                }
		                                                else
		                                                {
		                                                    if (a == null)
		                                                    {
		                                                        Belsavel.Shop.StoreProductMessage storeProductMessage3 = new Belsavel.Shop.StoreProductMessage();
		                                                        ProtoReader.NoteObject(storeProductMessage3, b);
		                                                        a = storeProductMessage3;
		                                                    }
		                                                    // Field 11 does the same for
		                                                    // currencyRewardGroupMessage. The two nested groups
		                                                    // use separate tokens and never share a sub-item.
		                                                    Belsavel.Currency.GameCurrencyAmountGroupMessage gameCurrencyAmountGroupMessage3 = a.currencyRewardGroupMessage;
		                                                    SubItemToken subItemToken2 = ProtoReader.StartSubItem(b);
		                                                    Belsavel.Currency.GameCurrencyAmountGroupMessage gameCurrencyAmountGroupMessage4 = Read(gameCurrencyAmountGroupMessage3, b);
		                                                    ProtoReader.EndSubItem(subItemToken2, b);
		                                                    if (gameCurrencyAmountGroupMessage4 != null)
		                                                    {
		                                                        a.currencyRewardGroupMessage = gameCurrencyAmountGroupMessage4;
		                                                    }
		                                                }
		                                            }
		                                            else
		                                            {
		                                                if (a == null)
		                                                {
		                                                    Belsavel.Shop.StoreProductMessage storeProductMessage4 = new Belsavel.Shop.StoreProductMessage();
		                                                    ProtoReader.NoteObject(storeProductMessage4, b);
		                                                    a = storeProductMessage4;
		                                                }
		                                                int num3 = b.ReadInt32();
		                                                a.bannerType = num3;
		                                            }
		                                        }
		                                        else
		                                        {
		                                            if (a == null)
		                                            {
		                                                Belsavel.Shop.StoreProductMessage storeProductMessage5 = new Belsavel.Shop.StoreProductMessage();
		                                                ProtoReader.NoteObject(storeProductMessage5, b);
		                                                a = storeProductMessage5;
		                                            }
		                                            // Field 9, productImage. A null result from
		                                            // ReadString leaves the previous value in place; an
		                                            // empty string does overwrite it.
		                                            string text = b.ReadString();
		                                            if (text != null)
		                                            {
		                                                a.productImage = text;
		                                            }
		                                        }
		                                    }
		                                    else
		                                    {
		                                        if (a == null)
		                                        {
		                                            Belsavel.Shop.StoreProductMessage storeProductMessage6 = new Belsavel.Shop.StoreProductMessage();
		                                            ProtoReader.NoteObject(storeProductMessage6, b);
		                                            a = storeProductMessage6;
		                                        }
		                                        // Field 8, displayName, follows the same non-null
		                                        // rule.
		                                        string text2 = b.ReadString();
		                                        if (text2 != null)
		                                        {
		                                            a.displayName = text2;
		                                        }
		                                    }
		                                }
		                                else
		                                {
		                                    if (a == null)
		                                    {
		                                        Belsavel.Shop.StoreProductMessage storeProductMessage7 = new Belsavel.Shop.StoreProductMessage();
		                                        ProtoReader.NoteObject(storeProductMessage7, b);
		                                        a = storeProductMessage7;
		                                    }
		                                    // Field 7 goes to flags as a whole int32; no
		                                    // individual bits are interpreted here.
		                                    int num4 = b.ReadInt32();
		                                    a.flags = num4;
		                                }
		                            }
		                            else
		                            {
		                                if (a == null)
		                                {
		                                    Belsavel.Shop.StoreProductMessage storeProductMessage8 = new Belsavel.Shop.StoreProductMessage();
		                                    ProtoReader.NoteObject(storeProductMessage8, b);
		                                    a = storeProductMessage8;
		                                }
		                                int num5 = b.ReadInt32();
		                                a.discount = num5;
		                            }
		                        }
		                        else
		                        {
		                            if (a == null)
		                            {
		                                Belsavel.Shop.StoreProductMessage storeProductMessage9 = new Belsavel.Shop.StoreProductMessage();
		                                ProtoReader.NoteObject(storeProductMessage9, b);
		                                a = storeProductMessage9;
		                            }
		                            int num6 = b.ReadInt32();
		                            a.costPriceTier = num6;
		                        }
		                    }
		                    else
		                    {
		                        if (a == null)
		                        {
		                            Belsavel.Shop.StoreProductMessage storeProductMessage10 = new Belsavel.Shop.StoreProductMessage();
		                            ProtoReader.NoteObject(storeProductMessage10, b);
		                            a = storeProductMessage10;
		                        }
		                        int num7 = b.ReadInt32();
		                        a.priceTier = num7;
		                    }
		                }
		                else
		                {
		                    if (a == null)
		                    {
		                        Belsavel.Shop.StoreProductMessage storeProductMessage11 = new Belsavel.Shop.StoreProductMessage();
		                        ProtoReader.NoteObject(storeProductMessage11, b);
		                        a = storeProductMessage11;
		                    }
		                    int num8 = b.ReadInt32();
		                    a.amount = num8;
		                }
		            }
		            else
		            {
		                if (a == null)
		                {
		                    Belsavel.Shop.StoreProductMessage storeProductMessage12 = new Belsavel.Shop.StoreProductMessage();
		                    ProtoReader.NoteObject(storeProductMessage12, b);
		                    a = storeProductMessage12;
		                }
		                int num9 = b.ReadInt32();
		                a.productType = num9;
		            }
		        }
		        else
		        {
		            if (a == null)
		            {
		                Belsavel.Shop.StoreProductMessage storeProductMessage13 = new Belsavel.Shop.StoreProductMessage();
		                ProtoReader.NoteObject(storeProductMessage13, b);
		                a = storeProductMessage13;
		            }
		            // Field 1, productId, is read last in the chain but can appear anywhere in the
		            // stream; order on the wire does not matter to this loop.
		            string text3 = b.ReadString();
		            if (text3 != null)
		            {
		                a.productId = text3;
		            }
		        }
		    }
		    // A message with no fields, or only skipped ones, still returns a default
		    // StoreProductMessage rather than null.
		    if (a == null)
		    {
		        Belsavel.Shop.StoreProductMessage storeProductMessage14 = new Belsavel.Shop.StoreProductMessage();
		        ProtoReader.NoteObject(storeProductMessage14, b);
		        a = storeProductMessage14;
		    }
		    return a;
		}


		
		/// <summary>
		/// Encodes a StoreTransactionResponseMessage as two repeated string fields: every element
		/// of processedIds becomes its own field-1 entry and every element of processedProductIds
		/// its own field-2 entry. A null or empty list writes nothing, so a reader cannot tell the
		/// two apart.
		/// </summary>
		private static void @Write(Belsavel.Shop.StoreTransactionResponseMessage a, ProtoBuf.ProtoWriter b)
		{
		    if (a.GetType() != typeof(Belsavel.Shop.StoreTransactionResponseMessage))
		    {
		        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Shop.StoreTransactionResponseMessage), a.GetType());
		    }
		    List<string> list = a.processedIds;
		    if (list != null)
		    {
		        // Each element repeats the header. For example, processedIds ["a", "b"] becomes
		        // 0x0A 0x01 'a' 0x0A 0x01 'b'; strings are length-delimited and cannot use packed
		        // encoding.
		        foreach (string current in list)
		        {
		            ProtoWriter.WriteFieldHeader(1, WireType.String, b);
		            ProtoWriter.WriteString(current, b);
		        }
		    }
		    List<string> list2 = a.processedProductIds;
		    if (list2 != null)
		    {
		        // processedProductIds is written after the whole of processedIds, so the two lists
		        // never interleave in output from this method.
		        foreach (string current2 in list2)
		        {
		            ProtoWriter.WriteFieldHeader(2, WireType.String, b);
		            ProtoWriter.WriteString(current2, b);
		        }
		    }
		}


		
		/// <summary>
		/// Decodes a StoreTransactionResponseMessage, appending to its two string lists. Field 1
		/// feeds processedIds, field 2 feeds processedProductIds, and other fields are skipped. A
		/// passed-in object with existing items keeps them and gains the new ones after them.
		/// </summary>
		private static Belsavel.Shop.StoreTransactionResponseMessage Read(Belsavel.Shop.StoreTransactionResponseMessage a, ProtoBuf.ProtoReader b)
		{
		    int num;
		    while ((num = b.ReadFieldHeader()) > 0)
		    {
		        switch (num)
		        {
		        default:
		            if (a == null)
		            {
		                Belsavel.Shop.StoreTransactionResponseMessage storeTransactionResponseMessage = new Belsavel.Shop.StoreTransactionResponseMessage();
		                ProtoReader.NoteObject(storeTransactionResponseMessage, b);
		                a = storeTransactionResponseMessage;
		            }
		            b.SkipField();
		            continue;
		        case 1:
		            {
		                if (a == null)
		                {
		                    Belsavel.Shop.StoreTransactionResponseMessage storeTransactionResponseMessage2 = new Belsavel.Shop.StoreTransactionResponseMessage();
		                    ProtoReader.NoteObject(storeTransactionResponseMessage2, b);
		                    a = storeTransactionResponseMessage2;
		                }
		                // The existing list is reused, so items are appended rather than replacing
		                // earlier content. originalList remembers whether a new list had to be
		                // created.
		                List<string> list = a.processedIds;
		                List<string> originalList = list;
		                if (list == null)
		                {
		                    list = new List<string>();
		                }
		                // FieldNumber is the number of the header just read. The do/while reads
		                // one string, then TryReadFieldHeader consumes the next header only if it
		                // carries the same number, so a run of consecutive field-1 entries is read
		                // in one pass. A non-adjacent later field-1 entry reaches this case again
		                // and appends to the same list, since a.processedIds is set by then.
		                int fieldNumber = b.FieldNumber;
		                do
		                {
		                    list.Add(b.ReadString());
		                }
		                while (b.TryReadFieldHeader(fieldNumber));
		                // The property is assigned only when this call created the list. If the
		                // list already existed, it was filled in place and needs no reassignment.
		                if (originalList != list)
		                {
		                    a.processedIds = list;
		                }
		                continue;
		            }
		        case 2:
		            {
		                if (a == null)
		                {
		                    Belsavel.Shop.StoreTransactionResponseMessage storeTransactionResponseMessage3 = new Belsavel.Shop.StoreTransactionResponseMessage();
		                    ProtoReader.NoteObject(storeTransactionResponseMessage3, b);
		                    a = storeTransactionResponseMessage3;
		                }
		                // Same append logic for field 2 into processedProductIds, with its own
		                // saved original to detect a newly created list.
		                List<string> list3 = a.processedProductIds;
		                List<string> originalList2 = list3;
		                if (list3 == null)
		                {
		                    list3 = new List<string>();
		                }
		                int fieldNumber2 = b.FieldNumber;
		                do
		                {
		                    list3.Add(b.ReadString());
		                }
		                while (b.TryReadFieldHeader(fieldNumber2));
		                if (originalList2 != list3)
		                {
		                    a.processedProductIds = list3;
		                }
		                continue;
		            }
		        }
		    }
		    // With no fields at all, both lists are left as the new object's defaults, which can
		    // be null since no list is created without a matching field.
		    if (a == null)
		    {
		        Belsavel.Shop.StoreTransactionResponseMessage storeTransactionResponseMessage5 = new Belsavel.Shop.StoreTransactionResponseMessage();
		        ProtoReader.NoteObject(storeTransactionResponseMessage5, b);
		        a = storeTransactionResponseMessage5;
		    }
		    return a;
		}


		
		/// <summary>
		/// Encodes a StoreWallDecoChangeEventMessage: the nested ChangeEventMessage as field 1, the
		/// ints x, z and itemId as fields 2 to 4, and the WallOrientation enum as field 5. The
		/// orientation must hold one of its numeric values 0, 1 or 2, otherwise an exception is
		/// thrown.
		/// </summary>
		private static void @Write(Belsavel.Core.ChangeEvents.StoreWallDecoChangeEventMessage a, ProtoBuf.ProtoWriter b)
		{
		    if (a.GetType() != typeof(Belsavel.Core.ChangeEvents.StoreWallDecoChangeEventMessage))
		    {
		        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.StoreWallDecoChangeEventMessage), a.GetType());
		    }
		    Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = a.ChangeEventMessage;
		    if (changeEventMessage != null)
		    {
		        ProtoWriter.WriteFieldHeader(1, WireType.String, b);
		        SubItemToken subItemToken = ProtoWriter.StartSubItem(changeEventMessage, b);
		        Write(changeEventMessage, b);
		        ProtoWriter.EndSubItem(subItemToken, b);
		    }
		    // x and z are written as signed int32 varints, so negative coordinates are allowed but
		    // each takes ten bytes on the wire.
		    int x = a.x;
		    ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
		    ProtoWriter.WriteInt32(x, b);
		    int z = a.z;
		    ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
		    ProtoWriter.WriteInt32(z, b);
		    int itemId = a.itemId;
		    ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
		    ProtoWriter.WriteInt32(itemId, b);
		    Belsavel.CellBoard.WallOrientation orientation = a.orientation;
		    ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
		    Belsavel.CellBoard.WallOrientation wallOrientation = orientation;
		    // The enum is written as its underlying integer. For example, an orientation whose
		    // value is 2 becomes header 0x28 followed by 0x02.
		    int orientationValue = (int)wallOrientation;
		    switch (orientationValue)
		    {
		    case 0:
		    case 1:
		    case 2:
		        ProtoWriter.WriteInt32(orientationValue, b);
		        return;
		    // Any other numeric value, such as a WallOrientation cast from 3, goes to
		    // ThrowEnumException, which raises an error rather than writing an unknown enum value.
		    default:
		        ProtoWriter.ThrowEnumException(b, wallOrientation);
		        return;
		    }
		}
	}
}
