/*
 * Hand-written protobuf-net serializers for several message types, kept as static Write and Read
 * overloads on a TypeModel subclass, with one overload pair per message type. Each Write rejects
 * subclasses of its message type. It then emits numbered fields in a fixed order, and nested
 * messages are wrapped in length-delimited sub-items that call the matching Write overload. Each
 * Read pulls field headers until the current message or sub-item ends. It creates the target
 * object on first need, so a caller can pass null or an existing instance to merge into. Fields
 * with no branch are skipped, and every Read returns a non-null object, even for an empty payload.
 */
#pragma warning disable 1591

namespace Belsavel.Core.Protobuf {
	
	public sealed partial class GarnoLor : global::ProtoBuf.Meta.TypeModel {
		
		/// <summary>
		/// Fills a CellMessage from the reader, overwriting only the fields present in the stream,
		/// so any field absent on the wire keeps its prior value or its default. Passing null makes
		/// the method build a fresh instance; passing an existing one merges into it.
		/// </summary>
		private static global::Belsavel.CellBoard.CellMessage Read(global::Belsavel.CellBoard.CellMessage object_instance, global::ProtoBuf.ProtoReader source) {
			int num;
			// ReadFieldHeader returns the next field number, or 0 when the message or the
			// enclosing sub-item has no more bytes, which ends the loop.
			while ((num = source.ReadFieldHeader()) > 0) {
				if (num == 1) {
					// The instance is created lazily inside every branch, not once before the
					// loop, so the object appears only when the reader finds a field. The check
					// after the loop covers the case where no field arrives.
					if ((object)object_instance == null) {
						global::Belsavel.CellBoard.CellMessage object_1 = new global::Belsavel.CellBoard.CellMessage();
						// NoteObject hands the new instance to the reader before any field is
						// filled, so reference tracking in the reader sees the object in creation
						// order.
						global::ProtoBuf.ProtoReader.NoteObject(object_1, source);
						object_instance = object_1;
					}
					// Field 1 is an unsigned 64-bit varint. Values above long.MaxValue round-trip
					// only because the target is ulong.
					ulong num2 = (ulong) source.ReadUInt64();
					object_instance.cellId = num2;
				}
				else if (num == 2) {
					if ((object)object_instance == null) {
						global::Belsavel.CellBoard.CellMessage object_2 = new global::Belsavel.CellBoard.CellMessage();
						global::ProtoBuf.ProtoReader.NoteObject(object_2, source);
						object_instance = object_2;
					}
					// Int32 varints sign-extend. For example, x = -3 takes ten bytes on the wire,
					// while x = 3 takes one.
					int num2 = (int) source.ReadInt32();
					object_instance.x = num2;
				}
				else if (num == 3) {
					if ((object)object_instance == null) {
						global::Belsavel.CellBoard.CellMessage object_3 = new global::Belsavel.CellBoard.CellMessage();
						global::ProtoBuf.ProtoReader.NoteObject(object_3, source);
						object_instance = object_3;
					}
					int num2 = (int) source.ReadInt32();
					object_instance.z = num2;
				}
				else if (num == 4) {
					if ((object)object_instance == null) {
						global::Belsavel.CellBoard.CellMessage object_4 = new global::Belsavel.CellBoard.CellMessage();
						global::ProtoBuf.ProtoReader.NoteObject(object_4, source);
						object_instance = object_4;
					}
					int num2 = (int) source.ReadInt32();
					object_instance.rotation = num2;
				}
				else if (num == 5) {
					if ((object)object_instance == null) {
						global::Belsavel.CellBoard.CellMessage object_5 = new global::Belsavel.CellBoard.CellMessage();
						global::ProtoBuf.ProtoReader.NoteObject(object_5, source);
						object_instance = object_5;
					}
					int num2 = (int) source.ReadInt32();
					object_instance.state = num2;
				}
				else if (num == 6) {
					if ((object)object_instance == null) {
						global::Belsavel.CellBoard.CellMessage object_6 = new global::Belsavel.CellBoard.CellMessage();
						global::ProtoBuf.ProtoReader.NoteObject(object_6, source);
						object_instance = object_6;
					}
					// startTime is a 64-bit signed varint. Its unit and epoch are not set by this
					// code.
					long num2 = (long) source.ReadInt64();
					object_instance.startTime = num2;
				}
				else if (num == 7) {
					if ((object)object_instance == null) {
						global::Belsavel.CellBoard.CellMessage object_7 = new global::Belsavel.CellBoard.CellMessage();
						global::ProtoBuf.ProtoReader.NoteObject(object_7, source);
						object_instance = object_7;
					}
					int num2 = (int) source.ReadInt32();
					object_instance.flags = num2;
				}
				else if (num == 8) {
					if ((object)object_instance == null) {
						global::Belsavel.CellBoard.CellMessage object_8 = new global::Belsavel.CellBoard.CellMessage();
						global::ProtoBuf.ProtoReader.NoteObject(object_8, source);
						object_instance = object_8;
					}
					int num2 = (int) source.ReadInt32();
					object_instance.itemId = num2;
				}
				else if (num == 9) {
					if ((object)object_instance == null) {
						global::Belsavel.CellBoard.CellMessage object_9 = new global::Belsavel.CellBoard.CellMessage();
						global::ProtoBuf.ProtoReader.NoteObject(object_9, source);
						object_instance = object_9;
					}
					int num2 = (int) source.ReadInt32();
					object_instance.secondaryItemId = num2;
				}
				else if (num == 10) {
					if ((object)object_instance == null) {
						global::Belsavel.CellBoard.CellMessage object_10 = new global::Belsavel.CellBoard.CellMessage();
						global::ProtoBuf.ProtoReader.NoteObject(object_10, source);
						object_instance = object_10;
					}
					int num2 = (int) source.ReadInt32();
					object_instance.craftId = num2;
				}
				else if (num == 13) {
					if ((object)object_instance == null) {
						global::Belsavel.CellBoard.CellMessage object_13 = new global::Belsavel.CellBoard.CellMessage();
						global::ProtoBuf.ProtoReader.NoteObject(object_13, source);
						object_instance = object_13;
					}
					// ReadSingle reads the field as a 32-bit float, so artOffsetY keeps single
					// precision, for example 0.1f rather than 0.1.
					float num2 = (float) source.ReadSingle();
					object_instance.artOffsetY = num2;
				}
				else if (num == 14) {
					if ((object)object_instance == null) {
						global::Belsavel.CellBoard.CellMessage object_14 = new global::Belsavel.CellBoard.CellMessage();
						global::ProtoBuf.ProtoReader.NoteObject(object_14, source);
						object_instance = object_14;
					}
					int num2 = (int) source.ReadInt32();
					object_instance.limitedTimeSpaceId = num2;
				}
				else {
					if ((object)object_instance == null) {
						global::Belsavel.CellBoard.CellMessage val = new global::Belsavel.CellBoard.CellMessage();
						global::ProtoBuf.ProtoReader.NoteObject(val, source);
						object_instance = val;
					}
					source.SkipField();
				}
			}
			// An empty payload, or a sub-item with length 0, never enters the loop. This block
			// still builds and registers an instance, so callers never receive null.
			if ((object)object_instance == null) {
				global::Belsavel.CellBoard.CellMessage object_15 = new global::Belsavel.CellBoard.CellMessage();
				global::ProtoBuf.ProtoReader.NoteObject(object_15, source);
				object_instance = object_15;
			}
			return object_instance;
		}
		
		/// <summary>
		/// Writes version and time unconditionally, so zero values still produce field headers. A
		/// message of two zeros therefore encodes as four bytes, not as an empty payload.
		/// </summary>
		private static void Write(global::Belsavel.Core.ChangeEvents.ChangeEventMessage object_instance, global::ProtoBuf.ProtoWriter dest) {
			// Only the exact ChangeEventMessage type is accepted. A derived instance throws here,
			// because this overload would silently drop the subclass's extra fields.
			if (((object)object_instance).GetType() != typeof(global::Belsavel.Core.ChangeEvents.ChangeEventMessage)) {
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.ChangeEvents.ChangeEventMessage), ((object)object_instance).GetType());
			}
			{
				// version is cast to uint and sent as an unsigned varint. Read puts it back
				// through ReadUInt32, so the pair stays symmetric.
				uint value = (uint)object_instance.version;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteUInt32((uint)value, dest);
			}
			{
				// time is written as a signed 64-bit varint under field number 2.
				long value = (long)object_instance.time;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt64((long)value, dest);
			}
		}
		
		/// <summary>
		/// Besides top-level use, this overload receives the existing ChangeEventMessage of a
		/// parent during a merge. In that case only the fields present overwrite it, and the same
		/// object is returned.
		/// </summary>
		private static global::Belsavel.Core.ChangeEvents.ChangeEventMessage Read(global::Belsavel.Core.ChangeEvents.ChangeEventMessage object_instance, global::ProtoBuf.ProtoReader source) {
			int num;
			while ((num = source.ReadFieldHeader()) > 0) {
				if (num == 1) {
					if ((object)object_instance == null) {
						global::Belsavel.Core.ChangeEvents.ChangeEventMessage object_1 = new global::Belsavel.Core.ChangeEvents.ChangeEventMessage();
						global::ProtoBuf.ProtoReader.NoteObject(object_1, source);
						object_instance = object_1;
					}
					// The value is read as an unsigned 32-bit varint to match the uint cast in
					// Write.
					uint num2 = (uint) source.ReadUInt32();
					object_instance.version = num2;
				}
				else if (num == 2) {
					if ((object)object_instance == null) {
						global::Belsavel.Core.ChangeEvents.ChangeEventMessage object_2 = new global::Belsavel.Core.ChangeEvents.ChangeEventMessage();
						global::ProtoBuf.ProtoReader.NoteObject(object_2, source);
						object_instance = object_2;
					}
					long num2 = (long) source.ReadInt64();
					object_instance.time = num2;
				}
				else {
					if ((object)object_instance == null) {
						global::Belsavel.Core.ChangeEvents.ChangeEventMessage val = new global::Belsavel.Core.ChangeEvents.ChangeEventMessage();
						global::ProtoBuf.ProtoReader.NoteObject(val, source);
						object_instance = val;
					}
					source.SkipField();
				}
			}
			if ((object)object_instance == null) {
				global::Belsavel.Core.ChangeEvents.ChangeEventMessage object_1 = new global::Belsavel.Core.ChangeEvents.ChangeEventMessage();
				global::ProtoBuf.ProtoReader.NoteObject(object_1, source);
				object_instance = object_1;
			}
			return object_instance;
		}
		
		/// <summary>
		/// Encodes changeEvents as repeated field 1, one length-delimited sub-item per element, in
		/// array order.
		/// </summary>
		private static void Write(global::Belsavel.Core.ChangeEvents.ChangeEventMessageList object_instance, global::ProtoBuf.ProtoWriter dest) {
			if (((object)object_instance).GetType() != typeof(global::Belsavel.Core.ChangeEvents.ChangeEventMessageList)) {
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.ChangeEvents.ChangeEventMessageList), ((object)object_instance).GetType());
			}
			{
				SelfDescribingProtobufMessage[] array = object_instance.changeEvents;
				// A null array writes nothing. Read then sees no field 1 and leaves changeEvents
				// untouched instead of setting it to an empty array.
				if (array != null) {
					SelfDescribingProtobufMessage[] tmp = array;
					for (int i = 0; i < tmp.Length; ++i) {
						SelfDescribingProtobufMessage value = tmp[i];
						// Null elements are skipped, so the wire can carry fewer items than the
						// array. For example, an array of 4 with one null writes 3 items and reads
						// back as length 3.
						if ((object)value != null) {
							global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
							// StartSubItem reserves the length prefix and EndSubItem fills it in.
							// The two must stay paired around the nested Write, or the stream is
							// corrupted.
							global::ProtoBuf.SubItemToken token_ = global::ProtoBuf.ProtoWriter.StartSubItem(value, dest);
							// Resolves to the SelfDescribingProtobufMessage overload of Write,
							// which emits the element's own fields inside the sub-item.
							Write(value, dest);
							global::ProtoBuf.ProtoWriter.EndSubItem(token_, dest);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Reads repeated field 1 into changeEvents and appends to any array already present,
		/// instead of replacing it.
		/// </summary>
		private static global::Belsavel.Core.ChangeEvents.ChangeEventMessageList Read(global::Belsavel.Core.ChangeEvents.ChangeEventMessageList object_instance, global::ProtoBuf.ProtoReader source) {
			int num;
			while ((num = source.ReadFieldHeader()) > 0) {
				if (num == 1) {
					if ((object)object_instance == null) {
						global::Belsavel.Core.ChangeEvents.ChangeEventMessageList object_1 = new global::Belsavel.Core.ChangeEvents.ChangeEventMessageList();
						global::ProtoBuf.ProtoReader.NoteObject(object_1, source);
						object_instance = object_1;
					}
					// The current array is captured before reading, so the new elements go after
					// it.
					SelfDescribingProtobufMessage[] existing = object_instance.changeEvents;
					System.Collections.Generic.List<SelfDescribingProtobufMessage> list = new System.Collections.Generic.List<SelfDescribingProtobufMessage>();
					// The field number is remembered so TryReadFieldHeader can consume consecutive
					// headers with the same number and stop at the first different one.
					int tmp = source.FieldNumber;
					do {
						// Each element sits in its own length-delimited sub-item. Its token bounds
						// the nested Read, so that the nested Read sees end-of-data at the element
						// boundary.
						global::ProtoBuf.SubItemToken token_ = global::ProtoBuf.ProtoReader.StartSubItem(source);
						// Passing null makes the nested Read create a new element for every item.
						// Elements are never merged into existing ones.
						SelfDescribingProtobufMessage item = Read((SelfDescribingProtobufMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token_, source);
						list.Add(item);
					} while (source.TryReadFieldHeader(tmp));
					// Merged length is the old count plus the new items. For example, an existing
					// array of 2 and 3 streamed items gives 5, old entries first. If field 1
					// appears again after some other field, this branch runs again and appends
					// once more.
					int count = (existing == null) ? 0 : existing.Length;
					SelfDescribingProtobufMessage[] merged = new SelfDescribingProtobufMessage[count + list.Count];
					if (count != 0) {
						existing.CopyTo(merged, 0);
					}
					list.CopyTo(merged, count);
					object_instance.changeEvents = merged;
				}
				else {
					if ((object)object_instance == null) {
						global::Belsavel.Core.ChangeEvents.ChangeEventMessageList val = new global::Belsavel.Core.ChangeEvents.ChangeEventMessageList();
						global::ProtoBuf.ProtoReader.NoteObject(val, source);
						object_instance = val;
					}
					source.SkipField();
				}
			}
			if ((object)object_instance == null) {
				global::Belsavel.Core.ChangeEvents.ChangeEventMessageList object_1 = new global::Belsavel.Core.ChangeEvents.ChangeEventMessageList();
				global::ProtoBuf.ProtoReader.NoteObject(object_1, source);
				object_instance = object_1;
			}
			return object_instance;
		}
		
		/// <summary>
		/// Writes id and itemId always. name is written only when it is non-null, so a null name
		/// and a missing field look the same on the wire.
		/// </summary>
		private static void Write(global::Belsavel.CellBoard.CitizenMessage object_instance, global::ProtoBuf.ProtoWriter dest) {
			if (((object)object_instance).GetType() != typeof(global::Belsavel.CellBoard.CitizenMessage)) {
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.CellBoard.CitizenMessage), ((object)object_instance).GetType());
			}
			{
				int value = (int)object_instance.id;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32((int)value, dest);
			}
			{
				int value = (int)object_instance.itemId;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32((int)value, dest);
			}
			{
				string value = object_instance.name;
				// An empty string is still written, as a header with length 0. Only null is left
				// out.
				if (value != null) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString((string)value, dest);
				}
			}
		}
		
		/// <summary>
		/// Reads id, itemId and name into a new or given CitizenMessage. Unknown fields are
		/// skipped.
		/// </summary>
		private static global::Belsavel.CellBoard.CitizenMessage Read(global::Belsavel.CellBoard.CitizenMessage object_instance, global::ProtoBuf.ProtoReader source) {
			int num;
			while ((num = source.ReadFieldHeader()) > 0) {
				if (num == 1) {
					if ((object)object_instance == null) {
						global::Belsavel.CellBoard.CitizenMessage object_1 = new global::Belsavel.CellBoard.CitizenMessage();
						global::ProtoBuf.ProtoReader.NoteObject(object_1, source);
						object_instance = object_1;
					}
					int num2 = (int) source.ReadInt32();
					object_instance.id = num2;
				}
				else if (num == 2) {
					if ((object)object_instance == null) {
						global::Belsavel.CellBoard.CitizenMessage object_2 = new global::Belsavel.CellBoard.CitizenMessage();
						global::ProtoBuf.ProtoReader.NoteObject(object_2, source);
						object_instance = object_2;
					}
					int num2 = (int) source.ReadInt32();
					object_instance.itemId = num2;
				}
				else if (num == 3) {
					if ((object)object_instance == null) {
						global::Belsavel.CellBoard.CitizenMessage object_3 = new global::Belsavel.CellBoard.CitizenMessage();
						global::ProtoBuf.ProtoReader.NoteObject(object_3, source);
						object_instance = object_3;
					}
					string text = source.ReadString();
					// A null from ReadString leaves any existing name in place instead of clearing
					// it.
					if (text != null) {
						object_instance.name = text;
					}
				}
				else {
					if ((object)object_instance == null) {
						global::Belsavel.CellBoard.CitizenMessage val = new global::Belsavel.CellBoard.CitizenMessage();
						global::ProtoBuf.ProtoReader.NoteObject(val, source);
						object_instance = val;
					}
					source.SkipField();
				}
			}
			if ((object)object_instance == null) {
				global::Belsavel.CellBoard.CitizenMessage object_1 = new global::Belsavel.CellBoard.CitizenMessage();
				global::ProtoBuf.ProtoReader.NoteObject(object_1, source);
				object_instance = object_1;
			}
			return object_instance;
		}
		
		/// <summary>
		/// Writes both timestamps as signed 64-bit varints under fields 1 and 2, even when they are
		/// zero.
		/// </summary>
		private static void Write(global::Belsavel.Core.CleanClientAssetBundleCacheCacheMessage object_instance, global::ProtoBuf.ProtoWriter dest) {
			if (((object)object_instance).GetType() != typeof(global::Belsavel.Core.CleanClientAssetBundleCacheCacheMessage)) {
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.CleanClientAssetBundleCacheCacheMessage), ((object)object_instance).GetType());
			}
			{
				long value = (long)object_instance.scheduledCacheResetTimestamp;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt64((long)value, dest);
			}
			{
				long value = (long)object_instance.previousCacheResetTimestamp;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt64((long)value, dest);
			}
		}
		
		/// <summary>
		/// Mirrors the Write above: field 1 fills scheduledCacheResetTimestamp and field 2 fills
		/// previousCacheResetTimestamp. Any other field is skipped.
		/// </summary>
		private static global::Belsavel.Core.CleanClientAssetBundleCacheCacheMessage Read(global::Belsavel.Core.CleanClientAssetBundleCacheCacheMessage object_instance, global::ProtoBuf.ProtoReader source) {
			int num;
			while ((num = source.ReadFieldHeader()) > 0) {
				if (num == 1) {
					if ((object)object_instance == null) {
						global::Belsavel.Core.CleanClientAssetBundleCacheCacheMessage object_1 = new global::Belsavel.Core.CleanClientAssetBundleCacheCacheMessage();
						global::ProtoBuf.ProtoReader.NoteObject(object_1, source);
						object_instance = object_1;
					}
					long num2 = (long) source.ReadInt64();
					object_instance.scheduledCacheResetTimestamp = num2;
				}
				else if (num == 2) {
					if ((object)object_instance == null) {
						global::Belsavel.Core.CleanClientAssetBundleCacheCacheMessage object_2 = new global::Belsavel.Core.CleanClientAssetBundleCacheCacheMessage();
						global::ProtoBuf.ProtoReader.NoteObject(object_2, source);
						object_instance = object_2;
					}
					long num2 = (long) source.ReadInt64();
					object_instance.previousCacheResetTimestamp = num2;
				}
				else {
					if ((object)object_instance == null) {
						global::Belsavel.Core.CleanClientAssetBundleCacheCacheMessage val = new global::Belsavel.Core.CleanClientAssetBundleCacheCacheMessage();
						global::ProtoBuf.ProtoReader.NoteObject(val, source);
						object_instance = val;
					}
					source.SkipField();
				}
			}
			if ((object)object_instance == null) {
				global::Belsavel.Core.CleanClientAssetBundleCacheCacheMessage object_1 = new global::Belsavel.Core.CleanClientAssetBundleCacheCacheMessage();
				global::ProtoBuf.ProtoReader.NoteObject(object_1, source);
				object_instance = object_1;
			}
			return object_instance;
		}
		
		/// <summary>
		/// Writes _itemId and _favorCost always, and _name only when it is non-null. The field
		/// order on the wire is 1, 2, 3.
		/// </summary>
		private static void Write(global::Belsavel.CurrencyShop.CoinPackageMessage object_instance, global::ProtoBuf.ProtoWriter dest) {
			if (((object)object_instance).GetType() != typeof(global::Belsavel.CurrencyShop.CoinPackageMessage)) {
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.CurrencyShop.CoinPackageMessage), ((object)object_instance).GetType());
			}
			{
				int value = (int)object_instance._itemId;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32((int)value, dest);
			}
			{
				string value = object_instance._name;
				// A null _name produces no field 2. The reader then keeps whatever _name the
				// target already had.
				if (value != null) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString((string)value, dest);
				}
			}
			{
				int value = (int)object_instance._favorCost;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32((int)value, dest);
			}
		}
		
		/// <summary>
		/// Fills _itemId, _name and _favorCost from fields 1 to 3 of a new or given
		/// CoinPackageMessage.
		/// </summary>
		private static global::Belsavel.CurrencyShop.CoinPackageMessage Read(global::Belsavel.CurrencyShop.CoinPackageMessage object_instance, global::ProtoBuf.ProtoReader source) {
			int num;
			while ((num = source.ReadFieldHeader()) > 0) {
				if (num == 1) {
					if ((object)object_instance == null) {
						global::Belsavel.CurrencyShop.CoinPackageMessage object_1 = new global::Belsavel.CurrencyShop.CoinPackageMessage();
						global::ProtoBuf.ProtoReader.NoteObject(object_1, source);
						object_instance = object_1;
					}
					int num2 = (int) source.ReadInt32();
					object_instance._itemId = num2;
				}
				else if (num == 2) {
					if ((object)object_instance == null) {
						global::Belsavel.CurrencyShop.CoinPackageMessage object_2 = new global::Belsavel.CurrencyShop.CoinPackageMessage();
						global::ProtoBuf.ProtoReader.NoteObject(object_2, source);
						object_instance = object_2;
					}
					string text = source.ReadString();
					// As in the other string fields, a null read is not assigned, so it never
					// erases an existing value.
					if (text != null) {
						object_instance._name = text;
					}
				}
				else if (num == 3) {
					if ((object)object_instance == null) {
						global::Belsavel.CurrencyShop.CoinPackageMessage object_3 = new global::Belsavel.CurrencyShop.CoinPackageMessage();
						global::ProtoBuf.ProtoReader.NoteObject(object_3, source);
						object_instance = object_3;
					}
					int num2 = (int) source.ReadInt32();
					object_instance._favorCost = num2;
				}
				else {
					if ((object)object_instance == null) {
						global::Belsavel.CurrencyShop.CoinPackageMessage val = new global::Belsavel.CurrencyShop.CoinPackageMessage();
						global::ProtoBuf.ProtoReader.NoteObject(val, source);
						object_instance = val;
					}
					source.SkipField();
				}
			}
			if ((object)object_instance == null) {
				global::Belsavel.CurrencyShop.CoinPackageMessage object_1 = new global::Belsavel.CurrencyShop.CoinPackageMessage();
				global::ProtoBuf.ProtoReader.NoteObject(object_1, source);
				object_instance = object_1;
			}
			return object_instance;
		}
		
		/// <summary>
		/// Writes a nested ChangeEventMessage as field 1, then every giftIds entry as field 2, then
		/// every profileIds entry as field 3. Each string gets its own header.
		/// </summary>
		private static void Write(global::Belsavel.Social.ChangeEvents.CollectAndResendGiftChangeEventMessage object_instance, global::ProtoBuf.ProtoWriter dest) {
			if (((object)object_instance).GetType() != typeof(global::Belsavel.Social.ChangeEvents.CollectAndResendGiftChangeEventMessage)) {
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Social.ChangeEvents.CollectAndResendGiftChangeEventMessage), ((object)object_instance).GetType());
			}
			{
				global::Belsavel.Core.ChangeEvents.ChangeEventMessage type_Belsavel_Core_ChangeEvents_ChangeEventMessage_name_ChangeEventMessage = object_instance.ChangeEventMessage;
				// A null nested message is left out entirely. No empty sub-item is written for it.
				if (type_Belsavel_Core_ChangeEvents_ChangeEventMessage_name_ChangeEventMessage != null) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token_ = global::ProtoBuf.ProtoWriter.StartSubItem(type_Belsavel_Core_ChangeEvents_ChangeEventMessage_name_ChangeEventMessage, dest);
					Write(type_Belsavel_Core_ChangeEvents_ChangeEventMessage_name_ChangeEventMessage, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token_, dest);
				}
			}
			{
				// An empty list and a null list both write nothing. On read, neither case touches
				// the giftIds already on the target.
				global::System.Collections.Generic.List<string> giftIds = object_instance.giftIds;
				if (giftIds != null) {
					foreach (string val2 in giftIds) {
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.ProtoWriter.WriteString(val2, dest);
					}
				}
			}
			{
				global::System.Collections.Generic.List<string> profileIds = object_instance.profileIds;
				if (profileIds != null) {
					foreach (string val2 in profileIds) {
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.ProtoWriter.WriteString(val2, dest);
					}
				}
			}
		}
		
		/// <summary>
		/// Rebuilds the gift change event. Strings are appended to existing lists, and the nested
		/// message merges into the one already held.
		/// </summary>
		private static global::Belsavel.Social.ChangeEvents.CollectAndResendGiftChangeEventMessage Read(global::Belsavel.Social.ChangeEvents.CollectAndResendGiftChangeEventMessage object_instance, global::ProtoBuf.ProtoReader source) {
			int num;
			while ((num = source.ReadFieldHeader()) > 0) {
				if (num == 1) {
					if ((object)object_instance == null) {
						global::Belsavel.Social.ChangeEvents.CollectAndResendGiftChangeEventMessage object_1 = new global::Belsavel.Social.ChangeEvents.CollectAndResendGiftChangeEventMessage();
						global::ProtoBuf.ProtoReader.NoteObject(object_1, source);
						object_instance = object_1;
					}
					// The existing nested message is passed into Read, so its fields are
					// overwritten only where the stream supplies them. Without one, Read creates a
					// new ChangeEventMessage.
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = object_instance.ChangeEventMessage;
					global::ProtoBuf.SubItemToken token_ = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage2 = Read(changeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token_, source);
					// The nested Read always returns non-null, so this assignment only matters
					// when a new nested object was created.
					if (changeEventMessage2 != null) {
						object_instance.ChangeEventMessage = changeEventMessage2;
					}
				}
				else if (num == 2) {
					if ((object)object_instance == null) {
						global::Belsavel.Social.ChangeEvents.CollectAndResendGiftChangeEventMessage object_2 = new global::Belsavel.Social.ChangeEvents.CollectAndResendGiftChangeEventMessage();
						global::ProtoBuf.ProtoReader.NoteObject(object_2, source);
						object_instance = object_2;
					}
					// Reuses the current list when there is one, so incoming ids are appended. For
					// example, existing ["a"] plus streamed "b" and "c" gives ["a","b","c"].
					System.Collections.Generic.List<string> list = object_instance.giftIds ?? new System.Collections.Generic.List<string>();
					int tmp = source.FieldNumber;
					do {
						// Each matching consecutive field-2 header adds one string. The loop runs
						// at least once, because the outer loop already read the first header.
						list.Add(source.ReadString());
					} while (source.TryReadFieldHeader(tmp));
					// The property is assigned only when a new list was created. If the existing
					// list was filled in place, there is nothing to reassign.
					System.Collections.Generic.List<string> val = ((object)object_instance.giftIds == (object)list) ? null : list;
					if (val != null) {
						object_instance.giftIds = val;
					}
				}
				else if (num == 3) {
					if ((object)object_instance == null) {
						global::Belsavel.Social.ChangeEvents.CollectAndResendGiftChangeEventMessage object_3 = new global::Belsavel.Social.ChangeEvents.CollectAndResendGiftChangeEventMessage();
						global::ProtoBuf.ProtoReader.NoteObject(object_3, source);
						object_instance = object_3;
					}
					// Same append-or-create rule as giftIds, applied to profileIds on field 3.
					System.Collections.Generic.List<string> list2 = object_instance.profileIds ?? new System.Collections.Generic.List<string>();
					int tmp2 = source.FieldNumber;
					do {
						list2.Add(source.ReadString());
					} while (source.TryReadFieldHeader(tmp2));
					System.Collections.Generic.List<string> val2 = ((object)object_instance.profileIds == (object)list2) ? null : list2;
					if (val2 != null) {
						object_instance.profileIds = val2;
					}
				}
				else {
					if ((object)object_instance == null) {
						global::Belsavel.Social.ChangeEvents.CollectAndResendGiftChangeEventMessage val = new global::Belsavel.Social.ChangeEvents.CollectAndResendGiftChangeEventMessage();
						global::ProtoBuf.ProtoReader.NoteObject(val, source);
						object_instance = val;
					}
					source.SkipField();
				}
			}
			if ((object)object_instance == null) {
				global::Belsavel.Social.ChangeEvents.CollectAndResendGiftChangeEventMessage object_1 = new global::Belsavel.Social.ChangeEvents.CollectAndResendGiftChangeEventMessage();
				global::ProtoBuf.ProtoReader.NoteObject(object_1, source);
				object_instance = object_1;
			}
			return object_instance;
		}
		
		/// <summary>
		/// Writes a nested RequestMessage as field 1 when it is present, then eventId as field 2,
		/// always.
		/// </summary>
		private static void Write(global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsMessage object_instance, global::ProtoBuf.ProtoWriter dest) {
			if (((object)object_instance).GetType() != typeof(global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsMessage)) {
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsMessage), ((object)object_instance).GetType());
			}
			{
				// The RequestMessage overload of Write fills the sub-item, and StartSubItem and
				// EndSubItem frame its length prefix.
				global::Belsavel.Core.API.RequestMessage type_Belsavel_Core_API_RequestMessage_name_RequestMessage = object_instance.RequestMessage;
				if (type_Belsavel_Core_API_RequestMessage_name_RequestMessage != null) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token_ = global::ProtoBuf.ProtoWriter.StartSubItem(type_Belsavel_Core_API_RequestMessage_name_RequestMessage, dest);
					Write(type_Belsavel_Core_API_RequestMessage_name_RequestMessage, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token_, dest);
				}
			}
			{
				// eventId is written even when it is 0, so the reader always sees field 2 from
				// this writer.
				int value = (int)object_instance.eventId;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32((int)value, dest);
			}
		}
		
		/// <summary>
		/// Reads the nested RequestMessage by merging into any existing one, and reads eventId from
		/// field 2.
		/// </summary>
		private static global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsMessage Read(global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsMessage object_instance, global::ProtoBuf.ProtoReader source) {
			int num;
			while ((num = source.ReadFieldHeader()) > 0) {
				if (num == 1) {
					if ((object)object_instance == null) {
						global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsMessage object_1 = new global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsMessage();
						global::ProtoBuf.ProtoReader.NoteObject(object_1, source);
						object_instance = object_1;
					}
					// Handing the current RequestMessage to Read keeps its fields that the stream
					// does not carry.
					global::Belsavel.Core.API.RequestMessage requestMessage = object_instance.RequestMessage;
					global::ProtoBuf.SubItemToken token_ = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.API.RequestMessage requestMessage2 = Read(requestMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token_, source);
					if (requestMessage2 != null) {
						object_instance.RequestMessage = requestMessage2;
					}
				}
				else if (num == 2) {
					if ((object)object_instance == null) {
						global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsMessage object_2 = new global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsMessage();
						global::ProtoBuf.ProtoReader.NoteObject(object_2, source);
						object_instance = object_2;
					}
					int num2 = (int) source.ReadInt32();
					object_instance.eventId = num2;
				}
				else {
					if ((object)object_instance == null) {
						global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsMessage val = new global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsMessage();
						global::ProtoBuf.ProtoReader.NoteObject(val, source);
						object_instance = val;
					}
					source.SkipField();
				}
			}
			if ((object)object_instance == null) {
				global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsMessage object_1 = new global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsMessage();
				global::ProtoBuf.ProtoReader.NoteObject(object_1, source);
				object_instance = object_1;
			}
			return object_instance;
		}
		
		/// <summary>
		/// Writes only eventId, as field 1. The payload is therefore never empty, even when eventId
		/// is 0.
		/// </summary>
		private static void Write(global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsResponseMessage object_instance, global::ProtoBuf.ProtoWriter dest) {
			if (((object)object_instance).GetType() != typeof(global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsResponseMessage)) {
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsResponseMessage), ((object)object_instance).GetType());
			}
			{
				int value = (int)object_instance.eventId;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32((int)value, dest);
			}
		}
		
		/// <summary>
		/// A payload without field 1 still returns a new instance whose eventId keeps its default.
		/// </summary>
		private static global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsResponseMessage Read(global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsResponseMessage object_instance, global::ProtoBuf.ProtoReader source) {
			int num;
			while ((num = source.ReadFieldHeader()) > 0) {
				if (num == 1) {
					if ((object)object_instance == null) {
						global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsResponseMessage object_1 = new global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsResponseMessage();
						global::ProtoBuf.ProtoReader.NoteObject(object_1, source);
						object_instance = object_1;
					}
					int num2 = (int) source.ReadInt32();
					object_instance.eventId = num2;
				}
				else {
					if ((object)object_instance == null) {
						global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsResponseMessage val = new global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsResponseMessage();
						global::ProtoBuf.ProtoReader.NoteObject(val, source);
						object_instance = val;
					}
					source.SkipField();
				}
			}
			if ((object)object_instance == null) {
				global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsResponseMessage object_1 = new global::Belsavel.LimitedTimeEvents.CollectEventCompletedRewardsResponseMessage();
				global::ProtoBuf.ProtoReader.NoteObject(object_1, source);
				object_instance = object_1;
			}
			return object_instance;
		}
		
		/// <summary>
		/// Writes an optional nested RequestMessage as field 1, then membershipId as field 2 and
		/// collectTime as field 3. Both of those are written even when they are zero.
		/// </summary>
		private static void Write(global::Belsavel.Core.API.CollectMembershipMessage object_instance, global::ProtoBuf.ProtoWriter dest) {
			if (((object)object_instance).GetType() != typeof(global::Belsavel.Core.API.CollectMembershipMessage)) {
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.API.CollectMembershipMessage), ((object)object_instance).GetType());
			}
			{
				// A null RequestMessage writes no field 1 at all.
				global::Belsavel.Core.API.RequestMessage type_Belsavel_Core_API_RequestMessage_name_RequestMessage = object_instance.RequestMessage;
				if (type_Belsavel_Core_API_RequestMessage_name_RequestMessage != null) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token_ = global::ProtoBuf.ProtoWriter.StartSubItem(type_Belsavel_Core_API_RequestMessage_name_RequestMessage, dest);
					Write(type_Belsavel_Core_API_RequestMessage_name_RequestMessage, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token_, dest);
				}
			}
			{
				// membershipId is a signed 32-bit varint, so a negative id costs ten bytes.
				int value = (int)object_instance.membershipId;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32((int)value, dest);
			}
			{
				// collectTime is a signed 64-bit varint under field 3, and it is the last field
				// this writer emits.
				long value = (long)object_instance.collectTime;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt64((long)value, dest);
			}
		}
	}
}

#pragma warning restore 1591
