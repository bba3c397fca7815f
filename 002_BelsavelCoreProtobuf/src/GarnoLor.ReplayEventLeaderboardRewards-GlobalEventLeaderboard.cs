/*
 * Serializes and deserializes one group of message types for the GarnoLor type model. Each message
 * has a Write that rejects any instance whose runtime type is not exactly the declared one and
 * then emits its fields in ascending field-number order. Each also has a Read that loops over
 * field headers, dispatches on the field number and skips unknown numbers. Many of the messages
 * are dictionaries stored as two parallel arrays, with keys in field 1 and values in field 2,
 * written one header per element and gathered back by position. Nested messages go through the
 * matching Write/Read overload inside a length-prefixed sub-item, and object-typed values go
 * through protobuf-net's net-object helpers. Where a type has the hooks, Write calls
 * BeforeProtbufSerialize first and Read calls AfterProtobufDeserialize last, and every Read
 * returns a non-null instance.
 */
namespace Belsavel.Core.Protobuf
{
	/// <summary>
	/// Writers and readers for keys 8 to 240: each field in ascending number, in
	/// the encoding protobuf-net gives its declared type (scalars as varints or fixed, nested messages as
	/// length-prefixed sub-items, enums by number, lists one header per element).
	/// </summary>
	public sealed partial class GarnoLor : global::ProtoBuf.Meta.TypeModel
	{
		// Key 8: Belsavel.ReplayEvent.ReplayEventLeaderboardRewardsMessage.
		private static void Write(global::Belsavel.ReplayEvent.ReplayEventLeaderboardRewardsMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			// BeforeProtbufSerialize runs before the exact-type check, so it is still called on an
			// instance that the check then rejects. The keys and values arrays are read only after
			// it returns, so any change it makes to them is what gets written.
			obj.BeforeProtbufSerialize();
			// Compares the runtime type for exact equality, so a subclass instance is refused even
			// though it is assignable to the parameter. ThrowUnexpectedSubtype receives both the
			// expected and the actual type for its error.
			if (((object)obj).GetType() != typeof(global::Belsavel.ReplayEvent.ReplayEventLeaderboardRewardsMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.ReplayEvent.ReplayEventLeaderboardRewardsMessage), ((object)obj).GetType());
			}
			// keys and values form a dictionary held as two parallel arrays. Keys go to field 1
			// and values to field 2, and the reader pairs them only by their position within each
			// array. A null array emits no field at all.
			int[] keys = obj.keys;
			if (keys != null)
			{
				// Each key gets its own header with the Variant wire type, which makes this an
				// unpacked repeated field. For keys {3, 7} the output is header(1), 3, header(1),
				// 7. Because Int32 varints are sign-extended, a negative key takes ten bytes.
				foreach (int e2 in keys)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
					global::ProtoBuf.ProtoWriter.WriteInt32(e2, dest);
				}
			}
			// The values are nested messages, each written as a length-delimited sub-item under
			// field 2 in the same order as the keys.
			global::Belsavel.ReplayEvent.ReplayEventRewardTierDictionaryMessage[] values = obj.values;
			if (values != null)
			{
				foreach (global::Belsavel.ReplayEvent.ReplayEventRewardTierDictionaryMessage e4 in values)
				{
					// A null element is skipped entirely, and no placeholder entry is written in
					// its place.
					if (e4 == null) continue;
					// WireType.String means length-delimited. Protobuf uses that wire type for
					// nested messages as well as for text.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					// StartSubItem reserves the length prefix. The token must be passed to
					// EndSubItem after the nested Write finishes, so that the writer can fill in
					// the byte count of what was written in between.
					global::ProtoBuf.SubItemToken token5 = global::ProtoBuf.ProtoWriter.StartSubItem(e4, dest);
					// Overload resolution picks the ReplayEventRewardTierDictionaryMessage writer
					// in this class, so the nesting recurses through this same model.
					Write(e4, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token5, dest);
				}
			}
		}

		/// <summary>
		/// obj is either an existing instance to fill or null. When it is null, a new instance is
		/// created only once a field header is actually seen, or at the end if none was seen.
		/// </summary>
		private static global::Belsavel.ReplayEvent.ReplayEventLeaderboardRewardsMessage Read(global::Belsavel.ReplayEvent.ReplayEventLeaderboardRewardsMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			// ReadFieldHeader returns 0 at the end of the stream or at the limit set by an
			// enclosing sub-item, which ends the loop. Any positive value is the field number.
			while ((num = source.ReadFieldHeader()) > 0)
			{
				// On the first header the instance is created lazily, and NoteObject registers it
				// with the reader's object tracking before any field is assigned.
				if (obj == null)
				{
					obj = new global::Belsavel.ReplayEvent.ReplayEventLeaderboardRewardsMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					// A fresh list is built for each run of field 1. It is converted to an array
					// only after the whole run has been consumed.
					global::System.Collections.Generic.List<int> list6 = new global::System.Collections.Generic.List<int>();
					// Accepts both encodings of a repeated int. The packed form is one
					// length-delimited block of varints, read while HasSubValue reports that bytes
					// remain. The unpacked form is one header per value, and it is the only form
					// this class's writers emit.
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token7 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							list6.Add(source.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token7, source);
					}
					else
					{
						// Keeps the field number so that TryReadFieldHeader consumes only the
						// immediately following headers with the same number. A header with a
						// different number is left in place for the outer loop. A do-while is used
						// because the current header has already been read.
						int fieldNumber8 = source.FieldNumber;
						do
						{
							list6.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(fieldNumber8));
					}
					// The assignment replaces any earlier keys array. If field 1 arrives in two
					// separate runs, only the last run is kept. The writer above emits all keys
					// together, so its own output reads back in one run.
					obj.keys = list6.ToArray();
					continue;
				}
				case 2:
				{
					global::System.Collections.Generic.List<global::Belsavel.ReplayEvent.ReplayEventRewardTierDictionaryMessage> list9 = new global::System.Collections.Generic.List<global::Belsavel.ReplayEvent.ReplayEventRewardTierDictionaryMessage>();
					// Nested messages cannot be packed, so this path has no WireType check. It
					// only repeats over consecutive field-2 headers.
					int fieldNumber10 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token11 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						// Each element starts from null, so every list entry is a new instance
						// built by the nested Read. StartSubItem has already limited reading to
						// that element's bytes, so the nested loop stops at its end.
						global::Belsavel.ReplayEvent.ReplayEventRewardTierDictionaryMessage item11 = Read((global::Belsavel.ReplayEvent.ReplayEventRewardTierDictionaryMessage)null, source);
						// Restores the outer message's read limit, so the next TryReadFieldHeader
						// looks past the element that was just read.
						global::ProtoBuf.ProtoReader.EndSubItem(token11, source);
						list9.Add(item11);
					} while (source.TryReadFieldHeader(fieldNumber10));
					obj.values = list9.ToArray();
					continue;
				}
				default:
					// Unknown field numbers are skipped whatever their wire type, so input
					// carrying extra fields still reads without error.
					source.SkipField();
					continue;
				}
			}
			// This branch is reached when the input held no fields, for example an empty sub-item.
			// An empty instance is created so that the method never returns null.
			if (obj == null)
			{
				obj = new global::Belsavel.ReplayEvent.ReplayEventLeaderboardRewardsMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			// Runs once after all fields are read, on the created instance or on the one passed
			// in. It is not called between individual fields.
			obj.AfterProtobufDeserialize();
			return obj;
		}

		// Key 9: Belsavel.ReplayEvent.ReplayEventLifetimeLeagueMessage.
		private static void Write(global::Belsavel.ReplayEvent.ReplayEventLifetimeLeagueMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			// Same hook-then-check order as the key 8 writer: the hook runs before the type check
			// and before either array is read.
			obj.BeforeProtbufSerialize();
			if (((object)obj).GetType() != typeof(global::Belsavel.ReplayEvent.ReplayEventLifetimeLeagueMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.ReplayEvent.ReplayEventLifetimeLeagueMessage), ((object)obj).GetType());
			}
			// Both arrays here hold ints, so neither needs a null-element check. Every element is
			// written, including zeros.
			int[] keys = obj.keys;
			if (keys != null)
			{
				foreach (int e13 in keys)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
					global::ProtoBuf.ProtoWriter.WriteInt32(e13, dest);
				}
			}
			// The values use field 2 with the Variant wire type, so they are encoded exactly like
			// the keys but under a different number.
			int[] values = obj.values;
			if (values != null)
			{
				foreach (int e15 in values)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
					global::ProtoBuf.ProtoWriter.WriteInt32(e15, dest);
				}
			}
		}

		private static global::Belsavel.ReplayEvent.ReplayEventLifetimeLeagueMessage Read(global::Belsavel.ReplayEvent.ReplayEventLifetimeLeagueMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.ReplayEvent.ReplayEventLifetimeLeagueMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::System.Collections.Generic.List<int> list16 = new global::System.Collections.Generic.List<int>();
					// Field 1 accepts either the packed or the unpacked form. For example, a
					// packed block holding 1, 2 and 5 yields keys {1, 2, 5}, the same result as
					// three separate headers.
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token17 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							list16.Add(source.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token17, source);
					}
					else
					{
						int fieldNumber18 = source.FieldNumber;
						do
						{
							list16.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(fieldNumber18));
					}
					obj.keys = list16.ToArray();
					continue;
				}
				case 2:
				{
					// The int values get the same dual-format read as the keys, each in its own
					// list.
					global::System.Collections.Generic.List<int> list19 = new global::System.Collections.Generic.List<int>();
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token20 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							list19.Add(source.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token20, source);
					}
					else
					{
						int fieldNumber21 = source.FieldNumber;
						do
						{
							list19.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(fieldNumber21));
					}
					// As with keys, a later run of field 2 replaces the values from an earlier run
					// instead of adding to them.
					obj.values = list19.ToArray();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.ReplayEvent.ReplayEventLifetimeLeagueMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			// The hook sees whatever keys and values were read, and its call comes after the
			// empty-input fallback so that it also runs on a newly created empty instance.
			obj.AfterProtobufDeserialize();
			return obj;
		}

		// Key 10: Belsavel.ReplayEvent.ReplayEventSoloRewardsMessage.
		private static void Write(global::Belsavel.ReplayEvent.ReplayEventSoloRewardsMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			// Only the exact-type check runs here. No hook is called and no field is written, so
			// when nested as a sub-item this message has a zero-length body.
			if (((object)obj).GetType() != typeof(global::Belsavel.ReplayEvent.ReplayEventSoloRewardsMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.ReplayEvent.ReplayEventSoloRewardsMessage), ((object)obj).GetType());
			}
		}

		/// <summary>
		/// Unlike the dictionary readers above, this one neither calls AfterProtobufDeserialize nor
		/// assigns any member.
		/// </summary>
		private static global::Belsavel.ReplayEvent.ReplayEventSoloRewardsMessage Read(global::Belsavel.ReplayEvent.ReplayEventSoloRewardsMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.ReplayEvent.ReplayEventSoloRewardsMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				// The switch has only a default case, so every field present in the input is
				// skipped and the instance keeps its constructed state.
				switch (num)
				{
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.ReplayEvent.ReplayEventSoloRewardsMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			// Returns the caller's instance if one was passed, otherwise the instance created
			// above. Either way it is unchanged by the data.
			return obj;
		}

		// Key 11: Belsavel.Core.GameContext.SharedQuestProgressMapMessage.
		private static void Write(global::Belsavel.Core.GameContext.SharedQuestProgressMapMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			// This writer has no hook and no fields: it performs the exact-type check and nothing
			// else.
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.GameContext.SharedQuestProgressMapMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.GameContext.SharedQuestProgressMapMessage), ((object)obj).GetType());
			}
		}

		private static global::Belsavel.Core.GameContext.SharedQuestProgressMapMessage Read(global::Belsavel.Core.GameContext.SharedQuestProgressMapMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.GameContext.SharedQuestProgressMapMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				// Every field number falls to SkipField, so any content written by another
				// producer is consumed and discarded.
				switch (num)
				{
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.GameContext.SharedQuestProgressMapMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 12: Belsavel.Shop.StoreProductTypeToMapMessage.
		private static void Write(global::Belsavel.Shop.StoreProductTypeToMapMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			// The hook runs before the check, in the same order as the other dictionary writers.
			obj.BeforeProtbufSerialize();
			if (((object)obj).GetType() != typeof(global::Belsavel.Shop.StoreProductTypeToMapMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Shop.StoreProductTypeToMapMessage), ((object)obj).GetType());
			}
			int[] keys = obj.keys;
			if (keys != null)
			{
				foreach (int e23 in keys)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
					global::ProtoBuf.ProtoWriter.WriteInt32(e23, dest);
				}
			}
			// Each value is a StringToStringDictionaryMessage, written through its own overload in
			// this class inside a sub-item, so a value is itself a nested dictionary.
			global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage[] values = obj.values;
			if (values != null)
			{
				foreach (global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage e25 in values)
				{
					if (e25 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token26 = global::ProtoBuf.ProtoWriter.StartSubItem(e25, dest);
					Write(e25, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token26, dest);
				}
			}
		}

		private static global::Belsavel.Shop.StoreProductTypeToMapMessage Read(global::Belsavel.Shop.StoreProductTypeToMapMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Shop.StoreProductTypeToMapMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::System.Collections.Generic.List<int> list27 = new global::System.Collections.Generic.List<int>();
					// Int keys get the packed-or-unpacked read here as well, while field 2 below
					// accepts only one sub-item per header.
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token28 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							list27.Add(source.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token28, source);
					}
					else
					{
						int fieldNumber29 = source.FieldNumber;
						do
						{
							list27.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(fieldNumber29));
					}
					obj.keys = list27.ToArray();
					continue;
				}
				case 2:
				{
					global::System.Collections.Generic.List<global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage> list30 = new global::System.Collections.Generic.List<global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage>();
					int fieldNumber31 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token32 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						// Each nested dictionary is read from null, so nothing is shared between
						// elements.
						global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage item32 = Read((global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token32, source);
						list30.Add(item32);
					} while (source.TryReadFieldHeader(fieldNumber31));
					// The values array length equals the count of consecutive field-2 entries in
					// the last run, independent of how many keys were read.
					obj.values = list30.ToArray();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Shop.StoreProductTypeToMapMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			obj.AfterProtobufDeserialize();
			return obj;
		}

		// Key 13: Belsavel.Core.AppConstants.TrackingPreferenceMessage.
		private static void Write(global::Belsavel.Core.AppConstants.TrackingPreferenceMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			obj.BeforeProtbufSerialize();
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.AppConstants.TrackingPreferenceMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.AppConstants.TrackingPreferenceMessage), ((object)obj).GetType());
			}
			// String keys are written as length-delimited text. A null key is skipped, but an
			// empty string is still written as a header followed by a zero length.
			string[] keys = obj.keys;
			if (keys != null)
			{
				foreach (string e34 in keys)
				{
					// Skipping a null key leaves the values array untouched, so the two arrays are
					// written independently.
					if (e34 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(e34, dest);
				}
			}
			// The values are TrackingPreferenceDetailsMessage instances, written through their own
			// overload in this class.
			global::Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage[] values = obj.values;
			if (values != null)
			{
				foreach (global::Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage e36 in values)
				{
					if (e36 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token37 = global::ProtoBuf.ProtoWriter.StartSubItem(e36, dest);
					Write(e36, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token37, dest);
				}
			}
		}

		private static global::Belsavel.Core.AppConstants.TrackingPreferenceMessage Read(global::Belsavel.Core.AppConstants.TrackingPreferenceMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.AppConstants.TrackingPreferenceMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::System.Collections.Generic.List<string> list38 = new global::System.Collections.Generic.List<string>();
					// Strings cannot be packed, so this path has no WireType branch and only
					// repeats over consecutive field-1 headers.
					int fieldNumber39 = source.FieldNumber;
					do
					{
						// ReadString decodes the length-delimited bytes as text. An entry of
						// length zero reads back as an empty string, not as null.
						list38.Add(source.ReadString());
					} while (source.TryReadFieldHeader(fieldNumber39));
					obj.keys = list38.ToArray();
					continue;
				}
				case 2:
				{
					global::System.Collections.Generic.List<global::Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage> list40 = new global::System.Collections.Generic.List<global::Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage>();
					int fieldNumber41 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token42 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						// Reads each details message into a new instance, limited to its own
						// sub-item.
						global::Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage item42 = Read((global::Belsavel.Core.AppConstants.TrackingPreferenceDetailsMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token42, source);
						list40.Add(item42);
					} while (source.TryReadFieldHeader(fieldNumber41));
					obj.values = list40.ToArray();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.AppConstants.TrackingPreferenceMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			obj.AfterProtobufDeserialize();
			return obj;
		}

		// Key 14: Belsavel.DecorationNodes.UserDefinedNodesMessage.
		private static void Write(global::Belsavel.DecorationNodes.UserDefinedNodesMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			// This writer performs only the exact-type check, with no hook and no fields.
			if (((object)obj).GetType() != typeof(global::Belsavel.DecorationNodes.UserDefinedNodesMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.DecorationNodes.UserDefinedNodesMessage), ((object)obj).GetType());
			}
		}

		private static global::Belsavel.DecorationNodes.UserDefinedNodesMessage Read(global::Belsavel.DecorationNodes.UserDefinedNodesMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.DecorationNodes.UserDefinedNodesMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				// With no cases besides default, every field is skipped, and no hook runs after
				// reading.
				switch (num)
				{
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.DecorationNodes.UserDefinedNodesMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 15: Belsavel.Items.UserScheduledItemGrantsMessage.
		private static void Write(global::Belsavel.Items.UserScheduledItemGrantsMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			// The hook runs before the check and before the arrays are read, as in the other
			// dictionary writers.
			obj.BeforeProtbufSerialize();
			if (((object)obj).GetType() != typeof(global::Belsavel.Items.UserScheduledItemGrantsMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Items.UserScheduledItemGrantsMessage), ((object)obj).GetType());
			}
			// The keys are strings here, so null keys are skipped, while the values are nested
			// per-schedule messages.
			string[] keys = obj.keys;
			if (keys != null)
			{
				foreach (string e44 in keys)
				{
					if (e44 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(e44, dest);
				}
			}
			// Each value goes through the key 16 writer below, which in turn writes threshold
			// messages. That gives three levels of sub-items: this message, the per-schedule
			// message, and the threshold message.
			global::Belsavel.Items.UserScheduledItemGrantsPerScheduleMessage[] values = obj.values;
			if (values != null)
			{
				foreach (global::Belsavel.Items.UserScheduledItemGrantsPerScheduleMessage e46 in values)
				{
					if (e46 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token47 = global::ProtoBuf.ProtoWriter.StartSubItem(e46, dest);
					Write(e46, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token47, dest);
				}
			}
		}

		private static global::Belsavel.Items.UserScheduledItemGrantsMessage Read(global::Belsavel.Items.UserScheduledItemGrantsMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Items.UserScheduledItemGrantsMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					// Collects consecutive string keys. As elsewhere, a later separate run
					// replaces this one.
					global::System.Collections.Generic.List<string> list48 = new global::System.Collections.Generic.List<string>();
					int fieldNumber49 = source.FieldNumber;
					do
					{
						list48.Add(source.ReadString());
					} while (source.TryReadFieldHeader(fieldNumber49));
					obj.keys = list48.ToArray();
					continue;
				}
				case 2:
				{
					global::System.Collections.Generic.List<global::Belsavel.Items.UserScheduledItemGrantsPerScheduleMessage> list50 = new global::System.Collections.Generic.List<global::Belsavel.Items.UserScheduledItemGrantsPerScheduleMessage>();
					int fieldNumber51 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token52 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						// Calls the key 16 Read below, which runs its own AfterProtobufDeserialize
						// before this message's hook runs at the end.
						global::Belsavel.Items.UserScheduledItemGrantsPerScheduleMessage item52 = Read((global::Belsavel.Items.UserScheduledItemGrantsPerScheduleMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token52, source);
						list50.Add(item52);
					} while (source.TryReadFieldHeader(fieldNumber51));
					obj.values = list50.ToArray();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Items.UserScheduledItemGrantsMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			obj.AfterProtobufDeserialize();
			return obj;
		}

		// Key 16: Belsavel.Items.UserScheduledItemGrantsPerScheduleMessage.
		private static void Write(global::Belsavel.Items.UserScheduledItemGrantsPerScheduleMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			// This hook also runs when the message is nested inside key 15, because the key 15
			// writer calls this overload for each value.
			obj.BeforeProtbufSerialize();
			if (((object)obj).GetType() != typeof(global::Belsavel.Items.UserScheduledItemGrantsPerScheduleMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Items.UserScheduledItemGrantsPerScheduleMessage), ((object)obj).GetType());
			}
			int[] keys = obj.keys;
			if (keys != null)
			{
				foreach (int e54 in keys)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
					global::ProtoBuf.ProtoWriter.WriteInt32(e54, dest);
				}
			}
			// The values are UserScheduledItemGrantPerThresholdMessage instances, written through
			// an overload in this class, each inside its own sub-item.
			global::Belsavel.Items.UserScheduledItemGrantPerThresholdMessage[] values = obj.values;
			if (values != null)
			{
				foreach (global::Belsavel.Items.UserScheduledItemGrantPerThresholdMessage e56 in values)
				{
					if (e56 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token57 = global::ProtoBuf.ProtoWriter.StartSubItem(e56, dest);
					Write(e56, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token57, dest);
				}
			}
		}

		private static global::Belsavel.Items.UserScheduledItemGrantsPerScheduleMessage Read(global::Belsavel.Items.UserScheduledItemGrantsPerScheduleMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Items.UserScheduledItemGrantsPerScheduleMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::System.Collections.Generic.List<int> list58 = new global::System.Collections.Generic.List<int>();
					// Int keys accept packed or unpacked input, matching the other int-keyed
					// readers.
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token59 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							list58.Add(source.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token59, source);
					}
					else
					{
						int fieldNumber60 = source.FieldNumber;
						do
						{
							list58.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(fieldNumber60));
					}
					obj.keys = list58.ToArray();
					continue;
				}
				case 2:
				{
					global::System.Collections.Generic.List<global::Belsavel.Items.UserScheduledItemGrantPerThresholdMessage> list61 = new global::System.Collections.Generic.List<global::Belsavel.Items.UserScheduledItemGrantPerThresholdMessage>();
					int fieldNumber62 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token63 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						// Each threshold element is read from null inside its own sub-item limit.
						global::Belsavel.Items.UserScheduledItemGrantPerThresholdMessage item63 = Read((global::Belsavel.Items.UserScheduledItemGrantPerThresholdMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token63, source);
						list61.Add(item63);
					} while (source.TryReadFieldHeader(fieldNumber62));
					obj.values = list61.ToArray();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Items.UserScheduledItemGrantsPerScheduleMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			// Because a nested Read finishes before its parent's loop resumes, this hook runs
			// before the parent key 15 hook.
			obj.AfterProtobufDeserialize();
			return obj;
		}

		// Key 17: Belsavel.OrderBoard.ActiveOrdersDictionaryMessage.
		private static void Write(global::Belsavel.OrderBoard.ActiveOrdersDictionaryMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			obj.BeforeProtbufSerialize();
			if (((object)obj).GetType() != typeof(global::Belsavel.OrderBoard.ActiveOrdersDictionaryMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.OrderBoard.ActiveOrdersDictionaryMessage), ((object)obj).GetType());
			}
			string[] keys = obj.keys;
			if (keys != null)
			{
				foreach (string e65 in keys)
				{
					if (e65 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(e65, dest);
				}
			}
			// The values are typed object, so they go through BclHelpers rather than through an
			// overload in this class.
			object[] values = obj.values;
			if (values != null)
			{
				foreach (object e67 in values)
				{
					// A null object is skipped and no entry is written for it.
					if (e67 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					// WriteNetObject with the DynamicType option stores the value's runtime type
					// along with its data. That lets the reader rebuild it without knowing the
					// type in advance. The -1 key means no fixed model key is used.
					global::ProtoBuf.BclHelpers.WriteNetObject(e67, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
				}
			}
		}

		private static global::Belsavel.OrderBoard.ActiveOrdersDictionaryMessage Read(global::Belsavel.OrderBoard.ActiveOrdersDictionaryMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.OrderBoard.ActiveOrdersDictionaryMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					// Reads string keys with the same repeated-header loop used for key 13.
					global::System.Collections.Generic.List<string> list68 = new global::System.Collections.Generic.List<string>();
					int fieldNumber69 = source.FieldNumber;
					do
					{
						list68.Add(source.ReadString());
					} while (source.TryReadFieldHeader(fieldNumber69));
					obj.keys = list68.ToArray();
					continue;
				}
				case 2:
				{
					// Each entry is read as an object with no expected type and no existing value
					// (both passed as null). The concrete type comes from the data that
					// WriteNetObject stored.
					global::System.Collections.Generic.List<object> list70 = new global::System.Collections.Generic.List<object>();
					int fieldNumber71 = source.FieldNumber;
					do
					{
						// Each call consumes one whole field-2 entry, including its own sub-item
						// framing, which is why there is no StartSubItem here.
						list70.Add((object)global::ProtoBuf.BclHelpers.ReadNetObject(null, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType));
					} while (source.TryReadFieldHeader(fieldNumber71));
					// The resulting array is typed object[], so callers must cast each element to
					// the type that was stored.
					obj.values = list70.ToArray();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.OrderBoard.ActiveOrdersDictionaryMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			obj.AfterProtobufDeserialize();
			return obj;
		}

		// Key 18: Belsavel.Social.AppRequestInfoDictionaryMessage.
		private static void Write(global::Belsavel.Social.AppRequestInfoDictionaryMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			// Only the exact-type check runs here. The message writes no fields.
			if (((object)obj).GetType() != typeof(global::Belsavel.Social.AppRequestInfoDictionaryMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Social.AppRequestInfoDictionaryMessage), ((object)obj).GetType());
			}
		}

		private static global::Belsavel.Social.AppRequestInfoDictionaryMessage Read(global::Belsavel.Social.AppRequestInfoDictionaryMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Social.AppRequestInfoDictionaryMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				// All fields are skipped, so a reader of this type returns an empty instance
				// whatever the input holds.
				switch (num)
				{
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Social.AppRequestInfoDictionaryMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 19: Belsavel.Core.Protobuf.AssetMetaInfoDictionaryMessage.
		private static void Write(global::Belsavel.Core.Protobuf.AssetMetaInfoDictionaryMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			obj.BeforeProtbufSerialize();
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.Protobuf.AssetMetaInfoDictionaryMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.Protobuf.AssetMetaInfoDictionaryMessage), ((object)obj).GetType());
			}
			// String keys pair by position with the AssetMetaInfoMessage values written below.
			string[] keys = obj.keys;
			if (keys != null)
			{
				foreach (string e73 in keys)
				{
					if (e73 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(e73, dest);
				}
			}
			// Each value is written by the key 134 writer below, which emits up to six fields.
			global::Belsavel.Core.AssetMetaInfoMessage[] values = obj.values;
			if (values != null)
			{
				foreach (global::Belsavel.Core.AssetMetaInfoMessage e75 in values)
				{
					if (e75 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token76 = global::ProtoBuf.ProtoWriter.StartSubItem(e75, dest);
					Write(e75, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token76, dest);
				}
			}
		}

		private static global::Belsavel.Core.Protobuf.AssetMetaInfoDictionaryMessage Read(global::Belsavel.Core.Protobuf.AssetMetaInfoDictionaryMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.Protobuf.AssetMetaInfoDictionaryMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::System.Collections.Generic.List<string> list77 = new global::System.Collections.Generic.List<string>();
					int fieldNumber78 = source.FieldNumber;
					do
					{
						list77.Add(source.ReadString());
					} while (source.TryReadFieldHeader(fieldNumber78));
					obj.keys = list77.ToArray();
					continue;
				}
				case 2:
				{
					global::System.Collections.Generic.List<global::Belsavel.Core.AssetMetaInfoMessage> list79 = new global::System.Collections.Generic.List<global::Belsavel.Core.AssetMetaInfoMessage>();
					int fieldNumber80 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token81 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						// Each asset entry is read by the key 134 Read from null, so every array
						// element is a separate object.
						global::Belsavel.Core.AssetMetaInfoMessage item81 = Read((global::Belsavel.Core.AssetMetaInfoMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token81, source);
						list79.Add(item81);
					} while (source.TryReadFieldHeader(fieldNumber80));
					obj.values = list79.ToArray();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.Protobuf.AssetMetaInfoDictionaryMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			obj.AfterProtobufDeserialize();
			return obj;
		}

		// Key 20: Belsavel.BundlePacks.BundlePacksDictionaryMessage.
		private static void Write(global::Belsavel.BundlePacks.BundlePacksDictionaryMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			obj.BeforeProtbufSerialize();
			if (((object)obj).GetType() != typeof(global::Belsavel.BundlePacks.BundlePacksDictionaryMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.BundlePacks.BundlePacksDictionaryMessage), ((object)obj).GetType());
			}
			// Int keys are written unpacked, one header per key.
			int[] keys = obj.keys;
			if (keys != null)
			{
				foreach (int e83 in keys)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
					global::ProtoBuf.ProtoWriter.WriteInt32(e83, dest);
				}
			}
			// Each BundlePackMessage value is written through its own overload in this class
			// inside a sub-item.
			global::Belsavel.BundlePacks.BundlePackMessage[] values = obj.values;
			if (values != null)
			{
				foreach (global::Belsavel.BundlePacks.BundlePackMessage e85 in values)
				{
					if (e85 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token86 = global::ProtoBuf.ProtoWriter.StartSubItem(e85, dest);
					Write(e85, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token86, dest);
				}
			}
		}

		private static global::Belsavel.BundlePacks.BundlePacksDictionaryMessage Read(global::Belsavel.BundlePacks.BundlePacksDictionaryMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.BundlePacks.BundlePacksDictionaryMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::System.Collections.Generic.List<int> list87 = new global::System.Collections.Generic.List<int>();
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token88 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							list87.Add(source.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token88, source);
					}
					else
					{
						int fieldNumber89 = source.FieldNumber;
						do
						{
							list87.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(fieldNumber89));
					}
					obj.keys = list87.ToArray();
					continue;
				}
				case 2:
				{
					global::System.Collections.Generic.List<global::Belsavel.BundlePacks.BundlePackMessage> list90 = new global::System.Collections.Generic.List<global::Belsavel.BundlePacks.BundlePackMessage>();
					int fieldNumber91 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token92 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						// The nested Read starts from null for each element and is limited to that
						// element's bytes.
						global::Belsavel.BundlePacks.BundlePackMessage item92 = Read((global::Belsavel.BundlePacks.BundlePackMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token92, source);
						list90.Add(item92);
					} while (source.TryReadFieldHeader(fieldNumber91));
					obj.values = list90.ToArray();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.BundlePacks.BundlePacksDictionaryMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			obj.AfterProtobufDeserialize();
			return obj;
		}

		// Key 21: Belsavel.Market.CategorySlotDictionaryMessage.
		private static void Write(global::Belsavel.Market.CategorySlotDictionaryMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			obj.BeforeProtbufSerialize();
			if (((object)obj).GetType() != typeof(global::Belsavel.Market.CategorySlotDictionaryMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Market.CategorySlotDictionaryMessage), ((object)obj).GetType());
			}
			int[] keys = obj.keys;
			if (keys != null)
			{
				foreach (int e94 in keys)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
					global::ProtoBuf.ProtoWriter.WriteInt32(e94, dest);
				}
			}
			// Object-typed values are handled as in key 17, through the net-object helpers with
			// DynamicType.
			object[] values = obj.values;
			if (values != null)
			{
				foreach (object e96 in values)
				{
					if (e96 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					// Each non-null value writes its own field-2 header followed by the
					// self-describing net-object payload.
					global::ProtoBuf.BclHelpers.WriteNetObject(e96, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
				}
			}
		}

		private static global::Belsavel.Market.CategorySlotDictionaryMessage Read(global::Belsavel.Market.CategorySlotDictionaryMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Market.CategorySlotDictionaryMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::System.Collections.Generic.List<int> list97 = new global::System.Collections.Generic.List<int>();
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token98 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							list97.Add(source.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token98, source);
					}
					else
					{
						int fieldNumber99 = source.FieldNumber;
						do
						{
							list97.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(fieldNumber99));
					}
					obj.keys = list97.ToArray();
					continue;
				}
				case 2:
				{
					global::System.Collections.Generic.List<object> list100 = new global::System.Collections.Generic.List<object>();
					int fieldNumber101 = source.FieldNumber;
					do
					{
						// Reads one dynamically typed object per entry. A payload whose recorded
						// type cannot be resolved fails inside BclHelpers rather than here.
						list100.Add((object)global::ProtoBuf.BclHelpers.ReadNetObject(null, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType));
					} while (source.TryReadFieldHeader(fieldNumber101));
					obj.values = list100.ToArray();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Market.CategorySlotDictionaryMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			obj.AfterProtobufDeserialize();
			return obj;
		}

		// Key 22: Belsavel.CurrencyShop.CoinPackageDictionaryMessage.
		private static void Write(global::Belsavel.CurrencyShop.CoinPackageDictionaryMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			obj.BeforeProtbufSerialize();
			if (((object)obj).GetType() != typeof(global::Belsavel.CurrencyShop.CoinPackageDictionaryMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.CurrencyShop.CoinPackageDictionaryMessage), ((object)obj).GetType());
			}
			int[] keys = obj.keys;
			if (keys != null)
			{
				foreach (int e103 in keys)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
					global::ProtoBuf.ProtoWriter.WriteInt32(e103, dest);
				}
			}
			// The coin package values are object-typed as well, so they share the net-object
			// encoding.
			object[] values = obj.values;
			if (values != null)
			{
				foreach (object e105 in values)
				{
					if (e105 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.BclHelpers.WriteNetObject(e105, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
				}
			}
		}

		private static global::Belsavel.CurrencyShop.CoinPackageDictionaryMessage Read(global::Belsavel.CurrencyShop.CoinPackageDictionaryMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.CurrencyShop.CoinPackageDictionaryMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::System.Collections.Generic.List<int> list106 = new global::System.Collections.Generic.List<int>();
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token107 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							list106.Add(source.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token107, source);
					}
					else
					{
						int fieldNumber108 = source.FieldNumber;
						do
						{
							list106.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(fieldNumber108));
					}
					obj.keys = list106.ToArray();
					continue;
				}
				case 2:
				{
					global::System.Collections.Generic.List<object> list109 = new global::System.Collections.Generic.List<object>();
					int fieldNumber110 = source.FieldNumber;
					do
					{
						// Same dynamic-type read as the other object-valued dictionaries. The list
						// keeps entry order, which is what pairs each value with its key.
						list109.Add((object)global::ProtoBuf.BclHelpers.ReadNetObject(null, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType));
					} while (source.TryReadFieldHeader(fieldNumber110));
					obj.values = list109.ToArray();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.CurrencyShop.CoinPackageDictionaryMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			obj.AfterProtobufDeserialize();
			return obj;
		}

		// Key 23: Belsavel.Crafting.CraftDictionaryMessage.
		private static void Write(global::Belsavel.Crafting.CraftDictionaryMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			obj.BeforeProtbufSerialize();
			if (((object)obj).GetType() != typeof(global::Belsavel.Crafting.CraftDictionaryMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Crafting.CraftDictionaryMessage), ((object)obj).GetType());
			}
			int[] keys = obj.keys;
			if (keys != null)
			{
				foreach (int e112 in keys)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
					global::ProtoBuf.ProtoWriter.WriteInt32(e112, dest);
				}
			}
			// The craft values are object-typed and follow the same encoding as key 17.
			object[] values = obj.values;
			if (values != null)
			{
				foreach (object e114 in values)
				{
					if (e114 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.BclHelpers.WriteNetObject(e114, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
				}
			}
		}

		private static global::Belsavel.Crafting.CraftDictionaryMessage Read(global::Belsavel.Crafting.CraftDictionaryMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Crafting.CraftDictionaryMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::System.Collections.Generic.List<int> list115 = new global::System.Collections.Generic.List<int>();
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token116 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							list115.Add(source.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token116, source);
					}
					else
					{
						int fieldNumber117 = source.FieldNumber;
						do
						{
							list115.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(fieldNumber117));
					}
					obj.keys = list115.ToArray();
					continue;
				}
				case 2:
				{
					global::System.Collections.Generic.List<object> list118 = new global::System.Collections.Generic.List<object>();
					int fieldNumber119 = source.FieldNumber;
					do
					{
						// Each entry is read as a dynamically typed object.
						list118.Add((object)global::ProtoBuf.BclHelpers.ReadNetObject(null, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType));
					} while (source.TryReadFieldHeader(fieldNumber119));
					obj.values = list118.ToArray();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Crafting.CraftDictionaryMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			obj.AfterProtobufDeserialize();
			return obj;
		}

		// Key 24: Belsavel.EndGameBundles.EndGameBundleDictionaryMessage.
		private static void Write(global::Belsavel.EndGameBundles.EndGameBundleDictionaryMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			obj.BeforeProtbufSerialize();
			if (((object)obj).GetType() != typeof(global::Belsavel.EndGameBundles.EndGameBundleDictionaryMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.EndGameBundles.EndGameBundleDictionaryMessage), ((object)obj).GetType());
			}
			int[] keys = obj.keys;
			if (keys != null)
			{
				foreach (int e121 in keys)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
					global::ProtoBuf.ProtoWriter.WriteInt32(e121, dest);
				}
			}
			// Each EndGameBundleInfoMessage value is written through its overload in this class.
			// Null values are skipped.
			global::Belsavel.EndGameBundles.EndGameBundleInfoMessage[] values = obj.values;
			if (values != null)
			{
				foreach (global::Belsavel.EndGameBundles.EndGameBundleInfoMessage e123 in values)
				{
					if (e123 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token124 = global::ProtoBuf.ProtoWriter.StartSubItem(e123, dest);
					Write(e123, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token124, dest);
				}
			}
		}

		private static global::Belsavel.EndGameBundles.EndGameBundleDictionaryMessage Read(global::Belsavel.EndGameBundles.EndGameBundleDictionaryMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.EndGameBundles.EndGameBundleDictionaryMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::System.Collections.Generic.List<int> list125 = new global::System.Collections.Generic.List<int>();
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token126 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							list125.Add(source.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token126, source);
					}
					else
					{
						int fieldNumber127 = source.FieldNumber;
						do
						{
							list125.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(fieldNumber127));
					}
					obj.keys = list125.ToArray();
					continue;
				}
				case 2:
				{
					global::System.Collections.Generic.List<global::Belsavel.EndGameBundles.EndGameBundleInfoMessage> list128 = new global::System.Collections.Generic.List<global::Belsavel.EndGameBundles.EndGameBundleInfoMessage>();
					int fieldNumber129 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token130 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						// Reads each bundle info into a new instance within its own sub-item
						// limit.
						global::Belsavel.EndGameBundles.EndGameBundleInfoMessage item130 = Read((global::Belsavel.EndGameBundles.EndGameBundleInfoMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token130, source);
						list128.Add(item130);
					} while (source.TryReadFieldHeader(fieldNumber129));
					obj.values = list128.ToArray();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.EndGameBundles.EndGameBundleDictionaryMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			obj.AfterProtobufDeserialize();
			return obj;
		}

		// Key 25: Belsavel.Items.EntityDictionaryMessage.
		private static void Write(global::Belsavel.Items.EntityDictionaryMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			obj.BeforeProtbufSerialize();
			if (((object)obj).GetType() != typeof(global::Belsavel.Items.EntityDictionaryMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Items.EntityDictionaryMessage), ((object)obj).GetType());
			}
			int[] keys = obj.keys;
			if (keys != null)
			{
				foreach (int e132 in keys)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
					global::ProtoBuf.ProtoWriter.WriteInt32(e132, dest);
				}
			}
			// Entity values are object-typed and encoded through WriteNetObject with DynamicType,
			// like keys 17, 21, 22 and 23.
			object[] values = obj.values;
			if (values != null)
			{
				foreach (object e134 in values)
				{
					if (e134 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.BclHelpers.WriteNetObject(e134, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
				}
			}
		}

		private static global::Belsavel.Items.EntityDictionaryMessage Read(global::Belsavel.Items.EntityDictionaryMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Items.EntityDictionaryMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::System.Collections.Generic.List<int> list135 = new global::System.Collections.Generic.List<int>();
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token136 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							list135.Add(source.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token136, source);
					}
					else
					{
						int fieldNumber137 = source.FieldNumber;
						do
						{
							list135.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(fieldNumber137));
					}
					obj.keys = list135.ToArray();
					continue;
				}
				case 2:
				{
					global::System.Collections.Generic.List<object> list138 = new global::System.Collections.Generic.List<object>();
					int fieldNumber139 = source.FieldNumber;
					do
					{
						// Each entity entry is read back as object through the same helper.
						list138.Add((object)global::ProtoBuf.BclHelpers.ReadNetObject(null, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType));
					} while (source.TryReadFieldHeader(fieldNumber139));
					obj.values = list138.ToArray();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Items.EntityDictionaryMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			// This is the last dictionary reader with the after-read hook. The plain messages
			// below have no hook calls.
			obj.AfterProtobufDeserialize();
			return obj;
		}

		// Key 127: Belsavel.Social.AppRequestHistoryMessage.
		private static void Write(global::Belsavel.Social.AppRequestHistoryMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Social.AppRequestHistoryMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Social.AppRequestHistoryMessage), ((object)obj).GetType());
			}
			// Scalars are written unconditionally, with no default-value test. A latestTimestamp
			// of 0 still emits a header followed by a single zero byte.
			long latestTimestamp = obj.latestTimestamp;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(latestTimestamp, dest);
			// numOfRequests is always written as field 2, after the timestamp.
			int numOfRequests = obj.numOfRequests;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(numOfRequests, dest);
		}

		private static global::Belsavel.Social.AppRequestHistoryMessage Read(global::Belsavel.Social.AppRequestHistoryMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Social.AppRequestHistoryMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					// If field 1 appears more than once, each occurrence overwrites the last, so
					// the final value wins.
					obj.latestTimestamp = source.ReadInt64();
					continue;
				}
				case 2:
				{
					// Values the writer produced from Int32 read back exactly. Field numbers other
					// than 1 and 2 go to the default case.
					obj.numOfRequests = source.ReadInt32();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Social.AppRequestHistoryMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			// A message with no fields in the input returns a new instance with the members at
			// their constructed values.
			return obj;
		}

		// Key 128: Belsavel.Social.AppRequestInfoGroupMessage.
		private static void Write(global::Belsavel.Social.AppRequestInfoGroupMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			// Only the type check runs here. This group message writes no fields.
			if (((object)obj).GetType() != typeof(global::Belsavel.Social.AppRequestInfoGroupMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Social.AppRequestInfoGroupMessage), ((object)obj).GetType());
			}
		}

		private static global::Belsavel.Social.AppRequestInfoGroupMessage Read(global::Belsavel.Social.AppRequestInfoGroupMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Social.AppRequestInfoGroupMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				// Every field is skipped, so nothing from the input reaches the instance.
				switch (num)
				{
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Social.AppRequestInfoGroupMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 129: Belsavel.Social.AppRequestInfoMessage.
		private static void Write(global::Belsavel.Social.AppRequestInfoMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Social.AppRequestInfoMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Social.AppRequestInfoMessage), ((object)obj).GetType());
			}
			// A null sub-message writes no field. A non-null one is written by the key 130 writer
			// inside a sub-item.
			global::Belsavel.Social.AppRequestLimitMessage limits = obj.limits;
			if (limits != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token143 = global::ProtoBuf.ProtoWriter.StartSubItem(limits, dest);
				Write(limits, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token143, dest);
			}
			// The history sub-message is written by the key 127 writer, under field 2.
			global::Belsavel.Social.AppRequestHistoryMessage history = obj.history;
			if (history != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token145 = global::ProtoBuf.ProtoWriter.StartSubItem(history, dest);
				Write(history, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token145, dest);
			}
		}

		private static global::Belsavel.Social.AppRequestInfoMessage Read(global::Belsavel.Social.AppRequestInfoMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Social.AppRequestInfoMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token146 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// Passing the current obj.limits instead of null means a second occurrence of
					// field 1, or a caller-supplied instance, is filled in place. In that case
					// only fields present in the new bytes change, and the rest keep their earlier
					// values.
					global::Belsavel.Social.AppRequestLimitMessage item146 = Read(obj.limits, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token146, source);
					// The result is assigned back because the nested Read creates a new instance
					// when obj.limits was null.
					obj.limits = item146;
					continue;
				}
				case 2:
				{
					global::ProtoBuf.SubItemToken token147 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// History is merged the same way: the existing instance is filled if there is
					// one, otherwise a new one is created.
					global::Belsavel.Social.AppRequestHistoryMessage item147 = Read(obj.history, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token147, source);
					obj.history = item147;
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Social.AppRequestInfoMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 130: Belsavel.Social.AppRequestLimitMessage.
		private static void Write(global::Belsavel.Social.AppRequestLimitMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Social.AppRequestLimitMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Social.AppRequestLimitMessage), ((object)obj).GetType());
			}
			// maxLimit, timeFrame and cooldown are each written as ints under fields 1 to 3, even
			// when they are zero.
			int maxLimit = obj.maxLimit;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(maxLimit, dest);
			int timeFrame = obj.timeFrame;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(timeFrame, dest);
			int cooldown = obj.cooldown;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(cooldown, dest);
		}

		private static global::Belsavel.Social.AppRequestLimitMessage Read(global::Belsavel.Social.AppRequestLimitMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Social.AppRequestLimitMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					// Each case sets one member and continues. Absent fields leave the member as
					// it was.
					obj.maxLimit = source.ReadInt32();
					continue;
				}
				case 2:
				{
					obj.timeFrame = source.ReadInt32();
					continue;
				}
				case 3:
				{
					// A repeated cooldown field keeps only the last value read.
					obj.cooldown = source.ReadInt32();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Social.AppRequestLimitMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 131: Belsavel.Social.AppRequestUserInfoMessage.
		private static void Write(global::Belsavel.Social.AppRequestUserInfoMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Social.AppRequestUserInfoMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Social.AppRequestUserInfoMessage), ((object)obj).GetType());
			}
			// All four fields share the AppRequestInfoMessage type, and only the field number (1
			// to 4) says which member a sub-item belongs to.
			global::Belsavel.Social.AppRequestInfoMessage giftSendInfo = obj.giftSendInfo;
			if (giftSendInfo != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token152 = global::ProtoBuf.ProtoWriter.StartSubItem(giftSendInfo, dest);
				Write(giftSendInfo, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token152, dest);
			}
			global::Belsavel.Social.AppRequestInfoMessage giftAcceptInfo = obj.giftAcceptInfo;
			if (giftAcceptInfo != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token154 = global::ProtoBuf.ProtoWriter.StartSubItem(giftAcceptInfo, dest);
				Write(giftAcceptInfo, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token154, dest);
			}
			// The order here writes askForHelpAcceptInfo as field 3 before askForHelpSendInfo as
			// field 4. The reader must map the numbers the same way.
			global::Belsavel.Social.AppRequestInfoMessage askForHelpAcceptInfo = obj.askForHelpAcceptInfo;
			if (askForHelpAcceptInfo != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token156 = global::ProtoBuf.ProtoWriter.StartSubItem(askForHelpAcceptInfo, dest);
				Write(askForHelpAcceptInfo, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token156, dest);
			}
			global::Belsavel.Social.AppRequestInfoMessage askForHelpSendInfo = obj.askForHelpSendInfo;
			if (askForHelpSendInfo != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token158 = global::ProtoBuf.ProtoWriter.StartSubItem(askForHelpSendInfo, dest);
				Write(askForHelpSendInfo, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token158, dest);
			}
		}

		private static global::Belsavel.Social.AppRequestUserInfoMessage Read(global::Belsavel.Social.AppRequestUserInfoMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Social.AppRequestUserInfoMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token159 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// Each case merges into the member's current instance, so reading into an
					// existing object updates it instead of replacing it outright.
					global::Belsavel.Social.AppRequestInfoMessage item159 = Read(obj.giftSendInfo, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token159, source);
					obj.giftSendInfo = item159;
					continue;
				}
				case 2:
				{
					global::ProtoBuf.SubItemToken token160 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Social.AppRequestInfoMessage item160 = Read(obj.giftAcceptInfo, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token160, source);
					obj.giftAcceptInfo = item160;
					continue;
				}
				case 3:
				{
					global::ProtoBuf.SubItemToken token161 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Social.AppRequestInfoMessage item161 = Read(obj.askForHelpAcceptInfo, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token161, source);
					obj.askForHelpAcceptInfo = item161;
					continue;
				}
				case 4:
				{
					global::ProtoBuf.SubItemToken token162 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// Field 4 maps to askForHelpSendInfo, matching the writer's numbering.
					global::Belsavel.Social.AppRequestInfoMessage item162 = Read(obj.askForHelpSendInfo, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token162, source);
					obj.askForHelpSendInfo = item162;
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Social.AppRequestUserInfoMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 132: Belsavel.Core.AppVersionsMessage.
		private static void Write(global::Belsavel.Core.AppVersionsMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.AppVersionsMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.AppVersionsMessage), ((object)obj).GetType());
			}
			// featureSupport is a nested StringToBoolDictionaryMessage, written through its
			// overload in this class and omitted when null.
			global::Belsavel.Core.Protobuf.StringToBoolDictionaryMessage featureSupport = obj.featureSupport;
			if (featureSupport != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token164 = global::ProtoBuf.ProtoWriter.StartSubItem(featureSupport, dest);
				Write(featureSupport, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token164, dest);
			}
		}

		private static global::Belsavel.Core.AppVersionsMessage Read(global::Belsavel.Core.AppVersionsMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.AppVersionsMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token165 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// The existing dictionary instance is passed so that the nested Read can fill
					// it in place. The returned instance is then stored back.
					global::Belsavel.Core.Protobuf.StringToBoolDictionaryMessage item165 = Read(obj.featureSupport, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token165, source);
					obj.featureSupport = item165;
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.AppVersionsMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 133: Belsavel.Core.AssetLODDeviceTierCacheMessage.
		private static void Write(global::Belsavel.Core.AssetLODDeviceTierCacheMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.AssetLODDeviceTierCacheMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.AssetLODDeviceTierCacheMessage), ((object)obj).GetType());
			}
			// A null identifier is omitted from the output, while an empty one is still written.
			string deviceTierIdentifier = obj.deviceTierIdentifier;
			if (deviceTierIdentifier != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(deviceTierIdentifier, dest);
			}
			// The bool is always written. A false value still emits a header and a zero byte.
			bool useLodAssets = obj.useLodAssets;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(useLodAssets, dest);
		}

		private static global::Belsavel.Core.AssetLODDeviceTierCacheMessage Read(global::Belsavel.Core.AssetLODDeviceTierCacheMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.AssetLODDeviceTierCacheMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					// If field 1 is absent from the input, deviceTierIdentifier keeps its prior
					// value, which may be null.
					obj.deviceTierIdentifier = source.ReadString();
					continue;
				}
				case 2:
				{
					// ReadBoolean reads a varint and treats any nonzero value as true.
					obj.useLodAssets = source.ReadBoolean();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.AssetLODDeviceTierCacheMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 134: Belsavel.Core.AssetMetaInfoMessage.
		private static void Write(global::Belsavel.Core.AssetMetaInfoMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.AssetMetaInfoMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.AssetMetaInfoMessage), ((object)obj).GetType());
			}
			// The four string fields are each written only when non-null, so a null member leaves
			// no trace on the wire.
			string assetName = obj.assetName;
			if (assetName != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(assetName, dest);
			}
			string assetPath = obj.assetPath;
			if (assetPath != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(assetPath, dest);
			}
			string bundleName = obj.bundleName;
			if (bundleName != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(bundleName, dest);
			}
			string bundleLocation = obj.bundleLocation;
			if (bundleLocation != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(bundleLocation, dest);
			}
			// System.Version has no protobuf form, so it is carried as text under field 5. For
			// example, new Version(1, 2, 3) is written as "1.2.3".
			global::System.Version contentVersion = obj.contentVersion;
			if (contentVersion != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
				// ToString emits only the components that were set, so the text parses back to the
				// same number of components.
				global::ProtoBuf.ProtoWriter.WriteString(contentVersion.ToString(), dest);
			}
			// The byte array is written raw as a length-delimited field. An empty array still
			// writes a header and a zero length.
			byte[] md5 = obj.md5;
			if (md5 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteBytes(md5, dest);
			}
		}

		private static global::Belsavel.Core.AssetMetaInfoMessage Read(global::Belsavel.Core.AssetMetaInfoMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.AssetMetaInfoMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					// String fields map one to one by number. Unknown numbers fall through to
					// SkipField.
					obj.assetName = source.ReadString();
					continue;
				}
				case 2:
				{
					obj.assetPath = source.ReadString();
					continue;
				}
				case 3:
				{
					obj.bundleName = source.ReadString();
					continue;
				}
				case 4:
				{
					obj.bundleLocation = source.ReadString();
					continue;
				}
				case 5:
				{
					// Version.Parse throws on text that is not a valid version, such as an empty
					// string, and that exception propagates out of Read without being caught.
					obj.contentVersion = global::System.Version.Parse(source.ReadString());
					continue;
				}
				case 6:
				{
					// AppendBytes with null as the existing array returns a new array holding just
					// this field's bytes. A repeated field 6 therefore replaces the earlier bytes
					// instead of concatenating them.
					obj.md5 = global::ProtoBuf.ProtoReader.AppendBytes(null, source);
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.AssetMetaInfoMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 237: Belsavel.GlobalCraftQueue.GlobalCraftQueueMessage.
		private static void Write(global::Belsavel.GlobalCraftQueue.GlobalCraftQueueMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.GlobalCraftQueue.GlobalCraftQueueMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.GlobalCraftQueue.GlobalCraftQueueMessage), ((object)obj).GetType());
			}
			// id, category, subcategory and the two slot counts are written unconditionally. The
			// name and cost are written only when non-null.
			int id = obj.id;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(id, dest);
			// name is field 2, placed between the id and the category so that the output stays in
			// ascending field order.
			string name = obj.name;
			if (name != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(name, dest);
			}
			int category = obj.category;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(category, dest);
			int subcategory = obj.subcategory;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(subcategory, dest);
			// crafts are written unpacked, one field-5 header per element, in array order.
			int[] crafts = obj.crafts;
			if (crafts != null)
			{
				foreach (int e179 in crafts)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
					global::ProtoBuf.ProtoWriter.WriteInt32(e179, dest);
				}
			}
			// maxQueueSlots and initialQueueSlots are independent fields. The writer does not
			// check how they relate to each other.
			int maxQueueSlots = obj.maxQueueSlots;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(maxQueueSlots, dest);
			int initialQueueSlots = obj.initialQueueSlots;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(initialQueueSlots, dest);
			// The unlock cost is a CostMessage sub-item written through its overload in this
			// class.
			global::Belsavel.Currency.CostMessage queueSlotUnlockCost = obj.queueSlotUnlockCost;
			if (queueSlotUnlockCost != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token183 = global::ProtoBuf.ProtoWriter.StartSubItem(queueSlotUnlockCost, dest);
				Write(queueSlotUnlockCost, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token183, dest);
			}
		}

		private static global::Belsavel.GlobalCraftQueue.GlobalCraftQueueMessage Read(global::Belsavel.GlobalCraftQueue.GlobalCraftQueueMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.GlobalCraftQueue.GlobalCraftQueueMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					// The scalars are read by number, with the last occurrence winning.
					obj.id = source.ReadInt32();
					continue;
				}
				case 2:
				{
					obj.name = source.ReadString();
					continue;
				}
				case 3:
				{
					obj.category = source.ReadInt32();
					continue;
				}
				case 4:
				{
					obj.subcategory = source.ReadInt32();
					continue;
				}
				case 5:
				{
					// crafts accept packed or unpacked input, as the dictionary keys do.
					global::System.Collections.Generic.List<int> list184 = new global::System.Collections.Generic.List<int>();
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token185 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							list184.Add(source.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token185, source);
					}
					else
					{
						int fieldNumber186 = source.FieldNumber;
						do
						{
							list184.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(fieldNumber186));
					}
					// A later run of field 5 replaces the crafts array from an earlier run.
					obj.crafts = list184.ToArray();
					continue;
				}
				case 6:
				{
					obj.maxQueueSlots = source.ReadInt32();
					continue;
				}
				case 7:
				{
					obj.initialQueueSlots = source.ReadInt32();
					continue;
				}
				case 8:
				{
					global::ProtoBuf.SubItemToken token187 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// Merges into the existing cost instance when there is one, so only the fields
					// present in the input change.
					global::Belsavel.Currency.CostMessage item187 = Read(obj.queueSlotUnlockCost, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token187, source);
					obj.queueSlotUnlockCost = item187;
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.GlobalCraftQueue.GlobalCraftQueueMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 238: Belsavel.Core.GlobalEventClientLevelBeatenCountMessage.
		private static void Write(global::Belsavel.Core.GlobalEventClientLevelBeatenCountMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.GlobalEventClientLevelBeatenCountMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.GlobalEventClientLevelBeatenCountMessage), ((object)obj).GetType());
			}
			// promotionEventId is always written, even when it is 0.
			int promotionEventId = obj.promotionEventId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(promotionEventId, dest);
			// The level counts are a nested IntToIntDictionaryMessage, written through its own
			// overload and omitted when null.
			global::Belsavel.Core.Protobuf.IntToIntDictionaryMessage levelBeatenCountDictionary = obj.levelBeatenCountDictionary;
			if (levelBeatenCountDictionary != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token190 = global::ProtoBuf.ProtoWriter.StartSubItem(levelBeatenCountDictionary, dest);
				Write(levelBeatenCountDictionary, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token190, dest);
			}
		}

		private static global::Belsavel.Core.GlobalEventClientLevelBeatenCountMessage Read(global::Belsavel.Core.GlobalEventClientLevelBeatenCountMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.GlobalEventClientLevelBeatenCountMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.promotionEventId = source.ReadInt32();
					continue;
				}
				case 2:
				{
					global::ProtoBuf.SubItemToken token191 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// The current dictionary is passed in so that repeated field-2 entries, or a
					// caller-supplied instance, feed the same object.
					global::Belsavel.Core.Protobuf.IntToIntDictionaryMessage item191 = Read(obj.levelBeatenCountDictionary, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token191, source);
					obj.levelBeatenCountDictionary = item191;
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.GlobalEventClientLevelBeatenCountMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 239: Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventGetLeaderboardMessage.
		private static void Write(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventGetLeaderboardMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventGetLeaderboardMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventGetLeaderboardMessage), ((object)obj).GetType());
			}
			// RequestMessage is accessed as a member of that name. When it is null, the message
			// body is empty.
			global::Belsavel.Core.API.RequestMessage requestMessage = obj.RequestMessage;
			if (requestMessage != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token193 = global::ProtoBuf.ProtoWriter.StartSubItem(requestMessage, dest);
				Write(requestMessage, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token193, dest);
			}
		}

		private static global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventGetLeaderboardMessage Read(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventGetLeaderboardMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventGetLeaderboardMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token194 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// Merges into any existing RequestMessage instance through the RequestMessage
					// overload in this class.
					global::Belsavel.Core.API.RequestMessage item194 = Read(obj.RequestMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token194, source);
					obj.RequestMessage = item194;
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventGetLeaderboardMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 240: Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardMessage.
		private static void Write(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardMessage), ((object)obj).GetType());
			}
			// The user list and team list are independent optional sub-messages. Either, both or
			// neither may be present.
			global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserListMessage userList = obj.userList;
			if (userList != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token196 = global::ProtoBuf.ProtoWriter.StartSubItem(userList, dest);
				Write(userList, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token196, dest);
			}
			// The team list goes under field 2 and is written only when non-null.
			global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamListMessage teamList = obj.teamList;
			if (teamList != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token198 = global::ProtoBuf.ProtoWriter.StartSubItem(teamList, dest);
				Write(teamList, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token198, dest);
			}
		}

		private static global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardMessage Read(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token199 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// Each list is merged into its current instance, so reading into an existing
					// leaderboard updates only the lists present in the input.
					global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserListMessage item199 = Read(obj.userList, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token199, source);
					obj.userList = item199;
					continue;
				}
				case 2:
				{
					global::ProtoBuf.SubItemToken token200 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamListMessage item200 = Read(obj.teamList, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token200, source);
					obj.teamList = item200;
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			// Returns the filled or created instance. The leaderboard is never null, even when the
			// input held no fields.
			return obj;
		}
	}
}
