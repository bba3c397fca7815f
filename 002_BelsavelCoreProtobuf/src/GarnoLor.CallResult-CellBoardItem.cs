/*
 * Serializes and deserializes several message types directly against protobuf-net's low-level
 * reader and writer, as static overloads inside a TypeModel subclass. Each Read loops over field
 * headers and creates the target object only when it is first needed. Scalar fields overwrite
 * earlier values, repeated fields append to the array already present, and unknown fields are
 * skipped. Each Write first rejects subclasses, then emits fields in ascending field-number order
 * and leaves out null references and null elements. Nested messages are framed with
 * StartSubItem/EndSubItem around a call to the overload for their static type, so reads and writes
 * recurse through the same set of methods.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
namespace Belsavel.Core.Protobuf
{
	public sealed partial class GarnoLor : TypeModel
	{
		/// <summary>
		/// Merges a call result from the reader into obj, or into a new instance when obj is null,
		/// and returns it. A field that appears twice leaves the later value for scalars, while
		/// nested messages are merged into the existing instance.
		/// </summary>
		private static Belsavel.Core.API.CallResultMessage Read(Belsavel.Core.API.CallResultMessage obj, ProtoReader reader)
		{
			int field;
			// ReadFieldHeader returns 0 at the end of the message or the current sub-item, which
			// ends the loop; the switch key is the field number and not the wire type.
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1: 
						// The instance is created on the first field seen, so a caller-supplied
						// obj is filled in place. NoteObject registers the new instance with the
						// reader before any nested read can run.
						if (obj == null)
						{
							ProtoReader.NoteObject(obj = new Belsavel.Core.API.CallResultMessage(), reader);
						}
						obj.success = reader.ReadBoolean();
						continue;
					case 2: 
						if (obj == null)
						{
							ProtoReader.NoteObject(obj = new Belsavel.Core.API.CallResultMessage(), reader);
						}
						// The current error is passed down so that its nested Read merges into it;
						// obj.error is replaced only when the nested Read returns non-null.
						Belsavel.Core.API.ErrorMessage _error__1 = obj.error;
						// StartSubItem confines the reader to the length-prefixed nested message.
						// EndSubItem with the same token must follow the nested Read, or the outer
						// loop would resume at the wrong position.
						SubItemToken token = ProtoReader.StartSubItem(reader);
						Belsavel.Core.API.ErrorMessage subItem;
						subItem = Belsavel.Core.Protobuf.GarnoLor.Read(_error__1, reader);
						ProtoReader.EndSubItem(token, reader);
						Belsavel.Core.API.ErrorMessage val;
						val = subItem;
						if (val != null)
						{
							obj.error = val;
						}
						continue;
					case 3: 
						if (obj == null)
						{
							ProtoReader.NoteObject(obj = new Belsavel.Core.API.CallResultMessage(), reader);
						}
						Belsavel.Core.API.SessionMessage _session__3 = obj.session;
						// The token variable declared in case 2 is reused here, because all cases
						// share the switch's scope.
						token = ProtoReader.StartSubItem(reader);
						Belsavel.Core.API.SessionMessage subItem0;
						subItem0 = Belsavel.Core.Protobuf.GarnoLor.Read(_session__3, reader);
						ProtoReader.EndSubItem(token, reader);
						Belsavel.Core.API.SessionMessage val0;
						val0 = subItem0;
						if (val0 != null)
						{
							obj.session = val0;
						}
						continue;
					case 4: 
						if (obj == null)
						{
							ProtoReader.NoteObject(obj = new Belsavel.Core.API.CallResultMessage(), reader);
						}
						// serverTime is read as a 32-bit integer, so a value on the wire that does
						// not fit in Int32 is not representable here.
						obj.serverTime = reader.ReadInt32();
						continue;
					case 5: 
						if (obj == null)
						{
							ProtoReader.NoteObject(obj = new Belsavel.Core.API.CallResultMessage(), reader);
						}
						obj.clearLocalData = reader.ReadBoolean();
						continue;
					case 6: 
						if (obj == null)
						{
							ProtoReader.NoteObject(obj = new Belsavel.Core.API.CallResultMessage(), reader);
						}
						SelfDescribingProtobufMessage _returnMessage__6 = obj.returnMessage;
						token = ProtoReader.StartSubItem(reader);
						SelfDescribingProtobufMessage subItem1;
						subItem1 = Belsavel.Core.Protobuf.GarnoLor.Read(_returnMessage__6, reader);
						ProtoReader.EndSubItem(token, reader);
						SelfDescribingProtobufMessage val1;
						val1 = subItem1;
						if (val1 != null)
						{
							obj.returnMessage = val1;
						}
						continue;
					case 7: 
						if (obj == null)
						{
							ProtoReader.NoteObject(obj = new Belsavel.Core.API.CallResultMessage(), reader);
						}
						obj.forceConnectionErrorDialog = reader.ReadBoolean();
						continue;
					// Unknown field numbers are skipped according to their wire type, so newer
					// senders can add fields. An instance is still created, so a message made only
					// of unknown fields yields an object.
					default: 
						if (obj == null)
						{
							ProtoReader.NoteObject(obj = new Belsavel.Core.API.CallResultMessage(), reader);
						}
						reader.SkipField();
						continue;
				}
			}
			// Empty input, with no fields at all, still returns a fresh instance. The result is
			// therefore non-null unless the reader throws.
			if (obj == null)
			{
				ProtoReader.NoteObject(obj = new Belsavel.Core.API.CallResultMessage(), reader);
			}
			return obj;
		}
		/// <summary>
		/// obj must not be null, because GetType is called on it before anything else.
		/// </summary>
		private static void Write(Belsavel.Market.CategorySlotMessage obj, ProtoWriter writer)
		{
			// Only the exact type is accepted; a subclass instance throws through
			// ThrowUnexpectedSubtype instead of being written with missing fields.
			if (((object)obj).GetType() != typeof(Belsavel.Market.CategorySlotMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Market.CategorySlotMessage), ((object)obj).GetType());
			}
			int[] _category__1;
			if ((_category__1 = obj.category) != null)
			{
				int[] _category_1 = _category__1;
				// category is written unpacked, with one field-1 header per element. For example,
				// {5, 7} becomes two separate field-1 varints. The matching Read accepts this form
				// and the packed form.
				for (int counter = 0; counter < _category_1.Length; counter ++)
				{
					int val1 = _category_1[counter];
					ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
					ProtoWriter.WriteInt32(val1, writer);
				}
			}
			string _name__2;
			// A null name is omitted from the output. An empty string is still written as a
			// zero-length field-2 entry.
			if ((_name__2 = obj.name) != null)
			{
				string _name_2 = _name__2;
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(_name_2, writer);
			}
			string _image__3;
			if ((_image__3 = obj.image) != null)
			{
				string _image_3 = _image__3;
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(_image_3, writer);
			}
			Belsavel.Market.CategorySubcategoryPairMessage[] _categorySubcategoryPairs__4;
			if ((_categorySubcategoryPairs__4 = obj.categorySubcategoryPairs) != null)
			{
				foreach (var pair in _categorySubcategoryPairs__4)
				{
					// Null pair elements are skipped, so reading the output back gives a shorter
					// array with the nulls removed.
					if ((object)pair == null)
					{
						continue;
					}
					// Sub-messages use the length-delimited String wire type. StartSubItem
					// reserves the length prefix, and EndSubItem fills it in once the nested Write
					// is done.
					ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
					SubItemToken _token = ProtoWriter.StartSubItem(pair, writer);
					Belsavel.Core.Protobuf.GarnoLor.Write(pair, writer);
					ProtoWriter.EndSubItem(_token, writer);
				}
			}
		}
		/// <summary>
		/// Merges a category slot; repeated fields append to whatever arrays obj already holds.
		/// </summary>
		private static Belsavel.Market.CategorySlotMessage Read(Belsavel.Market.CategorySlotMessage obj, ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1: 
					{
						if (obj == null)
						{
							ProtoReader.NoteObject(obj = new Belsavel.Market.CategorySlotMessage(), reader);
						}
						// The existing array is kept so that new values are appended after it
						// instead of replacing it.
						int[] old = obj.category;
						List<int> items = new List<int>();
						// A String wire type on field 1 means the packed form: a single
						// length-delimited block of varints. HasSubValue reports more values until
						// the end of that block.
						if (reader.WireType == WireType.String)
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							while (ProtoReader.HasSubValue(WireType.Variant, reader))
							{
								items.Add(reader.ReadInt32());
							}
							ProtoReader.EndSubItem(token, reader);
						}
						else
						{
							// In the unpacked form the first header has already been consumed.
							// TryReadFieldHeader consumes the next header only when it carries the
							// same field number, so a run of consecutive field-1 entries is read
							// in one pass.
							int fieldNumber = reader.FieldNumber;
							do
							{
								items.Add(reader.ReadInt32());
							}
							while (reader.TryReadFieldHeader(fieldNumber));
						}
						// The result is old followed by new. For example, an existing {1, 2} plus
						// an incoming {3} gives {1, 2, 3}. A later, separate run of field 1 in the
						// same stream appends again.
						int oldLen = ((old == null) ? 0 : old.Length);
						int[] _category__1;
						obj.category = (_category__1 = new int[oldLen + items.Count]);
						if (oldLen != 0)
						{
							old.CopyTo(_category__1, 0);
						}
						items.CopyTo(_category__1, oldLen);
						int[] val;
						if ((val = (_category__1)) != null)
						{
							obj.category = val;
						}
						continue;
					}
					case 2: 
						if (obj == null)
						{
							ProtoReader.NoteObject(obj = new Belsavel.Market.CategorySlotMessage(), reader);
						}
						string _name__2;
						// name is overwritten only by a non-null string, so a later occurrence of
						// field 2 replaces an earlier one.
						if ((_name__2 = reader.ReadString()) != null)
						{
							obj.name = _name__2;
						}
						continue;
					case 3: 
						if (obj == null)
						{
							ProtoReader.NoteObject(obj = new Belsavel.Market.CategorySlotMessage(), reader);
						}
						string _image__3;
						if ((_image__3 = reader.ReadString()) != null)
						{
							obj.image = _image__3;
						}
						continue;
					case 4: 
					{
						if (obj == null)
						{
							ProtoReader.NoteObject(obj = new Belsavel.Market.CategorySlotMessage(), reader);
						}
						Belsavel.Market.CategorySubcategoryPairMessage[] old = obj.categorySubcategoryPairs;
						List<Belsavel.Market.CategorySubcategoryPairMessage> items = new List<Belsavel.Market.CategorySubcategoryPairMessage>();
						// Pairs are read only as length-delimited sub-messages, with no packed
						// form. Each element's Read gets null, so every element is a fresh
						// instance.
						int fieldNumber = reader.FieldNumber;
						do
						{
							SubItemToken token = ProtoReader.StartSubItem(reader);
							items.Add(Belsavel.Core.Protobuf.GarnoLor.Read((Belsavel.Market.CategorySubcategoryPairMessage)null, reader));
							ProtoReader.EndSubItem(token, reader);
						}
						while (reader.TryReadFieldHeader(fieldNumber));
						// Same append merge as for category: existing pairs come first, and newly
						// read pairs follow in stream order.
						int oldLen = ((old == null) ? 0 : old.Length);
						Belsavel.Market.CategorySubcategoryPairMessage[] _categorySubcategoryPairs__4;
						obj.categorySubcategoryPairs = (_categorySubcategoryPairs__4 = new Belsavel.Market.CategorySubcategoryPairMessage[oldLen + items.Count]);
						if (oldLen != 0)
						{
							old.CopyTo(_categorySubcategoryPairs__4, 0);
						}
						items.CopyTo(_categorySubcategoryPairs__4, oldLen);
						Belsavel.Market.CategorySubcategoryPairMessage[] val;
						if ((val = (_categorySubcategoryPairs__4)) != null)
						{
							obj.categorySubcategoryPairs = val;
						}
						continue;
					}
					default: 
						if (obj == null)
						{
							ProtoReader.NoteObject(obj = new Belsavel.Market.CategorySlotMessage(), reader);
						}
						reader.SkipField();
						continue;
				}
			}
			if (obj == null)
			{
				ProtoReader.NoteObject(obj = new Belsavel.Market.CategorySlotMessage(), reader);
			}
			return obj;
		}
		/// <summary>
		/// Both integers are always written, even when zero, so each pair costs at least four
		/// bytes: two one-byte headers and two varints.
		/// </summary>
		private static void Write(Belsavel.Market.CategorySubcategoryPairMessage obj, ProtoWriter writer)
		{
			if (((object)obj).GetType() != typeof(Belsavel.Market.CategorySubcategoryPairMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Market.CategorySubcategoryPairMessage), ((object)obj).GetType());
			}
			int _category__1 = obj.category;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(_category__1, writer);
			int _subcategory__2 = obj.subcategory;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(_subcategory__2, writer);
		}
		/// <summary>
		/// Fields absent from the input keep whatever value the instance already had or was
		/// constructed with. Duplicate fields leave the last value.
		/// </summary>
		private static Belsavel.Market.CategorySubcategoryPairMessage Read(Belsavel.Market.CategorySubcategoryPairMessage obj, ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1: 
						if (obj == null)
						{
							ProtoReader.NoteObject(obj = new Belsavel.Market.CategorySubcategoryPairMessage(), reader);
						}
						obj.category = reader.ReadInt32();
						continue;
					case 2: 
						if (obj == null)
						{
							ProtoReader.NoteObject(obj = new Belsavel.Market.CategorySubcategoryPairMessage(), reader);
						}
						obj.subcategory = reader.ReadInt32();
						continue;
					default: 
						if (obj == null)
						{
							ProtoReader.NoteObject(obj = new Belsavel.Market.CategorySubcategoryPairMessage(), reader);
						}
						reader.SkipField();
						continue;
				}
			}
			if (obj == null)
			{
				ProtoReader.NoteObject(obj = new Belsavel.Market.CategorySubcategoryPairMessage(), reader);
			}
			return obj;
		}
		/// <summary>
		/// Writes a cell board item. Integer, long and bool fields are always emitted, even when 0
		/// or false. Strings and nested messages are emitted only when non-null, and null elements
		/// of repeated fields are skipped.
		/// </summary>
		private static void Write(Belsavel.Items.CellBoardItemMessage obj, ProtoWriter writer)
		{
			if (((object)obj).GetType() != typeof(Belsavel.Items.CellBoardItemMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Items.CellBoardItemMessage), ((object)obj).GetType());
			}
			int _category__28 = obj.category;
			// Field numbers 1 to 15 take a one-byte header. Field numbers 16 and up in this method
			// take two bytes.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(_category__28, writer);
			int _subCategory__29 = obj.subCategory;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(_subCategory__29, writer);
			int _width__30 = obj.width;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(_width__30, writer);
			int _height__31 = obj.height;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(_height__31, writer);
			string[] _behaviours__32;
			if ((_behaviours__32 = obj.behaviours) != null)
			{
				string[] _behaviours_32 = _behaviours__32;
				// Each non-null behaviour becomes its own field-5 entry, so array order is kept
				// but null entries are lost.
				for (int counter = 0; counter < _behaviours_32.Length; counter ++)
				{
					string behaviour = _behaviours_32[counter];
					if (behaviour == null)
					{
						continue;
					}
					ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
					ProtoWriter.WriteString(behaviour, writer);
				}
			}
			int _maturity__33 = obj.maturity;
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(_maturity__33, writer);
			int _minLevel__34 = obj.minLevel;
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(_minLevel__34, writer);
			int _income__35 = obj.income;
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteInt32(_income__35, writer);
			int _sellingPrice__36 = obj.sellingPrice;
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteInt32(_sellingPrice__36, writer);
			string _thumbnail__37;
			if ((_thumbnail__37 = obj.thumbnail) != null)
			{
				string _thumbnail_37 = _thumbnail__37;
				ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
				ProtoWriter.WriteString(_thumbnail_37, writer);
			}
			int _cost__38 = obj.cost;
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
			ProtoWriter.WriteInt32(_cost__38, writer);
			int _favorCost__39 = obj.favorCost;
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
			ProtoWriter.WriteInt32(_favorCost__39, writer);
			if ((object)obj.parts != null)
			{
				// Each part is written as a nested message through the Write overload matching the
				// element's static type.
				foreach (var part in obj.parts)
				{
					if ((object)part == null)
					{
						continue;
					}
					ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
					SubItemToken _token = ProtoWriter.StartSubItem(part, writer);
					Belsavel.Core.Protobuf.GarnoLor.Write(part, writer);
					ProtoWriter.EndSubItem(_token, writer);
				}
			}
			int _requirementItemId__41 = obj.requirementItemId;
			ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
			ProtoWriter.WriteInt32(_requirementItemId__41, writer);
			int _group__42 = obj.group;
			ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
			ProtoWriter.WriteInt32(_group__42, writer);
			int _subgroup__43 = obj.subgroup;
			ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
			ProtoWriter.WriteInt32(_subgroup__43, writer);
			Belsavel.Items.RewardItemMessage _rewardItem__44;
			if ((_rewardItem__44 = obj.rewardItem) != null)
			{
				Belsavel.Items.RewardItemMessage _rewardItem_44 = _rewardItem__44;
				ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
				SubItemToken _token = ProtoWriter.StartSubItem(_rewardItem_44, writer);
				Belsavel.Core.Protobuf.GarnoLor.Write(_rewardItem_44, writer);
				ProtoWriter.EndSubItem(_token, writer);
			}
			int _flags__45 = obj.flags;
			ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
			ProtoWriter.WriteInt32(_flags__45, writer);
			int _buildMaturity__46 = obj.buildMaturity;
			ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
			ProtoWriter.WriteInt32(_buildMaturity__46, writer);
			int _presaleCost__47 = obj.presaleCost;
			ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
			ProtoWriter.WriteInt32(_presaleCost__47, writer);
			string _prefabName__48;
			if ((_prefabName__48 = obj.prefabName) != null)
			{
				string _prefabName_48 = _prefabName__48;
				ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
				ProtoWriter.WriteString(_prefabName_48, writer);
			}
			int _buildFertilizeCost__49 = obj.buildFertilizeCost;
			ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
			ProtoWriter.WriteInt32(_buildFertilizeCost__49, writer);
			int _maxAllowed__50 = obj.maxAllowed;
			ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer);
			ProtoWriter.WriteInt32(_maxAllowed__50, writer);
			int _storageType__51 = obj.storageType;
			ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
			ProtoWriter.WriteInt32(_storageType__51, writer);
			string _interactiveThumbnail__52;
			if ((_interactiveThumbnail__52 = obj.interactiveThumbnail) != null)
			{
				string _interactiveThumbnail_52 = _interactiveThumbnail__52;
				ProtoWriter.WriteFieldHeader(25, WireType.String, writer);
				ProtoWriter.WriteString(_interactiveThumbnail_52, writer);
			}
			if ((object)obj.entities != null)
			{
				foreach (var entity in obj.entities)
				{
					if ((object)entity == null)
					{
						continue;
					}
					ProtoWriter.WriteFieldHeader(26, WireType.String, writer);
					SubItemToken _token = ProtoWriter.StartSubItem(entity, writer);
					Belsavel.Core.Protobuf.GarnoLor.Write(entity, writer);
					ProtoWriter.EndSubItem(_token, writer);
				}
			}
			int _itemId__54 = obj.itemId;
			ProtoWriter.WriteFieldHeader(27, WireType.Variant, writer);
			ProtoWriter.WriteInt32(_itemId__54, writer);
			// The release times are 64-bit and are written with WriteInt64, so values beyond the
			// Int32 range survive.
			long _releaseStartTime__55 = obj.releaseStartTime;
			ProtoWriter.WriteFieldHeader(28, WireType.Variant, writer);
			ProtoWriter.WriteInt64(_releaseStartTime__55, writer);
			long _releaseEndTime__56 = obj.releaseEndTime;
			ProtoWriter.WriteFieldHeader(29, WireType.Variant, writer);
			ProtoWriter.WriteInt64(_releaseEndTime__56, writer);
			bool _isLimitedTimeItem__57 = obj.isLimitedTimeItem;
			ProtoWriter.WriteFieldHeader(30, WireType.Variant, writer);
			// The bool goes out as a varint field, one byte for true or false after the header.
			ProtoWriter.WriteBoolean(_isLimitedTimeItem__57, writer);
			Belsavel.Currency.GameCurrencyAmountGroupMessage _costCurrencyGroup__58;
			if ((_costCurrencyGroup__58 = obj.costCurrencyGroup) != null)
			{
				Belsavel.Currency.GameCurrencyAmountGroupMessage _costCurrencyGroup_58 = _costCurrencyGroup__58;
				ProtoWriter.WriteFieldHeader(31, WireType.String, writer);
				SubItemToken _token = ProtoWriter.StartSubItem(_costCurrencyGroup_58, writer);
				Belsavel.Core.Protobuf.GarnoLor.Write(_costCurrencyGroup_58, writer);
				ProtoWriter.EndSubItem(_token, writer);
			}
			string _namePlural__59;
			if ((_namePlural__59 = obj.namePlural) != null)
			{
				string _namePlural_59 = _namePlural__59;
				ProtoWriter.WriteFieldHeader(32, WireType.String, writer);
				ProtoWriter.WriteString(_namePlural_59, writer);
			}
			Belsavel.Currency.GameCurrencyAmountGroupMessage _fertilizeCostCurrencyGroup__60;
			if ((_fertilizeCostCurrencyGroup__60 = obj.fertilizeCostCurrencyGroup) != null)
			{
				Belsavel.Currency.GameCurrencyAmountGroupMessage _fertilizeCostCurrencyGroup_60 = _fertilizeCostCurrencyGroup__60;
				ProtoWriter.WriteFieldHeader(33, WireType.String, writer);
				SubItemToken _token = ProtoWriter.StartSubItem(_fertilizeCostCurrencyGroup_60, writer);
				Belsavel.Core.Protobuf.GarnoLor.Write(_fertilizeCostCurrencyGroup_60, writer);
				ProtoWriter.EndSubItem(_token, writer);
			}
			Belsavel.Currency.GameCurrencyAmountGroupMessage _rewardCurrencyGroup__61;
			if ((_rewardCurrencyGroup__61 = obj.rewardCurrencyGroup) != null)
			{
				Belsavel.Currency.GameCurrencyAmountGroupMessage _rewardCurrencyGroup_61 = _rewardCurrencyGroup__61;
				ProtoWriter.WriteFieldHeader(34, WireType.String, writer);
				SubItemToken _token = ProtoWriter.StartSubItem(_rewardCurrencyGroup_61, writer);
				Belsavel.Core.Protobuf.GarnoLor.Write(_rewardCurrencyGroup_61, writer);
				ProtoWriter.EndSubItem(_token, writer);
			}
			Belsavel.Items.StorageItemMessage _storage__62;
			if ((_storage__62 = obj.storage) != null)
			{
				Belsavel.Items.StorageItemMessage _storage_62 = _storage__62;
				// storage uses field 10000, so its header is the varint of 10000 * 8 + 2 = 80002,
				// which takes three bytes.
				ProtoWriter.WriteFieldHeader(10000, WireType.String, writer);
				SubItemToken _token = ProtoWriter.StartSubItem(_storage_62, writer);
				Belsavel.Core.Protobuf.GarnoLor.Write(_storage_62, writer);
				ProtoWriter.EndSubItem(_token, writer);
			}
		}
	}
}
