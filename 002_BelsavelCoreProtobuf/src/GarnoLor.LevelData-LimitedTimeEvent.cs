/*
 * Serializes and deserializes several level, leaderboard, schedule and limited-time-event message
 * types to and from the protocol buffers wire format, with one Write/Read overload pair per type.
 * Each Write emits the fields in ascending field-number order to a ProtoWriter, and each Read
 * loops over field headers from a ProtoReader and fills the object it was handed, creating one on
 * first need. Nested messages are framed with StartSubItem/EndSubItem and handed to the overload
 * for their own type, so Write and Read calls chain through the same partial class. No state is
 * shared between calls besides the writer or reader passed in.
 */
using System.Collections.Generic;
namespace Belsavel.Core.Protobuf
{
	public sealed partial class GarnoLor : global::ProtoBuf.Meta.TypeModel
	{
		/// <summary>
		/// Writes a LevelDataMessage as fields 1–8. Integer and bool fields are always written,
		/// even when zero or false. Null lists and a null display string are left out of the
		/// output.
		/// </summary>
		private static void Write(global::Belsavel.Levels.LevelDataMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			// Only the exact type is accepted; an instance of a subclass throws here rather than
			// being written with its extra members dropped.
			if (((object)obj).GetType() != typeof(global::Belsavel.Levels.LevelDataMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Levels.LevelDataMessage), ((object)obj).GetType());
			}
			// Wire type 0 is varint, so each int is written as a variable-length integer after its
			// header; a negative value still takes the full ten-byte varint form that protobuf
			// uses for negative int32.
			int num = obj.levelId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, (global::ProtoBuf.WireType)0, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
			// Repeated field 2 is written unpacked, with its own header before every element. An
			// empty list writes nothing, so a reader cannot tell an empty list from a missing one.
			List<int> list = obj.childIds;
			List<int> list2;
			if (list == null)
			{
				list2 = list;
			}
			else
			{
				list2 = list;
				using (List<int>.Enumerator enumerator = list2.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						int current = enumerator.Current;
						// Writing a header per element keeps the output readable by the unpacked
						// branch of the Read overload below, which gathers consecutive field-2
						// entries into one list.
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, (global::ProtoBuf.WireType)0, dest);
						global::ProtoBuf.ProtoWriter.WriteInt32(current, dest);
					}
				}
			}
			// Field 3 follows the same unpacked, header-per-element rules as field 2.
			List<int> list3 = obj.parentIds;
			List<int> list4;
			if (list3 == null)
			{
				list4 = list3;
			}
			else
			{
				list4 = list3;
				using (List<int>.Enumerator enumerator2 = list4.GetEnumerator())
				{
					while (enumerator2.MoveNext())
					{
						int current2 = enumerator2.Current;
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, (global::ProtoBuf.WireType)0, dest);
						global::ProtoBuf.ProtoWriter.WriteInt32(current2, dest);
					}
				}
			}
			int num2 = obj.energyCost;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, (global::ProtoBuf.WireType)0, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
			int num3 = obj.regionId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, (global::ProtoBuf.WireType)0, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
			int num4 = obj.pageId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, (global::ProtoBuf.WireType)0, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
			// The bool is written as a varint under field 7, which Read decodes with ReadBoolean.
			bool flag = obj.sidePathLevel;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, (global::ProtoBuf.WireType)0, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(flag, dest);
			// A null string omits field 8 entirely. An empty string is still written with wire
			// type 2 (length-delimited) and a zero length.
			string text = obj.displayString;
			if (text == null)
			{
			}
			else
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, (global::ProtoBuf.WireType)2, dest);
				global::ProtoBuf.ProtoWriter.WriteString(text, dest);
			}
		}

		/// <summary>
		/// Fills obj from the reader and returns it. When obj is null, a new LevelDataMessage is
		/// created as soon as any field header arrives, or at the end if none do, so the result is
		/// never null. When obj is already set, fields are merged into it: scalars are overwritten
		/// and list entries are appended.
		/// </summary>
		private static global::Belsavel.Levels.LevelDataMessage Read(global::Belsavel.Levels.LevelDataMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			// ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item,
			// which ends the loop. Every branch below either reads or skips its field, so the
			// reader always moves forward.
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num == 1)
				{
					// Each branch creates the object lazily and registers it with the reader
					// through NoteObject before filling it.
					if (obj == null)
					{
						global::Belsavel.Levels.LevelDataMessage levelDataMessage = new global::Belsavel.Levels.LevelDataMessage();
						global::ProtoBuf.ProtoReader.NoteObject(levelDataMessage, source);
						obj = levelDataMessage;
					}
					int num6 = source.ReadInt32();
					obj.levelId = num6;
					continue;
				}
				if (num == 2)
				{
					if (obj == null)
					{
						global::Belsavel.Levels.LevelDataMessage levelDataMessage2 = new global::Belsavel.Levels.LevelDataMessage();
						global::ProtoBuf.ProtoReader.NoteObject(levelDataMessage2, source);
						obj = levelDataMessage2;
					}
					// When the message already holds a list, new values are appended to that same
					// instance; a fresh list is only made when the field is null.
					List<int> list = obj.childIds;
					List<int> list2 = list;
					if (list == null)
					{
						list = new List<int>();
					}
					// The field may arrive unpacked (one varint per header) or packed (a single
					// length-delimited block), and both forms are accepted whatever the writer
					// used.
					if (source.WireType != global::ProtoBuf.WireType.String)
					{
						// Remembering the field number lets TryReadFieldHeader take in further
						// headers with the same number right away. Example: headers 2,2,2 then 3
						// add three values, then stop and leave header 3 for the outer loop.
						int fieldNumber = source.FieldNumber;
						do
						{
							list.Add(source.ReadInt32());
						}
						while (source.TryReadFieldHeader(fieldNumber));
					}
					else
					{
						// Packed form: values are read from inside the length-delimited block
						// until HasSubValue finds no more varints, and EndSubItem then checks that
						// the reader sits exactly at the block's end.
						global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							list.Add(source.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
					}
					// list2 still holds the original reference. If it matches, the list was
					// changed in place and needs no assignment; only a newly created list is
					// stored back into childIds.
					list2 = ((list2 == list) ? null : list);
					if (list2 != null)
					{
						obj.childIds = list2;
					}
					continue;
				}
				if (num == 3)
				{
					if (obj == null)
					{
						global::Belsavel.Levels.LevelDataMessage levelDataMessage3 = new global::Belsavel.Levels.LevelDataMessage();
						global::ProtoBuf.ProtoReader.NoteObject(levelDataMessage3, source);
						obj = levelDataMessage3;
					}
					// parentIds under field 3 is read by the same append-or-create steps,
					// accepting both packed and unpacked forms.
					List<int> list3 = obj.parentIds;
					List<int> list4 = list3;
					if (list3 == null)
					{
						list3 = new List<int>();
					}
					if (source.WireType != global::ProtoBuf.WireType.String)
					{
						int fieldNumber2 = source.FieldNumber;
						do
						{
							list3.Add(source.ReadInt32());
						}
						while (source.TryReadFieldHeader(fieldNumber2));
					}
					else
					{
						global::ProtoBuf.SubItemToken subItemToken2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							list3.Add(source.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(subItemToken2, source);
					}
					list4 = ((list4 == list3) ? null : list3);
					if (list4 != null)
					{
						obj.parentIds = list4;
					}
					continue;
				}
				if (num == 4)
				{
					if (obj == null)
					{
						global::Belsavel.Levels.LevelDataMessage levelDataMessage4 = new global::Belsavel.Levels.LevelDataMessage();
						global::ProtoBuf.ProtoReader.NoteObject(levelDataMessage4, source);
						obj = levelDataMessage4;
					}
					int num7 = source.ReadInt32();
					obj.energyCost = num7;
					continue;
				}
				if (num == 5)
				{
					if (obj == null)
					{
						global::Belsavel.Levels.LevelDataMessage levelDataMessage5 = new global::Belsavel.Levels.LevelDataMessage();
						global::ProtoBuf.ProtoReader.NoteObject(levelDataMessage5, source);
						obj = levelDataMessage5;
					}
					// Reusing num for the value is harmless because the loop condition assigns the
					// next field header to num before it is tested again.
					num = source.ReadInt32();
					obj.regionId = num;
					continue;
				}
				if (num == 6)
				{
					if (obj == null)
					{
						global::Belsavel.Levels.LevelDataMessage levelDataMessage6 = new global::Belsavel.Levels.LevelDataMessage();
						global::ProtoBuf.ProtoReader.NoteObject(levelDataMessage6, source);
						obj = levelDataMessage6;
					}
					int num8 = source.ReadInt32();
					obj.pageId = num8;
					continue;
				}
				if (num == 7)
				{
					if (obj == null)
					{
						global::Belsavel.Levels.LevelDataMessage levelDataMessage7 = new global::Belsavel.Levels.LevelDataMessage();
						global::ProtoBuf.ProtoReader.NoteObject(levelDataMessage7, source);
						obj = levelDataMessage7;
					}
					// The varint is decoded as a bool, and a later field 7 overwrites an earlier
					// one.
					bool flag = source.ReadBoolean();
					obj.sidePathLevel = flag;
					continue;
				}
				if (num == 8)
				{
					if (obj == null)
					{
						global::Belsavel.Levels.LevelDataMessage levelDataMessage8 = new global::Belsavel.Levels.LevelDataMessage();
						global::ProtoBuf.ProtoReader.NoteObject(levelDataMessage8, source);
						obj = levelDataMessage8;
					}
					// Only a non-null result is assigned, so displayString keeps its previous
					// value unless a string is actually read.
					string @string = source.ReadString();
					if (@string != null)
					{
						obj.displayString = @string;
					}
					continue;
				}
				// Unrecognized field numbers still cause the object to be created, and SkipField
				// then moves past their data, so unknown fields are silently dropped.
				if (obj == null)
				{
					global::Belsavel.Levels.LevelDataMessage levelDataMessage9 = new global::Belsavel.Levels.LevelDataMessage();
					global::ProtoBuf.ProtoReader.NoteObject(levelDataMessage9, source);
					obj = levelDataMessage9;
				}
				source.SkipField();
			}
			// An empty message, or a sub-item with no fields, still yields a new registered
			// instance rather than null.
			if (obj == null)
			{
				global::Belsavel.Levels.LevelDataMessage levelDataMessage10 = new global::Belsavel.Levels.LevelDataMessage();
				global::ProtoBuf.ProtoReader.NoteObject(levelDataMessage10, source);
				obj = levelDataMessage10;
			}
			return obj;
		}

		/// <summary>
		/// Writes the three progress integers as varint fields 1–3, always, zeros included, after
		/// the exact-type check.
		/// </summary>
		private static void Write(global::Belsavel.Levels.LevelProgressMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Levels.LevelProgressMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Levels.LevelProgressMessage), ((object)obj).GetType());
			}
			int num = obj.highScore;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, (global::ProtoBuf.WireType)0, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
			int num2 = obj.stars;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, (global::ProtoBuf.WireType)0, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
			int num3 = obj.attemptsToWin;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, (global::ProtoBuf.WireType)0, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
		}

		/// <summary>
		/// Reads fields 1–3 into the progress message, creating it lazily. Repeated scalar fields
		/// keep the last value read, and other fields are skipped.
		/// </summary>
		private static global::Belsavel.Levels.LevelProgressMessage Read(global::Belsavel.Levels.LevelProgressMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num == 1)
				{
					if (obj == null)
					{
						global::Belsavel.Levels.LevelProgressMessage levelProgressMessage = new global::Belsavel.Levels.LevelProgressMessage();
						global::ProtoBuf.ProtoReader.NoteObject(levelProgressMessage, source);
						obj = levelProgressMessage;
					}
					int num4 = source.ReadInt32();
					obj.highScore = num4;
					continue;
				}
				if (num == 2)
				{
					if (obj == null)
					{
						global::Belsavel.Levels.LevelProgressMessage levelProgressMessage2 = new global::Belsavel.Levels.LevelProgressMessage();
						global::ProtoBuf.ProtoReader.NoteObject(levelProgressMessage2, source);
						obj = levelProgressMessage2;
					}
					int num5 = source.ReadInt32();
					obj.stars = num5;
					continue;
				}
				if (num == 3)
				{
					if (obj == null)
					{
						global::Belsavel.Levels.LevelProgressMessage levelProgressMessage3 = new global::Belsavel.Levels.LevelProgressMessage();
						global::ProtoBuf.ProtoReader.NoteObject(levelProgressMessage3, source);
						obj = levelProgressMessage3;
					}
					// num is overwritten with the value here; the loop header reassigns it before
					// the next comparison.
					num = source.ReadInt32();
					obj.attemptsToWin = num;
					continue;
				}
				// Any other field number is skipped after making sure an object exists to return.
				if (obj == null)
				{
					global::Belsavel.Levels.LevelProgressMessage levelProgressMessage4 = new global::Belsavel.Levels.LevelProgressMessage();
					global::ProtoBuf.ProtoReader.NoteObject(levelProgressMessage4, source);
					obj = levelProgressMessage4;
				}
				source.SkipField();
			}
			if (obj == null)
			{
				global::Belsavel.Levels.LevelProgressMessage levelProgressMessage5 = new global::Belsavel.Levels.LevelProgressMessage();
				global::ProtoBuf.ProtoReader.NoteObject(levelProgressMessage5, source);
				obj = levelProgressMessage5;
			}
			return obj;
		}

		/// <summary>
		/// Writes the level id, resource amount and tuning revision number as varint fields 1–3,
		/// unconditionally and in that order.
		/// </summary>
		private static void Write(global::Belsavel.Puzzle.LevelResourceAmountMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Puzzle.LevelResourceAmountMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Puzzle.LevelResourceAmountMessage), ((object)obj).GetType());
			}
			int num = obj.levelId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, (global::ProtoBuf.WireType)0, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
			int num2 = obj.resourceAmount;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, (global::ProtoBuf.WireType)0, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
			int num3 = obj.tuningRevisionNumber;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, (global::ProtoBuf.WireType)0, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
		}

		/// <summary>
		/// Mirrors the Write above: fields 1–3 are read into the matching members, the last
		/// occurrence wins, and unknown fields are skipped.
		/// </summary>
		private static global::Belsavel.Puzzle.LevelResourceAmountMessage Read(global::Belsavel.Puzzle.LevelResourceAmountMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num == 1)
				{
					if (obj == null)
					{
						global::Belsavel.Puzzle.LevelResourceAmountMessage levelResourceAmountMessage = new global::Belsavel.Puzzle.LevelResourceAmountMessage();
						global::ProtoBuf.ProtoReader.NoteObject(levelResourceAmountMessage, source);
						obj = levelResourceAmountMessage;
					}
					int num4 = source.ReadInt32();
					obj.levelId = num4;
					continue;
				}
				if (num == 2)
				{
					if (obj == null)
					{
						global::Belsavel.Puzzle.LevelResourceAmountMessage levelResourceAmountMessage2 = new global::Belsavel.Puzzle.LevelResourceAmountMessage();
						global::ProtoBuf.ProtoReader.NoteObject(levelResourceAmountMessage2, source);
						obj = levelResourceAmountMessage2;
					}
					int num5 = source.ReadInt32();
					obj.resourceAmount = num5;
					continue;
				}
				if (num == 3)
				{
					if (obj == null)
					{
						global::Belsavel.Puzzle.LevelResourceAmountMessage levelResourceAmountMessage3 = new global::Belsavel.Puzzle.LevelResourceAmountMessage();
						global::ProtoBuf.ProtoReader.NoteObject(levelResourceAmountMessage3, source);
						obj = levelResourceAmountMessage3;
					}
					// num doubles as the value holder here, and the next loop test reloads it from
					// ReadFieldHeader.
					num = source.ReadInt32();
					obj.tuningRevisionNumber = num;
					continue;
				}
				if (obj == null)
				{
					global::Belsavel.Puzzle.LevelResourceAmountMessage levelResourceAmountMessage4 = new global::Belsavel.Puzzle.LevelResourceAmountMessage();
					global::ProtoBuf.ProtoReader.NoteObject(levelResourceAmountMessage4, source);
					obj = levelResourceAmountMessage4;
				}
				source.SkipField();
			}
			if (obj == null)
			{
				global::Belsavel.Puzzle.LevelResourceAmountMessage levelResourceAmountMessage5 = new global::Belsavel.Puzzle.LevelResourceAmountMessage();
				global::ProtoBuf.ProtoReader.NoteObject(levelResourceAmountMessage5, source);
				obj = levelResourceAmountMessage5;
			}
			return obj;
		}

		/// <summary>
		/// Writes the MaxExp array as repeated unpacked int64 field 1, one header per element in
		/// array order. A null or empty array writes nothing.
		/// </summary>
		private static void Write(global::Belsavel.Core.LevelScheduleMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.LevelScheduleMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.LevelScheduleMessage), ((object)obj).GetType());
			}
			long[] maxExp = obj.MaxExp;
			if (maxExp == null)
			{
			}
			else
			{
				long[] array = maxExp;
				for (int i = 0; i < array.Length; i++)
				{
					long num = array[i];
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, (global::ProtoBuf.WireType)0, dest);
					global::ProtoBuf.ProtoWriter.WriteInt64(num, dest);
				}
			}
		}

		/// <summary>
		/// Reads MaxExp values into a temporary list and then builds a new array, so the stored
		/// array is replaced, never resized in place.
		/// </summary>
		private static global::Belsavel.Core.LevelScheduleMessage Read(global::Belsavel.Core.LevelScheduleMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num == 1)
				{
					if (obj == null)
					{
						global::Belsavel.Core.LevelScheduleMessage levelScheduleMessage = new global::Belsavel.Core.LevelScheduleMessage();
						global::ProtoBuf.ProtoReader.NoteObject(levelScheduleMessage, source);
						obj = levelScheduleMessage;
					}
					// The current array is captured first so that values already present are kept
					// ahead of the newly read ones.
					long[] maxExp = obj.MaxExp;
					List<long> list = new List<long>();
					int num2;
					// As with the int lists, both unpacked repeated varints and a packed
					// length-delimited block are accepted, here decoded as int64.
					if (source.WireType != global::ProtoBuf.WireType.String)
					{
						num2 = source.FieldNumber;
						do
						{
							list.Add(source.ReadInt64());
						}
						while (source.TryReadFieldHeader(num2));
					}
					else
					{
						global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							list.Add(source.ReadInt64());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
					}
					// The result is the old entries followed by the new ones. Example: existing
					// {5, 7} plus a packed block of three values gives a five-element array with 5
					// and 7 at indexes 0–1 and the new values at 2–4.
					long[] array = maxExp;
					long[] array2;
					if (maxExp != null)
					{
						array2 = new long[array.Length + list.Count];
						array.CopyTo(array2, 0);
						// num2 is reused as the copy offset: the old length when an array existed,
						// otherwise 0.
						num2 = array.Length;
					}
					else
					{
						array2 = new long[list.Count];
						num2 = 0;
					}
					// Copies the newly read values after any preserved ones; when nothing was read
					// the new array still replaces the old one, with the same contents.
					list.CopyTo(array2, num2);
					if (array2 != null)
					{
						obj.MaxExp = array2;
					}
					continue;
				}
				if (obj == null)
				{
					global::Belsavel.Core.LevelScheduleMessage levelScheduleMessage2 = new global::Belsavel.Core.LevelScheduleMessage();
					global::ProtoBuf.ProtoReader.NoteObject(levelScheduleMessage2, source);
					obj = levelScheduleMessage2;
				}
				source.SkipField();
			}
			if (obj == null)
			{
				global::Belsavel.Core.LevelScheduleMessage levelScheduleMessage3 = new global::Belsavel.Core.LevelScheduleMessage();
				global::ProtoBuf.ProtoReader.NoteObject(levelScheduleMessage3, source);
				obj = levelScheduleMessage3;
			}
			return obj;
		}

		/// <summary>
		/// Writes the single furthest-level integer as varint field 1, always, including zero.
		/// </summary>
		private static void Write(global::Belsavel.Levels.LevelsLeaderboardFriendMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Levels.LevelsLeaderboardFriendMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Levels.LevelsLeaderboardFriendMessage), ((object)obj).GetType());
			}
			int num = obj.furthestLevel;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, (global::ProtoBuf.WireType)0, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}

		/// <summary>
		/// Reads field 1 into furthestLevel; any other field is skipped, and an object is returned
		/// even for empty input.
		/// </summary>
		private static global::Belsavel.Levels.LevelsLeaderboardFriendMessage Read(global::Belsavel.Levels.LevelsLeaderboardFriendMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num == 1)
				{
					if (obj == null)
					{
						global::Belsavel.Levels.LevelsLeaderboardFriendMessage levelsLeaderboardFriendMessage = new global::Belsavel.Levels.LevelsLeaderboardFriendMessage();
						global::ProtoBuf.ProtoReader.NoteObject(levelsLeaderboardFriendMessage, source);
						obj = levelsLeaderboardFriendMessage;
					}
					int num2 = source.ReadInt32();
					obj.furthestLevel = num2;
					continue;
				}
				if (obj == null)
				{
					global::Belsavel.Levels.LevelsLeaderboardFriendMessage levelsLeaderboardFriendMessage2 = new global::Belsavel.Levels.LevelsLeaderboardFriendMessage();
					global::ProtoBuf.ProtoReader.NoteObject(levelsLeaderboardFriendMessage2, source);
					obj = levelsLeaderboardFriendMessage2;
				}
				source.SkipField();
			}
			if (obj == null)
			{
				global::Belsavel.Levels.LevelsLeaderboardFriendMessage levelsLeaderboardFriendMessage3 = new global::Belsavel.Levels.LevelsLeaderboardFriendMessage();
				global::ProtoBuf.ProtoReader.NoteObject(levelsLeaderboardFriendMessage3, source);
				obj = levelsLeaderboardFriendMessage3;
			}
			return obj;
		}

		/// <summary>
		/// Writes the scores sub-message as field 1 when it is non-null; a null scores member
		/// produces an empty output.
		/// </summary>
		private static void Write(global::Belsavel.Levels.LevelsLeaderboardLevelMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Levels.LevelsLeaderboardLevelMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Levels.LevelsLeaderboardLevelMessage), ((object)obj).GetType());
			}
			StringToIntDictionaryMessage scores = obj.scores;
			if (scores == null)
			{
			}
			else
			{
				// The length-delimited header is written first, then StartSubItem and EndSubItem
				// frame the nested message so that its length prefix is produced for the bytes
				// written by the nested Write.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, (global::ProtoBuf.WireType)2, dest);
				global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(scores, dest);
				// This resolves to the Write overload for StringToIntDictionaryMessage, which is
				// expected to be part of the same partial class.
				Write(scores, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
			}
		}

		/// <summary>
		/// Reads field 1 as a nested scores message and skips anything else, returning a non-null
		/// object.
		/// </summary>
		private static global::Belsavel.Levels.LevelsLeaderboardLevelMessage Read(global::Belsavel.Levels.LevelsLeaderboardLevelMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				if (fieldNumber == 1)
				{
					if (obj == null)
					{
						global::Belsavel.Levels.LevelsLeaderboardLevelMessage levelsLeaderboardLevelMessage = new global::Belsavel.Levels.LevelsLeaderboardLevelMessage();
						global::ProtoBuf.ProtoReader.NoteObject(levelsLeaderboardLevelMessage, source);
						obj = levelsLeaderboardLevelMessage;
					}
					// The current scores value is handed to the nested Read as the object to fill,
					// and the sub-item token limits that Read to the field's length-delimited
					// bytes.
					StringToIntDictionaryMessage obj2 = obj.scores;
					global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
					StringToIntDictionaryMessage stringToIntDictionaryMessage = Read(obj2, source);
					global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
					StringToIntDictionaryMessage stringToIntDictionaryMessage2 = stringToIntDictionaryMessage;
					// The nested result is stored only when non-null, so the existing scores is
					// left alone if nothing comes back.
					if (stringToIntDictionaryMessage2 != null)
					{
						obj.scores = stringToIntDictionaryMessage2;
					}
					continue;
				}
				if (obj == null)
				{
					global::Belsavel.Levels.LevelsLeaderboardLevelMessage levelsLeaderboardLevelMessage2 = new global::Belsavel.Levels.LevelsLeaderboardLevelMessage();
					global::ProtoBuf.ProtoReader.NoteObject(levelsLeaderboardLevelMessage2, source);
					obj = levelsLeaderboardLevelMessage2;
				}
				source.SkipField();
			}
			if (obj == null)
			{
				global::Belsavel.Levels.LevelsLeaderboardLevelMessage levelsLeaderboardLevelMessage3 = new global::Belsavel.Levels.LevelsLeaderboardLevelMessage();
				global::ProtoBuf.ProtoReader.NoteObject(levelsLeaderboardLevelMessage3, source);
				obj = levelsLeaderboardLevelMessage3;
			}
			return obj;
		}

		/// <summary>
		/// Writes creationTime as varint field 1, then the friends and progress sub-messages as
		/// fields 2 and 3 when each is non-null. The same token variable is reused because each
		/// sub-item is closed before the next one opens.
		/// </summary>
		private static void Write(global::Belsavel.Levels.LevelsLeaderboardMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Levels.LevelsLeaderboardMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Levels.LevelsLeaderboardMessage), ((object)obj).GetType());
			}
			int num = obj.creationTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, (global::ProtoBuf.WireType)0, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
			// Friends are written as a length-delimited sub-message and serialized by the overload
			// for their map type.
			global::Belsavel.Levels.LevelsLeaderboardFriendMapMessage friends = obj.friends;
			global::ProtoBuf.SubItemToken subItemToken;
			if (friends == null)
			{
			}
			else
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, (global::ProtoBuf.WireType)2, dest);
				subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(friends, dest);
				Write(friends, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
			}
			// Progress follows the same framing as friends, under field 3.
			global::Belsavel.Levels.LevelsLeaderboardLevelMapMessage progress = obj.progress;
			if (progress == null)
			{
			}
			else
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, (global::ProtoBuf.WireType)2, dest);
				subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(progress, dest);
				Write(progress, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
			}
		}

		/// <summary>
		/// Reads creationTime and the two nested maps, creating the message lazily and skipping
		/// unknown fields.
		/// </summary>
		private static global::Belsavel.Levels.LevelsLeaderboardMessage Read(global::Belsavel.Levels.LevelsLeaderboardMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num == 1)
				{
					if (obj == null)
					{
						global::Belsavel.Levels.LevelsLeaderboardMessage levelsLeaderboardMessage = new global::Belsavel.Levels.LevelsLeaderboardMessage();
						global::ProtoBuf.ProtoReader.NoteObject(levelsLeaderboardMessage, source);
						obj = levelsLeaderboardMessage;
					}
					int num2 = source.ReadInt32();
					obj.creationTime = num2;
					continue;
				}
				if (num == 2)
				{
					if (obj == null)
					{
						global::Belsavel.Levels.LevelsLeaderboardMessage levelsLeaderboardMessage2 = new global::Belsavel.Levels.LevelsLeaderboardMessage();
						global::ProtoBuf.ProtoReader.NoteObject(levelsLeaderboardMessage2, source);
						obj = levelsLeaderboardMessage2;
					}
					// The existing friends map is passed into the nested Read, which receives it
					// as the object to fill, and the result is assigned back only when non-null.
					global::Belsavel.Levels.LevelsLeaderboardFriendMapMessage obj2 = obj.friends;
					global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Levels.LevelsLeaderboardFriendMapMessage levelsLeaderboardFriendMapMessage = Read(obj2, source);
					global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
					global::Belsavel.Levels.LevelsLeaderboardFriendMapMessage levelsLeaderboardFriendMapMessage2 = levelsLeaderboardFriendMapMessage;
					if (levelsLeaderboardFriendMapMessage2 != null)
					{
						obj.friends = levelsLeaderboardFriendMapMessage2;
					}
					continue;
				}
				if (num == 3)
				{
					if (obj == null)
					{
						global::Belsavel.Levels.LevelsLeaderboardMessage levelsLeaderboardMessage3 = new global::Belsavel.Levels.LevelsLeaderboardMessage();
						global::ProtoBuf.ProtoReader.NoteObject(levelsLeaderboardMessage3, source);
						obj = levelsLeaderboardMessage3;
					}
					// Progress under field 3 goes through the same framed nested read and non-null
					// assignment as friends.
					global::Belsavel.Levels.LevelsLeaderboardLevelMapMessage obj3 = obj.progress;
					global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Levels.LevelsLeaderboardLevelMapMessage levelsLeaderboardLevelMapMessage = Read(obj3, source);
					global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
					global::Belsavel.Levels.LevelsLeaderboardLevelMapMessage levelsLeaderboardLevelMapMessage2 = levelsLeaderboardLevelMapMessage;
					if (levelsLeaderboardLevelMapMessage2 != null)
					{
						obj.progress = levelsLeaderboardLevelMapMessage2;
					}
					continue;
				}
				if (obj == null)
				{
					global::Belsavel.Levels.LevelsLeaderboardMessage levelsLeaderboardMessage4 = new global::Belsavel.Levels.LevelsLeaderboardMessage();
					global::ProtoBuf.ProtoReader.NoteObject(levelsLeaderboardMessage4, source);
					obj = levelsLeaderboardMessage4;
				}
				source.SkipField();
			}
			if (obj == null)
			{
				global::Belsavel.Levels.LevelsLeaderboardMessage levelsLeaderboardMessage5 = new global::Belsavel.Levels.LevelsLeaderboardMessage();
				global::ProtoBuf.ProtoReader.NoteObject(levelsLeaderboardMessage5, source);
				obj = levelsLeaderboardMessage5;
			}
			return obj;
		}

		/// <summary>
		/// Writes six integer fields, 1–6, unconditionally, followed by the optional global event
		/// sub-message as field 7.
		/// </summary>
		private static void Write(global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage), ((object)obj).GetType());
			}
			int num = obj.eventId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, (global::ProtoBuf.WireType)0, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
			// eventType is written as a plain int32 varint, so any value the int holds, negative
			// ones included, round-trips through ReadInt32.
			int num2 = obj.eventType;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, (global::ProtoBuf.WireType)0, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
			int num3 = obj.startTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, (global::ProtoBuf.WireType)0, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
			int num4 = obj.endTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, (global::ProtoBuf.WireType)0, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
			int num5 = obj.minLevel;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, (global::ProtoBuf.WireType)0, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num5, dest);
			int num6 = obj.almostExpiredThreshold;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, (global::ProtoBuf.WireType)0, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(num6, dest);
			// Field 7 is omitted when the member is null. Otherwise it is framed as a
			// length-delimited sub-item and written by the overload for the global event type.
			global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventMessage globalEvent = obj.globalEventMessage;
			global::ProtoBuf.SubItemToken subItemToken;
			if (globalEvent == null)
			{
			}
			else
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, (global::ProtoBuf.WireType)2, dest);
				subItemToken = global::ProtoBuf.ProtoWriter.StartSubItem(globalEvent, dest);
				Write(globalEvent, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken, dest);
			}
		}

		/// <summary>
		/// Reads fields 1–6 as int32 scalars, where a repeated field keeps the last value, and
		/// field 7 as a nested message. Any other field is skipped.
		/// </summary>
		private static global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage Read(global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (num == 1)
				{
					if (obj == null)
					{
						global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage limitedTimeEventMessage = new global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage();
						global::ProtoBuf.ProtoReader.NoteObject(limitedTimeEventMessage, source);
						obj = limitedTimeEventMessage;
					}
					int num8 = source.ReadInt32();
					obj.eventId = num8;
					continue;
				}
				if (num == 2)
				{
					if (obj == null)
					{
						global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage limitedTimeEventMessage2 = new global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage();
						global::ProtoBuf.ProtoReader.NoteObject(limitedTimeEventMessage2, source);
						obj = limitedTimeEventMessage2;
					}
					int num9 = source.ReadInt32();
					obj.eventType = num9;
					continue;
				}
				if (num == 3)
				{
					if (obj == null)
					{
						global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage limitedTimeEventMessage3 = new global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage();
						global::ProtoBuf.ProtoReader.NoteObject(limitedTimeEventMessage3, source);
						obj = limitedTimeEventMessage3;
					}
					int num10 = source.ReadInt32();
					obj.startTime = num10;
					continue;
				}
				if (num == 4)
				{
					if (obj == null)
					{
						global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage limitedTimeEventMessage4 = new global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage();
						global::ProtoBuf.ProtoReader.NoteObject(limitedTimeEventMessage4, source);
						obj = limitedTimeEventMessage4;
					}
					int num11 = source.ReadInt32();
					obj.endTime = num11;
					continue;
				}
				if (num == 5)
				{
					if (obj == null)
					{
						global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage limitedTimeEventMessage5 = new global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage();
						global::ProtoBuf.ProtoReader.NoteObject(limitedTimeEventMessage5, source);
						obj = limitedTimeEventMessage5;
					}
					int num12 = source.ReadInt32();
					obj.minLevel = num12;
					continue;
				}
				if (num == 6)
				{
					if (obj == null)
					{
						global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage limitedTimeEventMessage6 = new global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage();
						global::ProtoBuf.ProtoReader.NoteObject(limitedTimeEventMessage6, source);
						obj = limitedTimeEventMessage6;
					}
					int num13 = source.ReadInt32();
					obj.almostExpiredThreshold = num13;
					continue;
				}
				if (num == 7)
				{
					if (obj == null)
					{
						global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage limitedTimeEventMessage7 = new global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage();
						global::ProtoBuf.ProtoReader.NoteObject(limitedTimeEventMessage7, source);
						obj = limitedTimeEventMessage7;
					}
					// The existing global event object is passed to the nested Read within the
					// sub-item's bounds, and the member changes only if that Read returns
					// non-null.
					global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventMessage obj2 = obj.globalEventMessage;
					global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventMessage globalEventMessage = Read(obj2, source);
					global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
					global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventMessage globalEventMessage2 = globalEventMessage;
					if (globalEventMessage2 != null)
					{
						obj.globalEventMessage = globalEventMessage2;
					}
					continue;
				}
				// Unknown field numbers still ensure an instance exists before SkipField discards
				// their data.
				if (obj == null)
				{
					global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage limitedTimeEventMessage8 = new global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage();
					global::ProtoBuf.ProtoReader.NoteObject(limitedTimeEventMessage8, source);
					obj = limitedTimeEventMessage8;
				}
				source.SkipField();
			}
			// When no fields were read at all, a new instance is created and registered so that
			// callers always get an object back.
			if (obj == null)
			{
				global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage limitedTimeEventMessage9 = new global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage();
				global::ProtoBuf.ProtoReader.NoteObject(limitedTimeEventMessage9, source);
				obj = limitedTimeEventMessage9;
			}
			return obj;
		}
	}
}
