/*
 * Converts list messages to and from the protobuf wire format through protobuf-net's reader and
 * writer. Each list type holds one array field, values, which goes on the wire as repeated field
 * 1, with one length-delimited sub-message per element. Each Write overload checks the exact
 * runtime type, then emits every non-null element under its own field-1 header, passing the
 * element's body to the Write overload for the element type between StartSubItem and EndSubItem.
 * Each Read overload loops over field headers, reads consecutive field-1 entries into a list by
 * calling the element type's Read with null, stores them as a new array and skips other fields.
 * The C# compiler picks which overload runs from the static type of the argument, so each list
 * overload hands off to its element type's Read or Write.
 */
namespace Belsavel.Core.Protobuf
{
	public sealed partial class GarnoLor : global::ProtoBuf.Meta.TypeModel
	{
		/// <summary>
		/// Builds a GlobalEventLeaderboardTeamListMessage from the reader and creates it only when
		/// it is first needed. If a caller passes an existing instance, its values array is
		/// replaced when field 1 appears, not extended.
		/// </summary>
		private static global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamListMessage Read(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamListMessage instance, global::ProtoBuf.ProtoReader reader)
		{
			int field;
			// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
			// the loop. Any positive result is a field number to dispatch on.
			while ((field = reader.ReadFieldHeader()) > 0)
				switch (field)
				{
					case 1:
					{
						// The instance is created on the first field that arrives, so a passed-in
						// object is reused and a null one is allocated only once. NoteObject
						// registers it with the reader straight after construction and before any
						// nested element is read.
						if (instance == null)
						{
							instance = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamListMessage();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						global::System.Collections.Generic.List<global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage> returned;
						// Elements go into a growable list because their count is known only when
						// the run of field-1 entries ends.
						var __pbn__values = new global::System.Collections.Generic.List<global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage>();
						// fieldNumber holds the number just read, 1, so that TryReadFieldHeader
						// below matches only that same field.
						int fieldNumber = reader.FieldNumber;
						do
						{
							// StartSubItem enters the element's length-prefixed body and returns a
							// token. EndSubItem must receive that token after the nested Read so
							// the reader ends up just past this element, whatever the nested Read
							// consumed.
							var newObj = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							// Passing null makes the element's Read overload build a new object
							// for each entry instead of filling a shared one.
							__pbn__values.Add(Read((global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage)null, reader));
							global::ProtoBuf.ProtoReader.EndSubItem(newObj, reader);
						} while (reader.TryReadFieldHeader(fieldNumber));
						returned = __pbn__values;
						global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage[] tmp;
						// The array has exactly the number of elements read. For example, three
						// back-to-back field-1 entries give a three-slot array.
						tmp = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage[returned.Count];
						returned.CopyTo(tmp, 0);
						// This is an assignment, not an append. If field 1 appears again after
						// some other field, the second run's array replaces the first one, and
						// only the later elements survive.
						instance.values = tmp;
						continue;
					}
					// Unknown field numbers are passed over with SkipField so parsing continues.
					// The instance is still created first, so the result is non-null even when
					// only unknown fields arrive.
					default:
						if (instance == null)
						{
							instance = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamListMessage();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						reader.SkipField();
						break;
				}
			// This is reached when the message had no fields at all. Creating the instance here
			// means the method never returns null, and values keeps whatever the constructor set.
			if (instance == null)
			{
				instance = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamListMessage();
				global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
			}
			return instance;
		}

		/// <summary>
		/// Writes a GlobalEventLeaderboardUserListMessage as repeated field 1. instance must not be
		/// null, since GetType is called on it at once.
		/// </summary>
		private static void Write(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserListMessage instance, global::ProtoBuf.ProtoWriter writer)
		{
			// Only the exact type is accepted. An instance of a derived class goes to
			// ThrowUnexpectedSubtype instead of being written with just this type's fields.
			if (instance.GetType() != typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserListMessage))
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserListMessage), instance.GetType());
			global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserMessage[] subValue = instance.values;
			// A null array writes nothing, and so does an empty one. When the bytes are read back,
			// values is never assigned in either case.
			if (subValue != null)
			{
				var arr = subValue;
				for (global::System.Int32 __pbn__i = 0; __pbn__i < arr.Length; __pbn__i++)
				{
					var __pbn__value = arr[__pbn__i];
					// Null elements are left out, so positions shift on a round trip. For example,
					// [a, null, b] writes two entries and reads back as a two-element array.
					if (__pbn__value != null)
					{
						// Each element gets its own header with field 1 and the length-delimited
						// wire type. The list is therefore unpacked, and the reader's loop sees
						// one header per element.
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
						// StartSubItem receives the element and returns a token. The length prefix
						// is finished only when EndSubItem gets that token back, so the element's
						// Write has to run between the two calls.
						var __pbn__token = global::ProtoBuf.ProtoWriter.StartSubItem(__pbn__value, writer);
						// The element's static type selects the element's Write overload, not this
						// list overload, so there is no recursion into the list itself.
						Write(__pbn__value, writer);
						global::ProtoBuf.ProtoWriter.EndSubItem(__pbn__token, writer);
					}
				}
			}
		}

		/// <summary>
		/// Reverses the Write above. It rebuilds the user list from field-1 entries and reads each
		/// element through the GlobalEventLeaderboardUserMessage Read overload.
		/// </summary>
		private static global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserListMessage Read(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserListMessage instance, global::ProtoBuf.ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
				switch (field)
				{
					case 1:
					{
						if (instance == null)
						{
							instance = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserListMessage();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						global::System.Collections.Generic.List<global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserMessage> returned;
						var __pbn__values = new global::System.Collections.Generic.List<global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserMessage>();
						// Field 1 is the only number this loop continues on. Entries in the same
						// run are collected into one list before anything is stored.
						int fieldNumber = reader.FieldNumber;
						do
						{
							var newObj = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							__pbn__values.Add(Read((global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserMessage)null, reader));
							global::ProtoBuf.ProtoReader.EndSubItem(newObj, reader);
						} while (reader.TryReadFieldHeader(fieldNumber));
						returned = __pbn__values;
						global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserMessage[] tmp;
						tmp = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserMessage[returned.Count];
						returned.CopyTo(tmp, 0);
						// As in the team list, a second separate run of field 1 replaces this
						// array instead of adding to it.
						instance.values = tmp;
						continue;
					}
					default:
						if (instance == null)
						{
							instance = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserListMessage();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						reader.SkipField();
						break;
				}
			// If there are no fields, an empty instance is returned rather than null.
			if (instance == null)
			{
				instance = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserListMessage();
				global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
			}
			return instance;
		}

		/// <summary>
		/// Writes the progress list. Only non-null GlobalEventProgressMessage entries reach the
		/// stream, each as its own field-1 sub-message.
		/// </summary>
		private static void Write(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressListMessage instance, global::ProtoBuf.ProtoWriter writer)
		{
			if (instance.GetType() != typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressListMessage))
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressListMessage), instance.GetType());
			global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage[] subValue = instance.values;
			if (subValue != null)
			{
				var arr = subValue;
				for (global::System.Int32 __pbn__i = 0; __pbn__i < arr.Length; __pbn__i++)
				{
					var __pbn__value = arr[__pbn__i];
					// Skipping nulls here means a reader cannot tell an array that had null slots
					// from one that never had them.
					if (__pbn__value != null)
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
						var __pbn__token = global::ProtoBuf.ProtoWriter.StartSubItem(__pbn__value, writer);
						Write(__pbn__value, writer);
						global::ProtoBuf.ProtoWriter.EndSubItem(__pbn__token, writer);
					}
				}
			}
		}

		/// <summary>
		/// Reads progress entries back into a new array. An empty or field-less message yields an
		/// instance whose values array was never assigned by this method.
		/// </summary>
		private static global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressListMessage Read(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressListMessage instance, global::ProtoBuf.ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
				switch (field)
				{
					case 1:
					{
						if (instance == null)
						{
							instance = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressListMessage();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						global::System.Collections.Generic.List<global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage> returned;
						var __pbn__values = new global::System.Collections.Generic.List<global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage>();
						int fieldNumber = reader.FieldNumber;
						do
						{
							// Each progress entry is read inside its own sub-item. A nested Read
							// that stops early still leaves the reader positioned correctly once
							// EndSubItem runs.
							var newObj = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							__pbn__values.Add(Read((global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage)null, reader));
							global::ProtoBuf.ProtoReader.EndSubItem(newObj, reader);
						} while (reader.TryReadFieldHeader(fieldNumber));
						returned = __pbn__values;
						global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage[] tmp;
						tmp = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage[returned.Count];
						returned.CopyTo(tmp, 0);
						instance.values = tmp;
						continue;
					}
					default:
						if (instance == null)
						{
							instance = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressListMessage();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						reader.SkipField();
						break;
				}
			if (instance == null)
			{
				instance = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressListMessage();
				global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
			}
			return instance;
		}

		/// <summary>
		/// Writes an ItemListMessage using the same layout as the other lists: repeated field 1
		/// with one length-delimited ItemMessage per non-null element.
		/// </summary>
		private static void Write(global::Belsavel.Items.ItemListMessage instance, global::ProtoBuf.ProtoWriter writer)
		{
			if (instance.GetType() != typeof(global::Belsavel.Items.ItemListMessage))
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Items.ItemListMessage), instance.GetType());
			global::Belsavel.Items.ItemMessage[] subValue = instance.values;
			if (subValue != null)
			{
				var arr = subValue;
				for (global::System.Int32 __pbn__i = 0; __pbn__i < arr.Length; __pbn__i++)
				{
					var __pbn__value = arr[__pbn__i];
					if (__pbn__value != null)
					{
						// The header must come before StartSubItem so that the length-delimited
						// body follows its own field tag.
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
						var __pbn__token = global::ProtoBuf.ProtoWriter.StartSubItem(__pbn__value, writer);
						Write(__pbn__value, writer);
						global::ProtoBuf.ProtoWriter.EndSubItem(__pbn__token, writer);
					}
				}
			}
		}

		/// <summary>
		/// Reads an ItemListMessage. Fields other than 1 are skipped, and elements are built fresh
		/// by the ItemMessage Read overload.
		/// </summary>
		private static global::Belsavel.Items.ItemListMessage Read(global::Belsavel.Items.ItemListMessage instance, global::ProtoBuf.ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
				switch (field)
				{
					case 1:
					{
						if (instance == null)
						{
							instance = new global::Belsavel.Items.ItemListMessage();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						global::System.Collections.Generic.List<global::Belsavel.Items.ItemMessage> returned;
						var __pbn__values = new global::System.Collections.Generic.List<global::Belsavel.Items.ItemMessage>();
						int fieldNumber = reader.FieldNumber;
						do
						{
							var newObj = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							__pbn__values.Add(Read((global::Belsavel.Items.ItemMessage)null, reader));
							global::ProtoBuf.ProtoReader.EndSubItem(newObj, reader);
						} while (reader.TryReadFieldHeader(fieldNumber));
						returned = __pbn__values;
						global::Belsavel.Items.ItemMessage[] tmp;
						tmp = new global::Belsavel.Items.ItemMessage[returned.Count];
						returned.CopyTo(tmp, 0);
						// The list is copied into an array that has exactly the element count, so
						// values never has extra trailing slots.
						instance.values = tmp;
						continue;
					}
					default:
						if (instance == null)
						{
							instance = new global::Belsavel.Items.ItemListMessage();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						reader.SkipField();
						break;
				}
			if (instance == null)
			{
				instance = new global::Belsavel.Items.ItemListMessage();
				global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
			}
			return instance;
		}

		/// <summary>
		/// Writes an ItemQuantityListMessage. Its elements go out as field-1 sub-messages in array
		/// order, with nulls omitted.
		/// </summary>
		private static void Write(global::Belsavel.Items.ItemQuantityListMessage instance, global::ProtoBuf.ProtoWriter writer)
		{
			if (instance.GetType() != typeof(global::Belsavel.Items.ItemQuantityListMessage))
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Items.ItemQuantityListMessage), instance.GetType());
			global::Belsavel.Items.ItemQuantityMessage[] subValue = instance.values;
			if (subValue != null)
			{
				var arr = subValue;
				for (global::System.Int32 __pbn__i = 0; __pbn__i < arr.Length; __pbn__i++)
				{
					var __pbn__value = arr[__pbn__i];
					if (__pbn__value != null)
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
						var __pbn__token = global::ProtoBuf.ProtoWriter.StartSubItem(__pbn__value, writer);
						Write(__pbn__value, writer);
						global::ProtoBuf.ProtoWriter.EndSubItem(__pbn__token, writer);
					}
				}
			}
		}

		/// <summary>
		/// Reads an ItemQuantityListMessage. Entries are kept in the order they appear on the wire.
		/// </summary>
		private static global::Belsavel.Items.ItemQuantityListMessage Read(global::Belsavel.Items.ItemQuantityListMessage instance, global::ProtoBuf.ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
				switch (field)
				{
					case 1:
					{
						if (instance == null)
						{
							instance = new global::Belsavel.Items.ItemQuantityListMessage();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						global::System.Collections.Generic.List<global::Belsavel.Items.ItemQuantityMessage> returned;
						var __pbn__values = new global::System.Collections.Generic.List<global::Belsavel.Items.ItemQuantityMessage>();
						int fieldNumber = reader.FieldNumber;
						do
						{
							var newObj = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							// A fresh ItemQuantityMessage is read for each entry, so the elements
							// of the resulting array are separate objects.
							__pbn__values.Add(Read((global::Belsavel.Items.ItemQuantityMessage)null, reader));
							global::ProtoBuf.ProtoReader.EndSubItem(newObj, reader);
						} while (reader.TryReadFieldHeader(fieldNumber));
						returned = __pbn__values;
						global::Belsavel.Items.ItemQuantityMessage[] tmp;
						tmp = new global::Belsavel.Items.ItemQuantityMessage[returned.Count];
						returned.CopyTo(tmp, 0);
						instance.values = tmp;
						continue;
					}
					default:
						if (instance == null)
						{
							instance = new global::Belsavel.Items.ItemQuantityListMessage();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						reader.SkipField();
						break;
				}
			if (instance == null)
			{
				instance = new global::Belsavel.Items.ItemQuantityListMessage();
				global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
			}
			return instance;
		}

		/// <summary>
		/// Writes the bracket list. The exact-type check means a derived bracket list class cannot
		/// be serialized through this overload.
		/// </summary>
		private static void Write(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketListMessage instance, global::ProtoBuf.ProtoWriter writer)
		{
			if (instance.GetType() != typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketListMessage))
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketListMessage), instance.GetType());
			global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketMessage[] subValue = instance.values;
			if (subValue != null)
			{
				var arr = subValue;
				for (global::System.Int32 __pbn__i = 0; __pbn__i < arr.Length; __pbn__i++)
				{
					var __pbn__value = arr[__pbn__i];
					if (__pbn__value != null)
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
						var __pbn__token = global::ProtoBuf.ProtoWriter.StartSubItem(__pbn__value, writer);
						Write(__pbn__value, writer);
						global::ProtoBuf.ProtoWriter.EndSubItem(__pbn__token, writer);
					}
				}
			}
		}

		/// <summary>
		/// Reads the bracket list. One new array is built for each consecutive run of field-1
		/// entries.
		/// </summary>
		private static global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketListMessage Read(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketListMessage instance, global::ProtoBuf.ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
				switch (field)
				{
					case 1:
					{
						if (instance == null)
						{
							instance = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketListMessage();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						global::System.Collections.Generic.List<global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketMessage> returned;
						var __pbn__values = new global::System.Collections.Generic.List<global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketMessage>();
						int fieldNumber = reader.FieldNumber;
						do
						{
							var newObj = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							__pbn__values.Add(Read((global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketMessage)null, reader));
							global::ProtoBuf.ProtoReader.EndSubItem(newObj, reader);
						} while (reader.TryReadFieldHeader(fieldNumber));
						returned = __pbn__values;
						global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketMessage[] tmp;
						tmp = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketMessage[returned.Count];
						returned.CopyTo(tmp, 0);
						instance.values = tmp;
						continue;
					}
					default:
						if (instance == null)
						{
							instance = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketListMessage();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						reader.SkipField();
						break;
				}
			if (instance == null)
			{
				instance = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillBracketListMessage();
				global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
			}
			return instance;
		}

		/// <summary>
		/// Writes the King of the Hill event progress list, one field-1 sub-message per non-null
		/// entry.
		/// </summary>
		private static void Write(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressListMessage instance, global::ProtoBuf.ProtoWriter writer)
		{
			if (instance.GetType() != typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressListMessage))
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressListMessage), instance.GetType());
			global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressMessage[] subValue = instance.values;
			if (subValue != null)
			{
				var arr = subValue;
				for (global::System.Int32 __pbn__i = 0; __pbn__i < arr.Length; __pbn__i++)
				{
					var __pbn__value = arr[__pbn__i];
					if (__pbn__value != null)
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
						var __pbn__token = global::ProtoBuf.ProtoWriter.StartSubItem(__pbn__value, writer);
						Write(__pbn__value, writer);
						global::ProtoBuf.ProtoWriter.EndSubItem(__pbn__token, writer);
					}
				}
			}
		}

		/// <summary>
		/// Reads the event progress list back. The instance is created lazily and is always
		/// returned non-null.
		/// </summary>
		private static global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressListMessage Read(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressListMessage instance, global::ProtoBuf.ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
				switch (field)
				{
					case 1:
					{
						if (instance == null)
						{
							instance = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressListMessage();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						global::System.Collections.Generic.List<global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressMessage> returned;
						var __pbn__values = new global::System.Collections.Generic.List<global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressMessage>();
						int fieldNumber = reader.FieldNumber;
						do
						{
							var newObj = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							__pbn__values.Add(Read((global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressMessage)null, reader));
							global::ProtoBuf.ProtoReader.EndSubItem(newObj, reader);
						} while (reader.TryReadFieldHeader(fieldNumber));
						returned = __pbn__values;
						global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressMessage[] tmp;
						tmp = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressMessage[returned.Count];
						returned.CopyTo(tmp, 0);
						instance.values = tmp;
						continue;
					}
					default:
						if (instance == null)
						{
							instance = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressListMessage();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						reader.SkipField();
						break;
				}
			if (instance == null)
			{
				instance = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillEventProgressListMessage();
				global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
			}
			return instance;
		}

		/// <summary>
		/// Writes the leaderboard user list. Null array slots are dropped rather than encoded.
		/// </summary>
		private static void Write(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserListMessage instance, global::ProtoBuf.ProtoWriter writer)
		{
			if (instance.GetType() != typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserListMessage))
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserListMessage), instance.GetType());
			global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserMessage[] subValue = instance.values;
			if (subValue != null)
			{
				var arr = subValue;
				for (global::System.Int32 __pbn__i = 0; __pbn__i < arr.Length; __pbn__i++)
				{
					var __pbn__value = arr[__pbn__i];
					if (__pbn__value != null)
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
						var __pbn__token = global::ProtoBuf.ProtoWriter.StartSubItem(__pbn__value, writer);
						Write(__pbn__value, writer);
						global::ProtoBuf.ProtoWriter.EndSubItem(__pbn__token, writer);
					}
				}
			}
		}

		/// <summary>
		/// Reads the leaderboard user list. Unknown fields are skipped, and field 1 replaces values
		/// with the elements from its run.
		/// </summary>
		private static global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserListMessage Read(global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserListMessage instance, global::ProtoBuf.ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
				switch (field)
				{
					case 1:
					{
						if (instance == null)
						{
							instance = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserListMessage();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						global::System.Collections.Generic.List<global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserMessage> returned;
						var __pbn__values = new global::System.Collections.Generic.List<global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserMessage>();
						int fieldNumber = reader.FieldNumber;
						do
						{
							var newObj = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							__pbn__values.Add(Read((global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserMessage)null, reader));
							global::ProtoBuf.ProtoReader.EndSubItem(newObj, reader);
						} while (reader.TryReadFieldHeader(fieldNumber));
						returned = __pbn__values;
						global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserMessage[] tmp;
						tmp = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserMessage[returned.Count];
						returned.CopyTo(tmp, 0);
						instance.values = tmp;
						continue;
					}
					default:
						if (instance == null)
						{
							instance = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserListMessage();
							global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
						}
						reader.SkipField();
						break;
				}
			if (instance == null)
			{
				instance = new global::Belsavel.LimitedTimeEvents.KingOfTheHill.KingOfTheHillLeaderboardUserListMessage();
				global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
			}
			return instance;
		}

		/// <summary>
		/// Writes the limited-time event list. Each non-null LimitedTimeEventMessage becomes a
		/// length-delimited field-1 entry, and a null or empty array writes no bytes.
		/// </summary>
		private static void Write(global::Belsavel.LimitedTimeEvents.LimitedTimeEventListMessage instance, global::ProtoBuf.ProtoWriter writer)
		{
			if (instance.GetType() != typeof(global::Belsavel.LimitedTimeEvents.LimitedTimeEventListMessage))
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.LimitedTimeEventListMessage), instance.GetType());
			global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage[] subValue = instance.values;
			if (subValue != null)
			{
				var arr = subValue;
				for (global::System.Int32 __pbn__i = 0; __pbn__i < arr.Length; __pbn__i++)
				{
					var __pbn__value = arr[__pbn__i];
					// Only non-null events are written, so the count read back can be lower than
					// the length of this array.
					if (__pbn__value != null)
					{
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
						var __pbn__token = global::ProtoBuf.ProtoWriter.StartSubItem(__pbn__value, writer);
						Write(__pbn__value, writer);
						global::ProtoBuf.ProtoWriter.EndSubItem(__pbn__token, writer);
					}
				}
			}
		}
	}
}
