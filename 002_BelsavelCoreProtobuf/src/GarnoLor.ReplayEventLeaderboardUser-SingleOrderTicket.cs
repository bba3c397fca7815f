/*
 * Converts replay-event, API request and response, change-event, world-save and order-board
 * message objects to and from the protobuf wire format. There is one Write and one Read overload
 * per message type, and C# overload resolution on the declared type of each field picks the right
 * pair. Every Write rejects derived instances and then emits its fields. Nested messages are
 * wrapped in StartSubItem and EndSubItem so the writer can length-prefix them. Every Read loops
 * over field headers, creates its instance on the first field, dispatches on the field number,
 * skips unknown numbers, and returns a default instance for an empty payload.
 */
namespace Belsavel.Core.Protobuf
{
	/// <summary>
	/// Writers and readers for keys 366 to 409: each field in ascending number, in
	/// the encoding protobuf-net gives its declared type (scalars as varints or fixed, nested messages as
	/// length-prefixed sub-items, enums by number, lists one header per element).
	/// </summary>
	public sealed partial class GarnoLor : global::ProtoBuf.Meta.TypeModel
	{
		// Key 366: Belsavel.ReplayEvent.ReplayEventLeaderboardUserMessage.
		private static void Write(global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			// Only the exact declared type is accepted: an instance of a derived class throws
			// here, since this method knows only the declared fields and would silently drop
			// anything the subclass adds. The same guard opens every Write in this class.
			if (((object)obj).GetType() != typeof(global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserMessage), ((object)obj).GetType());
			}
			int userId = obj.userId;
			// Scalars are written even when zero, so a zero userId still costs two bytes. The
			// header byte is (1 << 3) | 0 = 8, so userId 300 goes out as 0x08 0xAC 0x02. A
			// negative int is sign-extended by WriteInt32 to ten varint bytes.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(userId, dest);
			string name = obj.name;
			// A null name emits nothing at all, so on reading, the field keeps whatever value the
			// receiving instance already had.
			if (name != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(name, dest);
			}
			string fbuid = obj.fbuid;
			if (fbuid != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(fbuid, dest);
			}
			int level = obj.level;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(level, dest);
			int league = obj.league;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(league, dest);
			int progress = obj.progress;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(progress, dest);
			int lifetimeProgress = obj.lifetimeProgress;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(lifetimeProgress, dest);
			global::Belsavel.ReplayEvent.ReplayEventLifetimeLeagueMessage lifetimeLeague = obj.lifetimeLeague;
			if (lifetimeLeague != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
				// StartSubItem reserves the length prefix for field 8, the nested Write fills the
				// body, and EndSubItem completes the prefix with the body's byte count. The token
				// must be closed by this EndSubItem before any other field header is written, or
				// the lengths no longer match the bytes.
				global::ProtoBuf.SubItemToken token425 = global::ProtoBuf.ProtoWriter.StartSubItem(lifetimeLeague, dest);
				Write(lifetimeLeague, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token425, dest);
			}
		}

		/// <summary>
		/// Decodes fields into obj, or into a new instance when obj is null, so a caller that
		/// passes an existing object gets a merge. Fields may arrive in any order and may repeat,
		/// and a later scalar overwrites an earlier one. The loop ends when ReadFieldHeader returns
		/// 0, which happens at the end of the enclosing sub-item or stream.
		/// </summary>
		private static global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserMessage Read(global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				// The instance is created only once a field is actually present, and it is
				// registered with the reader through NoteObject before any member is decoded into
				// it.
				if (obj == null)
				{
					obj = new global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					// ReadInt32 takes the varint that Write produced. A ten-byte sign-extended
					// negative value reads back as the original negative int.
					obj.userId = source.ReadInt32();
					continue;
				}
				case 2:
				{
					obj.name = source.ReadString();
					continue;
				}
				case 3:
				{
					obj.fbuid = source.ReadString();
					continue;
				}
				case 4:
				{
					obj.level = source.ReadInt32();
					continue;
				}
				case 5:
				{
					obj.league = source.ReadInt32();
					continue;
				}
				case 6:
				{
					obj.progress = source.ReadInt32();
					continue;
				}
				case 7:
				{
					obj.lifetimeProgress = source.ReadInt32();
					continue;
				}
				case 8:
				{
					// Field 8 is length-delimited. StartSubItem bounds the reader to that length,
					// and the nested Read merges into the current lifetimeLeague or creates one
					// when it is null. EndSubItem restores the outer bounds. The result is
					// assigned only after the sub-item is closed.
					global::ProtoBuf.SubItemToken token426 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.ReplayEvent.ReplayEventLifetimeLeagueMessage item426 = Read(obj.lifetimeLeague, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token426, source);
					obj.lifetimeLeague = item426;
					continue;
				}
				default:
					// Unknown numbers are skipped according to their wire type, so a payload
					// carrying extra fields still decodes the known ones.
					source.SkipField();
					continue;
				}
			}
			// An empty payload, or an empty sub-item, leaves obj null after the loop. This block
			// makes sure the caller always receives an instance with every field at its default.
			if (obj == null)
			{
				obj = new global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 367: Belsavel.ReplayEvent.ReplayEventMessage.
		private static void Write(global::Belsavel.ReplayEvent.ReplayEventMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			// This message has a block of always-written scalars, four nested messages written
			// only when non-null, and then three more scalars. Fields 10 to 12 come last because
			// output follows field number, not field kind.
			if (((object)obj).GetType() != typeof(global::Belsavel.ReplayEvent.ReplayEventMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.ReplayEvent.ReplayEventMessage), ((object)obj).GetType());
			}
			int eventId = obj.eventId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(eventId, dest);
			string name = obj.name;
			if (name != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(name, dest);
			}
			long startTime = obj.startTime;
			// startTime and endTime are longs written as varints, which take one byte per 7 bits
			// of value. For example, 1,000,000 needs 20 bits and so 3 bytes after the header 0x18.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(startTime, dest);
			long endTime = obj.endTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(endTime, dest);
			int minLevel = obj.minLevel;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(minLevel, dest);
			global::Belsavel.ReplayEvent.ReplayEventRewardsMessage rewards = obj.rewards;
			if (rewards != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
				// Each nested block opens and closes its own token before the next header is
				// written. Moving one Write outside its Start/End pair would put its bytes outside
				// the length the prefix announces.
				global::ProtoBuf.SubItemToken token433 = global::ProtoBuf.ProtoWriter.StartSubItem(rewards, dest);
				Write(rewards, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token433, dest);
			}
			global::Belsavel.ReplayEvent.ReplayEventPerformanceTiersRewardsMessage performanceTiersRewards = obj.performanceTiersRewards;
			if (performanceTiersRewards != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token435 = global::ProtoBuf.ProtoWriter.StartSubItem(performanceTiersRewards, dest);
				Write(performanceTiersRewards, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token435, dest);
			}
			global::Belsavel.ReplayEvent.ReplayEventDisplayInfoMessage displayInfo = obj.displayInfo;
			if (displayInfo != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token437 = global::ProtoBuf.ProtoWriter.StartSubItem(displayInfo, dest);
				Write(displayInfo, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token437, dest);
			}
			global::Belsavel.ReplayEvent.ReplayEventPayerBucketsMessage replayEventPayerBuckets = obj.replayEventPayerBuckets;
			if (replayEventPayerBuckets != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token439 = global::ProtoBuf.ProtoWriter.StartSubItem(replayEventPayerBuckets, dest);
				Write(replayEventPayerBuckets, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token439, dest);
			}
			int worldMapTutorialId = obj.worldMapTutorialId;
			// The three tutorial ids are plain int varints. Each is written unconditionally, so a
			// zero id still appears on the wire as header plus a single 0x00 byte.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(worldMapTutorialId, dest);
			int inGameTutorialId = obj.inGameTutorialId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(inGameTutorialId, dest);
			int giveFreeTokensTutorialId = obj.giveFreeTokensTutorialId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(giveFreeTokensTutorialId, dest);
		}

		/// <summary>
		/// Reads a ReplayEventMessage. Fields 3 and 4 use ReadInt64, matching the writer, so values
		/// beyond the int range survive a round trip.
		/// </summary>
		private static global::Belsavel.ReplayEvent.ReplayEventMessage Read(global::Belsavel.ReplayEvent.ReplayEventMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.ReplayEvent.ReplayEventMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.eventId = source.ReadInt32();
					continue;
				}
				case 2:
				{
					obj.name = source.ReadString();
					continue;
				}
				case 3:
				{
					obj.startTime = source.ReadInt64();
					continue;
				}
				case 4:
				{
					obj.endTime = source.ReadInt64();
					continue;
				}
				case 5:
				{
					obj.minLevel = source.ReadInt32();
					continue;
				}
				case 6:
				{
					global::ProtoBuf.SubItemToken token443 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// Passing obj.rewards instead of null means a second occurrence of field 6
					// merges into the rewards object read earlier rather than replacing it. The
					// other nested fields below behave the same way.
					global::Belsavel.ReplayEvent.ReplayEventRewardsMessage item443 = Read(obj.rewards, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token443, source);
					obj.rewards = item443;
					continue;
				}
				case 7:
				{
					global::ProtoBuf.SubItemToken token444 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.ReplayEvent.ReplayEventPerformanceTiersRewardsMessage item444 = Read(obj.performanceTiersRewards, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token444, source);
					obj.performanceTiersRewards = item444;
					continue;
				}
				case 8:
				{
					global::ProtoBuf.SubItemToken token445 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.ReplayEvent.ReplayEventDisplayInfoMessage item445 = Read(obj.displayInfo, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token445, source);
					obj.displayInfo = item445;
					continue;
				}
				case 9:
				{
					global::ProtoBuf.SubItemToken token446 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.ReplayEvent.ReplayEventPayerBucketsMessage item446 = Read(obj.replayEventPayerBuckets, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token446, source);
					obj.replayEventPayerBuckets = item446;
					continue;
				}
				case 10:
				{
					obj.worldMapTutorialId = source.ReadInt32();
					continue;
				}
				case 11:
				{
					obj.inGameTutorialId = source.ReadInt32();
					continue;
				}
				case 12:
				{
					obj.giveFreeTokensTutorialId = source.ReadInt32();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.ReplayEvent.ReplayEventMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 368: Belsavel.Puzzle.DisplayNotice.ReplayEventNoticeMessage.
		private static void Write(global::Belsavel.Puzzle.DisplayNotice.ReplayEventNoticeMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			// This message combines a display notice, two scalars and a reward list. The display
			// notice comes from another namespace but is still written through this class's
			// overload for its type.
			if (((object)obj).GetType() != typeof(global::Belsavel.Puzzle.DisplayNotice.ReplayEventNoticeMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Puzzle.DisplayNotice.ReplayEventNoticeMessage), ((object)obj).GetType());
			}
			global::Belsavel.DisplayNotice.DisplayNoticeMessage displayNotice = obj.displayNotice;
			if (displayNotice != null)
			{
				// Field 1 uses wire type String because a nested message is length-delimited. Its
				// header byte is (1 << 3) | 2 = 10.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token448 = global::ProtoBuf.ProtoWriter.StartSubItem(displayNotice, dest);
				Write(displayNotice, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token448, dest);
			}
			int rank = obj.rank;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			// rank and league are always written, so a default rank of 0 still shows up as header
			// 0x10 followed by 0x00.
			global::ProtoBuf.ProtoWriter.WriteInt32(rank, dest);
			int league = obj.league;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(league, dest);
			global::Belsavel.Puzzle.PuzzleItemRewardListMessage rewards = obj.rewards;
			if (rewards != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token452 = global::ProtoBuf.ProtoWriter.StartSubItem(rewards, dest);
				Write(rewards, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token452, dest);
			}
		}

		/// <summary>
		/// Reads a ReplayEventNoticeMessage. Fields 1 and 4 are nested reads that merge into
		/// existing values, and fields 2 and 3 are plain ints.
		/// </summary>
		private static global::Belsavel.Puzzle.DisplayNotice.ReplayEventNoticeMessage Read(global::Belsavel.Puzzle.DisplayNotice.ReplayEventNoticeMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Puzzle.DisplayNotice.ReplayEventNoticeMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token453 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// The nested DisplayNoticeMessage is decoded by this class's overload for that
					// type, within the bounds set by StartSubItem.
					global::Belsavel.DisplayNotice.DisplayNoticeMessage item453 = Read(obj.displayNotice, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token453, source);
					obj.displayNotice = item453;
					continue;
				}
				case 2:
				{
					obj.rank = source.ReadInt32();
					continue;
				}
				case 3:
				{
					obj.league = source.ReadInt32();
					continue;
				}
				case 4:
				{
					global::ProtoBuf.SubItemToken token454 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Puzzle.PuzzleItemRewardListMessage item454 = Read(obj.rewards, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token454, source);
					obj.rewards = item454;
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Puzzle.DisplayNotice.ReplayEventNoticeMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 369: Belsavel.ReplayEvent.ReplayEventPayerBucketsMessage.
		private static void Write(global::Belsavel.ReplayEvent.ReplayEventPayerBucketsMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			// All five fields are written unconditionally. Four are int varints, and the fifth is
			// a float that uses a fixed-width encoding instead.
			if (((object)obj).GetType() != typeof(global::Belsavel.ReplayEvent.ReplayEventPayerBucketsMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.ReplayEvent.ReplayEventPayerBucketsMessage), ((object)obj).GetType());
			}
			int winMultiplier = obj.winMultiplier;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(winMultiplier, dest);
			int loseMultiplier = obj.loseMultiplier;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(loseMultiplier, dest);
			int v455a = obj.tokenAverage;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v455a, dest);
			int v455b = obj.tokenSpread;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v455b, dest);
			float v455c = obj.tokenProbability;
			// A float uses Fixed32: header (5 << 3) | 5 = 45, followed by four little-endian IEEE
			// 754 bytes. A value such as 0.25f therefore always costs five bytes, whatever its
			// magnitude.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(v455c, dest);
		}

		/// <summary>
		/// Reads a ReplayEventPayerBucketsMessage. Each case reads with the same primitive the
		/// writer used, and a mismatch would misread the following bytes.
		/// </summary>
		private static global::Belsavel.ReplayEvent.ReplayEventPayerBucketsMessage Read(global::Belsavel.ReplayEvent.ReplayEventPayerBucketsMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.ReplayEvent.ReplayEventPayerBucketsMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.winMultiplier = source.ReadInt32();
					continue;
				}
				case 2:
				{
					obj.loseMultiplier = source.ReadInt32();
					continue;
				}
				case 3:
				{
					obj.tokenAverage = source.ReadInt32();
					continue;
				}
				case 4:
				{
					obj.tokenSpread = source.ReadInt32();
					continue;
				}
				case 5:
				{
					// ReadSingle consumes the four Fixed32 bytes that WriteSingle produced.
					obj.tokenProbability = source.ReadSingle();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.ReplayEvent.ReplayEventPayerBucketsMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 370: Belsavel.ReplayEvent.ReplayEventPerformanceTiersRewardsMessage.
		private static void Write(global::Belsavel.ReplayEvent.ReplayEventPerformanceTiersRewardsMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			// Nothing beyond the type check is written, so an instance encodes to zero bytes.
			// Nested as field 7 of ReplayEventMessage, it appears as a header followed by a length
			// of 0.
			if (((object)obj).GetType() != typeof(global::Belsavel.ReplayEvent.ReplayEventPerformanceTiersRewardsMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.ReplayEvent.ReplayEventPerformanceTiersRewardsMessage), ((object)obj).GetType());
			}
		}

		/// <summary>
		/// With no known fields, every header falls to SkipField, so any content is discarded. The
		/// result is the passed obj unchanged, or a new default instance when obj was null.
		/// </summary>
		private static global::Belsavel.ReplayEvent.ReplayEventPerformanceTiersRewardsMessage Read(global::Belsavel.ReplayEvent.ReplayEventPerformanceTiersRewardsMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.ReplayEvent.ReplayEventPerformanceTiersRewardsMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.ReplayEvent.ReplayEventPerformanceTiersRewardsMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 371: Belsavel.Core.ChangeEvents.ReplayEventProgressChangeEventMessage.
		private static void Write(global::Belsavel.Core.ChangeEvents.ReplayEventProgressChangeEventMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			// The change-event part is carried as nested field 1, followed by the event id, a long
			// start time and the gained progress.
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.ChangeEvents.ReplayEventProgressChangeEventMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.ChangeEvents.ReplayEventProgressChangeEventMessage), ((object)obj).GetType());
			}
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = obj.ChangeEventMessage;
			if (changeEventMessage != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token458 = global::ProtoBuf.ProtoWriter.StartSubItem(changeEventMessage, dest);
				// The nested ChangeEventMessage is written by its own overload in this class,
				// inside the length prefix reserved just above.
				Write(changeEventMessage, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token458, dest);
			}
			int v458a = obj.eventId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v458a, dest);
			long v458b = obj.eventStartTime;
			// eventStartTime is a long here and is written with WriteInt64, so the reader must use
			// ReadInt64 for field 3.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(v458b, dest);
			int v458c = obj.progressGained;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v458c, dest);
		}

		/// <summary>
		/// Reads a ReplayEventProgressChangeEventMessage. Field 1 merges into an existing
		/// ChangeEventMessage, and fields 2 to 4 overwrite scalars.
		/// </summary>
		private static global::Belsavel.Core.ChangeEvents.ReplayEventProgressChangeEventMessage Read(global::Belsavel.Core.ChangeEvents.ReplayEventProgressChangeEventMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.ChangeEvents.ReplayEventProgressChangeEventMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token459 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage item459 = Read(obj.ChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token459, source);
					obj.ChangeEventMessage = item459;
					continue;
				}
				case 2:
				{
					obj.eventId = source.ReadInt32();
					continue;
				}
				case 3:
				{
					obj.eventStartTime = source.ReadInt64();
					continue;
				}
				case 4:
				{
					obj.progressGained = source.ReadInt32();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.ChangeEvents.ReplayEventProgressChangeEventMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 372: Belsavel.ReplayEvent.ReplayEventProgressLeaderboardMessage.
		private static void Write(global::Belsavel.ReplayEvent.ReplayEventProgressLeaderboardMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.ReplayEvent.ReplayEventProgressLeaderboardMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.ReplayEvent.ReplayEventProgressLeaderboardMessage), ((object)obj).GetType());
			}
			// Fields 1 to 3 all hold the same list type. Each is one nested message rather than a
			// repeated field, so a null list is simply absent and the other two are unaffected.
			global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserListMessage friendsList = obj.friendsList;
			if (friendsList != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token461 = global::ProtoBuf.ProtoWriter.StartSubItem(friendsList, dest);
				Write(friendsList, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token461, dest);
			}
			global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserListMessage bucketedList = obj.bucketedList;
			if (bucketedList != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token463 = global::ProtoBuf.ProtoWriter.StartSubItem(bucketedList, dest);
				Write(bucketedList, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token463, dest);
			}
			global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserListMessage hallOfFameList = obj.hallOfFameList;
			if (hallOfFameList != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token465 = global::ProtoBuf.ProtoWriter.StartSubItem(hallOfFameList, dest);
				Write(hallOfFameList, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token465, dest);
			}
		}

		/// <summary>
		/// Reads the three leaderboard lists. The field number alone decides which property
		/// receives the decoded list, because all three cases call the same Read overload.
		/// </summary>
		private static global::Belsavel.ReplayEvent.ReplayEventProgressLeaderboardMessage Read(global::Belsavel.ReplayEvent.ReplayEventProgressLeaderboardMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.ReplayEvent.ReplayEventProgressLeaderboardMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token466 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// Passing obj.friendsList lets a repeated field 1 merge into the list object
					// read earlier.
					global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserListMessage item466 = Read(obj.friendsList, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token466, source);
					obj.friendsList = item466;
					continue;
				}
				case 2:
				{
					global::ProtoBuf.SubItemToken token467 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserListMessage item467 = Read(obj.bucketedList, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token467, source);
					obj.bucketedList = item467;
					continue;
				}
				case 3:
				{
					global::ProtoBuf.SubItemToken token468 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserListMessage item468 = Read(obj.hallOfFameList, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token468, source);
					obj.hallOfFameList = item468;
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.ReplayEvent.ReplayEventProgressLeaderboardMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 373: Belsavel.ReplayEvent.ReplayEventProgressMessage.
		private static void Write(global::Belsavel.ReplayEvent.ReplayEventProgressMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.ReplayEvent.ReplayEventProgressMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.ReplayEvent.ReplayEventProgressMessage), ((object)obj).GetType());
			}
			// All four fields are always written. currentNumberOfReplayEventTokens is an int
			// varint, so a negative count would take ten bytes.
			int userId = obj.userId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(userId, dest);
			int eventId = obj.eventId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(eventId, dest);
			int currentNumberOfReplayEventTokens = obj.currentNumberOfReplayEventTokens;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(currentNumberOfReplayEventTokens, dest);
			long eventStartTime = obj.eventStartTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			// eventStartTime is the only long here. It goes out as field 4 with header 0x20.
			global::ProtoBuf.ProtoWriter.WriteInt64(eventStartTime, dest);
		}

		/// <summary>
		/// Reads a ReplayEventProgressMessage. Any absent field keeps its prior value, which for a
		/// fresh instance is the default.
		/// </summary>
		private static global::Belsavel.ReplayEvent.ReplayEventProgressMessage Read(global::Belsavel.ReplayEvent.ReplayEventProgressMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.ReplayEvent.ReplayEventProgressMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.userId = source.ReadInt32();
					continue;
				}
				case 2:
				{
					obj.eventId = source.ReadInt32();
					continue;
				}
				case 3:
				{
					obj.currentNumberOfReplayEventTokens = source.ReadInt32();
					continue;
				}
				case 4:
				{
					obj.eventStartTime = source.ReadInt64();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.ReplayEvent.ReplayEventProgressMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 374: Belsavel.ReplayEvent.ReplayEventRewardsMessage.
		private static void Write(global::Belsavel.ReplayEvent.ReplayEventRewardsMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			// Both fields are nested messages written only when non-null, so an instance with
			// neither set encodes to zero bytes.
			if (((object)obj).GetType() != typeof(global::Belsavel.ReplayEvent.ReplayEventRewardsMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.ReplayEvent.ReplayEventRewardsMessage), ((object)obj).GetType());
			}
			global::Belsavel.ReplayEvent.ReplayEventRewardTierDictionaryMessage tokenRewardsMessage = obj.tokenRewardsMessage;
			if (tokenRewardsMessage != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token474 = global::ProtoBuf.ProtoWriter.StartSubItem(tokenRewardsMessage, dest);
				Write(tokenRewardsMessage, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token474, dest);
			}
			global::Belsavel.ReplayEvent.ReplayEventLeaderboardRewardsMessage leaderboardRewardsMessage = obj.leaderboardRewardsMessage;
			if (leaderboardRewardsMessage != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token476 = global::ProtoBuf.ProtoWriter.StartSubItem(leaderboardRewardsMessage, dest);
				Write(leaderboardRewardsMessage, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token476, dest);
			}
		}

		/// <summary>
		/// Reads a ReplayEventRewardsMessage. Both fields are decoded through nested overloads and
		/// merged into existing values when present.
		/// </summary>
		private static global::Belsavel.ReplayEvent.ReplayEventRewardsMessage Read(global::Belsavel.ReplayEvent.ReplayEventRewardsMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.ReplayEvent.ReplayEventRewardsMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token477 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.ReplayEvent.ReplayEventRewardTierDictionaryMessage item477 = Read(obj.tokenRewardsMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token477, source);
					obj.tokenRewardsMessage = item477;
					continue;
				}
				case 2:
				{
					global::ProtoBuf.SubItemToken token478 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.ReplayEvent.ReplayEventLeaderboardRewardsMessage item478 = Read(obj.leaderboardRewardsMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token478, source);
					obj.leaderboardRewardsMessage = item478;
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.ReplayEvent.ReplayEventRewardsMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 375: Belsavel.Core.API.RequestMessage.
		private static void Write(global::Belsavel.Core.API.RequestMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			// The first six fields are optional strings written only when non-null. These are
			// followed by two always-written scalars and an optional nested change-event list.
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.API.RequestMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.API.RequestMessage), ((object)obj).GetType());
			}
			string method = obj.method;
			if (method != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				// A string goes out as header, varint byte length, then the UTF-8 bytes. For
				// example, a four-character ASCII method costs 1 + 1 + 4 bytes.
				global::ProtoBuf.ProtoWriter.WriteString(method, dest);
			}
			string cv = obj.cv;
			if (cv != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(cv, dest);
			}
			string osName = obj.osName;
			if (osName != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(osName, dest);
			}
			string st = obj.st;
			if (st != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(st, dest);
			}
			string ct = obj.ct;
			if (ct != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(ct, dest);
			}
			string vsdrf = obj.vsdrf;
			if (vsdrf != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(vsdrf, dest);
			}
			long requestTime = obj.requestTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			// requestTime is a long written with WriteInt64, while numConnectionErrors, the next
			// field, is an int. Each reader case must use the matching width.
			global::ProtoBuf.ProtoWriter.WriteInt64(requestTime, dest);
			int numConnectionErrors = obj.numConnectionErrors;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(numConnectionErrors, dest);
			global::Belsavel.Core.ChangeEvents.ChangeEventMessageList changeEventMessageList = obj.changeEventMessageList;
			if (changeEventMessageList != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
				// The nested ChangeEventMessageList is written by its own overload inside this
				// length prefix. This is how a request carries its batch of change events.
				global::ProtoBuf.SubItemToken token488 = global::ProtoBuf.ProtoWriter.StartSubItem(changeEventMessageList, dest);
				Write(changeEventMessageList, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token488, dest);
			}
		}

		/// <summary>
		/// Reads a RequestMessage. Fields 1 to 6 are strings that overwrite on repeat, 7 and 8 are
		/// scalars, and 9 merges into an existing change-event list.
		/// </summary>
		private static global::Belsavel.Core.API.RequestMessage Read(global::Belsavel.Core.API.RequestMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.API.RequestMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.method = source.ReadString();
					continue;
				}
				case 2:
				{
					obj.cv = source.ReadString();
					continue;
				}
				case 3:
				{
					obj.osName = source.ReadString();
					continue;
				}
				case 4:
				{
					obj.st = source.ReadString();
					continue;
				}
				case 5:
				{
					obj.ct = source.ReadString();
					continue;
				}
				case 6:
				{
					obj.vsdrf = source.ReadString();
					continue;
				}
				case 7:
				{
					obj.requestTime = source.ReadInt64();
					continue;
				}
				case 8:
				{
					obj.numConnectionErrors = source.ReadInt32();
					continue;
				}
				case 9:
				{
					global::ProtoBuf.SubItemToken token489 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessageList item489 = Read(obj.changeEventMessageList, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token489, source);
					obj.changeEventMessageList = item489;
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.API.RequestMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 376: Belsavel.Core.API.ResetUserMessage.
		private static void Write(global::Belsavel.Core.API.ResetUserMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			// ResetUserMessage has no fields, so Write emits nothing beyond the type check. Nested
			// inside another message, it would appear as a header plus zero length.
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.API.ResetUserMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.API.ResetUserMessage), ((object)obj).GetType());
			}
		}

		/// <summary>
		/// Every header is skipped. An instance comes back only because of the block after the
		/// loop, or as the obj that was passed in.
		/// </summary>
		private static global::Belsavel.Core.API.ResetUserMessage Read(global::Belsavel.Core.API.ResetUserMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.API.ResetUserMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.API.ResetUserMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 377: Belsavel.Core.API.ResponseMessage.
		private static void Write(global::Belsavel.Core.API.ResponseMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.API.ResponseMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.API.ResponseMessage), ((object)obj).GetType());
			}
			// callResult is field 1 and is written only when set. The two parallel collections
			// that follow are written as repeated fields.
			global::Belsavel.Core.API.CallResultMessage callResult = obj.callResult;
			if (callResult != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token491 = global::ProtoBuf.ProtoWriter.StartSubItem(callResult, dest);
				Write(callResult, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token491, dest);
			}
			string[] modelKeys = obj.modelKeys;
			if (modelKeys != null)
			{
				foreach (string e493 in modelKeys)
				{
					// Null array entries are skipped, so ["a", null, "b"] writes two field-2
					// entries and reads back as a two-element array.
					if (e493 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(e493, dest);
				}
			}
			global::Belsavel.Core.Protobuf.SelfDescribingProtobufMessage[] modelValues = obj.modelValues;
			if (modelValues != null)
			{
				foreach (global::Belsavel.Core.Protobuf.SelfDescribingProtobufMessage e495 in modelValues)
				{
					// Null entries in modelValues are dropped the same way. Each remaining element
					// becomes its own length-delimited sub-item under header 0x1A.
					if (e495 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token496 = global::ProtoBuf.ProtoWriter.StartSubItem(e495, dest);
					Write(e495, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token496, dest);
				}
			}
			global::Belsavel.Core.Protobuf.SelfDescribingProtobufMessage guestUserProfile = obj.guestUserProfile;
			if (guestUserProfile != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token498 = global::ProtoBuf.ProtoWriter.StartSubItem(guestUserProfile, dest);
				Write(guestUserProfile, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token498, dest);
			}
		}

		/// <summary>
		/// Reads a ResponseMessage. Fields 2 and 3 are repeated, and field 1 and field 4 are nested
		/// single messages that merge into existing values.
		/// </summary>
		private static global::Belsavel.Core.API.ResponseMessage Read(global::Belsavel.Core.API.ResponseMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.API.ResponseMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token499 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.API.CallResultMessage item499 = Read(obj.callResult, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token499, source);
					obj.callResult = item499;
					continue;
				}
				case 2:
				{
					// The first value of a run is already announced by the outer ReadFieldHeader,
					// so the do-while reads it before asking for more. TryReadFieldHeader consumes
					// another header only while it still carries field 2. A new list is built for
					// each run and turned into an array, so the result replaces any earlier
					// modelKeys.
					global::System.Collections.Generic.List<string> list500 = new global::System.Collections.Generic.List<string>();
					int fieldNumber501 = source.FieldNumber;
					do
					{
						list500.Add(source.ReadString());
					} while (source.TryReadFieldHeader(fieldNumber501));
					obj.modelKeys = list500.ToArray();
					continue;
				}
				case 3:
				{
					global::System.Collections.Generic.List<global::Belsavel.Core.Protobuf.SelfDescribingProtobufMessage> list502 = new global::System.Collections.Generic.List<global::Belsavel.Core.Protobuf.SelfDescribingProtobufMessage>();
					int fieldNumber503 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token504 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						// Each element is read with null so it becomes its own fresh
						// SelfDescribingProtobufMessage. Elements never merge into one another,
						// and the run again replaces modelValues as a new array.
						global::Belsavel.Core.Protobuf.SelfDescribingProtobufMessage item504 = Read((global::Belsavel.Core.Protobuf.SelfDescribingProtobufMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token504, source);
						list502.Add(item504);
					} while (source.TryReadFieldHeader(fieldNumber503));
					obj.modelValues = list502.ToArray();
					continue;
				}
				case 4:
				{
					global::ProtoBuf.SubItemToken token505 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.SelfDescribingProtobufMessage item505 = Read(obj.guestUserProfile, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token505, source);
					obj.guestUserProfile = item505;
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.API.ResponseMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 378: Belsavel.EntityComponentSystem.RewardComponentMessage.
		private static void Write(global::Belsavel.EntityComponentSystem.RewardComponentMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			// The loot key string is optional and expansionId is always written. A currency group
			// and a list of item quantities follow.
			if (((object)obj).GetType() != typeof(global::Belsavel.EntityComponentSystem.RewardComponentMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.EntityComponentSystem.RewardComponentMessage), ((object)obj).GetType());
			}
			string lootEntryKey = obj.lootEntryKey;
			if (lootEntryKey != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(lootEntryKey, dest);
			}
			int expansionId = obj.expansionId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(expansionId, dest);
			global::Belsavel.Currency.GameCurrencyAmountGroupMessage gameCurrencyAmountGroupMessage = obj.gameCurrencyAmountGroupMessage;
			if (gameCurrencyAmountGroupMessage != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token509 = global::ProtoBuf.ProtoWriter.StartSubItem(gameCurrencyAmountGroupMessage, dest);
				Write(gameCurrencyAmountGroupMessage, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token509, dest);
			}
			global::System.Collections.Generic.List<global::Belsavel.Items.ItemQuantityMessage> itemQuantities = obj.itemQuantities;
			if (itemQuantities != null)
			{
				foreach (global::Belsavel.Items.ItemQuantityMessage e511 in itemQuantities)
				{
					// Null list entries are skipped. A list holding three quantities with one null
					// therefore writes two field-4 sub-items.
					if (e511 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token512 = global::ProtoBuf.ProtoWriter.StartSubItem(e511, dest);
					Write(e511, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token512, dest);
				}
			}
		}

		/// <summary>
		/// Reads a RewardComponentMessage. Field 3 merges into an existing currency group, and
		/// field 4 appends to the item list.
		/// </summary>
		private static global::Belsavel.EntityComponentSystem.RewardComponentMessage Read(global::Belsavel.EntityComponentSystem.RewardComponentMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.EntityComponentSystem.RewardComponentMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.lootEntryKey = source.ReadString();
					continue;
				}
				case 2:
				{
					obj.expansionId = source.ReadInt32();
					continue;
				}
				case 3:
				{
					global::ProtoBuf.SubItemToken token513 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Currency.GameCurrencyAmountGroupMessage item513 = Read(obj.gameCurrencyAmountGroupMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token513, source);
					obj.gameCurrencyAmountGroupMessage = item513;
					continue;
				}
				case 4:
				{
					// Unlike the array fields elsewhere in this class, the existing List is reused
					// when present. A second run of field 4, or a list already filled on the
					// passed obj, therefore grows rather than being replaced. Only when the field
					// is null is a new list created.
					global::System.Collections.Generic.List<global::Belsavel.Items.ItemQuantityMessage> list514 = obj.itemQuantities ?? new global::System.Collections.Generic.List<global::Belsavel.Items.ItemQuantityMessage>();
					int fieldNumber515 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token516 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::Belsavel.Items.ItemQuantityMessage item516 = Read((global::Belsavel.Items.ItemQuantityMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token516, source);
						list514.Add(item516);
					} while (source.TryReadFieldHeader(fieldNumber515));
					obj.itemQuantities = list514;
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.EntityComponentSystem.RewardComponentMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 392: Belsavel.Puzzle.SaveWorldMessage.
		private static void Write(global::Belsavel.Puzzle.SaveWorldMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			// A nested RequestMessage comes first, followed by the id, the world name, four
			// floats, the icon name and the level list.
			if (((object)obj).GetType() != typeof(global::Belsavel.Puzzle.SaveWorldMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Puzzle.SaveWorldMessage), ((object)obj).GetType());
			}
			global::Belsavel.Core.API.RequestMessage requestMessage = obj.RequestMessage;
			if (requestMessage != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token518 = global::ProtoBuf.ProtoWriter.StartSubItem(requestMessage, dest);
				Write(requestMessage, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token518, dest);
			}
			int id = obj.id;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(id, dest);
			string worldName = obj.worldName;
			if (worldName != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(worldName, dest);
			}
			float positionX = obj.positionX;
			// Each of positionX, positionY, width and height is a Fixed32 float, costing five
			// bytes apiece even when zero.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(positionX, dest);
			float positionY = obj.positionY;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(positionY, dest);
			float width = obj.width;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(width, dest);
			float height = obj.height;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(height, dest);
			string minimapIcon = obj.minimapIcon;
			if (minimapIcon != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(minimapIcon, dest);
			}
			global::System.Collections.Generic.List<int> levels = obj.levels;
			if (levels != null)
			{
				// Levels are written unpacked, one header 72 ((9 << 3) | 0) per value, so [1, 2,
				// 3] takes six bytes. A List<int> has no null elements to skip.
				foreach (int e527 in levels)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
					global::ProtoBuf.ProtoWriter.WriteInt32(e527, dest);
				}
			}
		}

		/// <summary>
		/// Reads a SaveWorldMessage. Field 1 merges into an existing RequestMessage, the floats use
		/// ReadSingle, and field 9 appends to the levels list.
		/// </summary>
		private static global::Belsavel.Puzzle.SaveWorldMessage Read(global::Belsavel.Puzzle.SaveWorldMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Puzzle.SaveWorldMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token528 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.API.RequestMessage item528 = Read(obj.RequestMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token528, source);
					obj.RequestMessage = item528;
					continue;
				}
				case 2:
				{
					obj.id = source.ReadInt32();
					continue;
				}
				case 3:
				{
					obj.worldName = source.ReadString();
					continue;
				}
				case 4:
				{
					obj.positionX = source.ReadSingle();
					continue;
				}
				case 5:
				{
					obj.positionY = source.ReadSingle();
					continue;
				}
				case 6:
				{
					obj.width = source.ReadSingle();
					continue;
				}
				case 7:
				{
					obj.height = source.ReadSingle();
					continue;
				}
				case 8:
				{
					obj.minimapIcon = source.ReadString();
					continue;
				}
				case 9:
				{
					// The existing levels list is reused, so values read here are added after
					// whatever it already holds.
					global::System.Collections.Generic.List<int> list529 = obj.levels ?? new global::System.Collections.Generic.List<int>();
					// Both repeated-int encodings are accepted. A length-delimited header means
					// packed varints inside one sub-item, read while HasSubValue reports more. Any
					// other wire type is the unpacked form this class writes. For example, packed
					// [1, 2, 3] arrives as 0x4A 0x03 0x01 0x02 0x03.
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token530 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							list529.Add(source.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token530, source);
					}
					else
					{
						// In the unpacked form, each later element carries its own field-9 header,
						// and TryReadFieldHeader keeps the run going only while the number
						// matches.
						int fieldNumber531 = source.FieldNumber;
						do
						{
							list529.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(fieldNumber531));
					}
					obj.levels = list529;
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Puzzle.SaveWorldMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 393: Belsavel.Core.Protobuf.SelfDescribingProtobufMessage.
		private static void Write(global::Belsavel.Core.Protobuf.SelfDescribingProtobufMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			// This message carries a type name string and an opaque byte payload. Both are written
			// only when non-null, and the payload is not interpreted here.
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.Protobuf.SelfDescribingProtobufMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.Protobuf.SelfDescribingProtobufMessage), ((object)obj).GetType());
			}
			string messageType = obj.messageType;
			if (messageType != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(messageType, dest);
			}
			byte[] messageData = obj.messageData;
			if (messageData != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				// WriteBytes emits the array under a length-delimited header, so an empty array
				// still produces a header and a length of 0, while null produces nothing.
				global::ProtoBuf.ProtoWriter.WriteBytes(messageData, dest);
			}
		}

		/// <summary>
		/// Reads a SelfDescribingProtobufMessage. ResponseMessage uses it for each element of
		/// modelValues and for guestUserProfile.
		/// </summary>
		private static global::Belsavel.Core.Protobuf.SelfDescribingProtobufMessage Read(global::Belsavel.Core.Protobuf.SelfDescribingProtobufMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.Protobuf.SelfDescribingProtobufMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.messageType = source.ReadString();
					continue;
				}
				case 2:
				{
					// AppendBytes with null allocates a new array holding just this field's bytes.
					// A repeated field 2 therefore replaces the earlier payload rather than
					// concatenating with it.
					obj.messageData = global::ProtoBuf.ProtoReader.AppendBytes(null, source);
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.Protobuf.SelfDescribingProtobufMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 394: Belsavel.Core.ChangeEvents.SellCellChangeEventMessage.
		private static void Write(global::Belsavel.Core.ChangeEvents.SellCellChangeEventMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			// The only field is a nested CellChangeEventMessage, so an instance with that field
			// null encodes to zero bytes.
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.ChangeEvents.SellCellChangeEventMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.ChangeEvents.SellCellChangeEventMessage), ((object)obj).GetType());
			}
			global::Belsavel.Core.ChangeEvents.CellChangeEventMessage cellChangeEventMessage = obj.cellChangeEventMessage;
			if (cellChangeEventMessage != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token535 = global::ProtoBuf.ProtoWriter.StartSubItem(cellChangeEventMessage, dest);
				Write(cellChangeEventMessage, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token535, dest);
			}
		}

		/// <summary>
		/// Reads a SellCellChangeEventMessage, merging field 1 into any existing cell change event.
		/// </summary>
		private static global::Belsavel.Core.ChangeEvents.SellCellChangeEventMessage Read(global::Belsavel.Core.ChangeEvents.SellCellChangeEventMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.ChangeEvents.SellCellChangeEventMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token536 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.CellChangeEventMessage item536 = Read(obj.cellChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token536, source);
					obj.cellChangeEventMessage = item536;
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.ChangeEvents.SellCellChangeEventMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 395: Belsavel.Core.ChangeEvents.SellItemFromStorageChangeEventMessage.
		private static void Write(global::Belsavel.Core.ChangeEvents.SellItemFromStorageChangeEventMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			// Same wire shape as the sell-cell event: one optional nested CellChangeEventMessage
			// as field 1 and nothing else.
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.ChangeEvents.SellItemFromStorageChangeEventMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.ChangeEvents.SellItemFromStorageChangeEventMessage), ((object)obj).GetType());
			}
			global::Belsavel.Core.ChangeEvents.CellChangeEventMessage cellChangeEventMessage = obj.cellChangeEventMessage;
			if (cellChangeEventMessage != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token538 = global::ProtoBuf.ProtoWriter.StartSubItem(cellChangeEventMessage, dest);
				Write(cellChangeEventMessage, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token538, dest);
			}
		}

		/// <summary>
		/// Reads a SellItemFromStorageChangeEventMessage. Any field other than 1 is skipped.
		/// </summary>
		private static global::Belsavel.Core.ChangeEvents.SellItemFromStorageChangeEventMessage Read(global::Belsavel.Core.ChangeEvents.SellItemFromStorageChangeEventMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.ChangeEvents.SellItemFromStorageChangeEventMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token539 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.CellChangeEventMessage item539 = Read(obj.cellChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token539, source);
					obj.cellChangeEventMessage = item539;
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.ChangeEvents.SellItemFromStorageChangeEventMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 396: Belsavel.Core.ChangeEvents.SellWallDecoChangeEventMessage.
		private static void Write(global::Belsavel.Core.ChangeEvents.SellWallDecoChangeEventMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			// A nested change event is followed by three int varints and an enum, all written
			// unconditionally.
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.ChangeEvents.SellWallDecoChangeEventMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.ChangeEvents.SellWallDecoChangeEventMessage), ((object)obj).GetType());
			}
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = obj.ChangeEventMessage;
			if (changeEventMessage != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token541 = global::ProtoBuf.ProtoWriter.StartSubItem(changeEventMessage, dest);
				Write(changeEventMessage, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token541, dest);
			}
			int x = obj.x;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(x, dest);
			int z = obj.z;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(z, dest);
			int itemId = obj.itemId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(itemId, dest);
			global::Belsavel.CellBoard.WallOrientation orientation = obj.orientation;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			// The enum is cast to int and written as a varint, so the wire holds its number rather
			// than its name. Renumbering WallOrientation members would change how stored data
			// decodes.
			global::ProtoBuf.ProtoWriter.WriteInt32((int)orientation, dest);
		}

		/// <summary>
		/// Reads a SellWallDecoChangeEventMessage. Fields 2 to 5 overwrite their values when
		/// repeated.
		/// </summary>
		private static global::Belsavel.Core.ChangeEvents.SellWallDecoChangeEventMessage Read(global::Belsavel.Core.ChangeEvents.SellWallDecoChangeEventMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.ChangeEvents.SellWallDecoChangeEventMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token546 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage item546 = Read(obj.ChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token546, source);
					obj.ChangeEventMessage = item546;
					continue;
				}
				case 2:
				{
					obj.x = source.ReadInt32();
					continue;
				}
				case 3:
				{
					obj.z = source.ReadInt32();
					continue;
				}
				case 4:
				{
					obj.itemId = source.ReadInt32();
					continue;
				}
				case 5:
				{
					// The int read is cast straight to WallOrientation with no range check, so
					// whatever number was sent is kept in the field as that number.
					obj.orientation = (global::Belsavel.CellBoard.WallOrientation)source.ReadInt32();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.ChangeEvents.SellWallDecoChangeEventMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 397: Belsavel.Core.ChangeEvents.SendClientCurrencyStateChangeEventMessage.
		private static void Write(global::Belsavel.Core.ChangeEvents.SendClientCurrencyStateChangeEventMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			// The nested change event comes first, then a repeated list of currency amounts, then
			// a nested int-to-int dictionary message.
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.ChangeEvents.SendClientCurrencyStateChangeEventMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.ChangeEvents.SendClientCurrencyStateChangeEventMessage), ((object)obj).GetType());
			}
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = obj.ChangeEventMessage;
			if (changeEventMessage != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token548 = global::ProtoBuf.ProtoWriter.StartSubItem(changeEventMessage, dest);
				Write(changeEventMessage, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token548, dest);
			}
			global::System.Collections.Generic.List<global::Belsavel.Currency.GameCurrencyAmountMessage> currencyAmounts = obj.currencyAmounts;
			if (currencyAmounts != null)
			{
				foreach (global::Belsavel.Currency.GameCurrencyAmountMessage e550 in currencyAmounts)
				{
					// Null currency entries are skipped. Each remaining entry is a separate
					// field-2 sub-item with header 0x12.
					if (e550 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token551 = global::ProtoBuf.ProtoWriter.StartSubItem(e550, dest);
					Write(e550, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token551, dest);
				}
			}
			global::Belsavel.Core.Protobuf.IntToIntDictionaryMessage legacyCurrencies = obj.legacyCurrencies;
			if (legacyCurrencies != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token553 = global::ProtoBuf.ProtoWriter.StartSubItem(legacyCurrencies, dest);
				Write(legacyCurrencies, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token553, dest);
			}
		}

		/// <summary>
		/// Reads a SendClientCurrencyStateChangeEventMessage. Field 2 appends to the existing list
		/// and field 3 merges into the existing dictionary message.
		/// </summary>
		private static global::Belsavel.Core.ChangeEvents.SendClientCurrencyStateChangeEventMessage Read(global::Belsavel.Core.ChangeEvents.SendClientCurrencyStateChangeEventMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.ChangeEvents.SendClientCurrencyStateChangeEventMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token554 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage item554 = Read(obj.ChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token554, source);
					obj.ChangeEventMessage = item554;
					continue;
				}
				case 2:
				{
					// The currencyAmounts list is reused when present. Each element is read with
					// null, so every entry is a fresh GameCurrencyAmountMessage.
					global::System.Collections.Generic.List<global::Belsavel.Currency.GameCurrencyAmountMessage> list555 = obj.currencyAmounts ?? new global::System.Collections.Generic.List<global::Belsavel.Currency.GameCurrencyAmountMessage>();
					int fieldNumber556 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token557 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::Belsavel.Currency.GameCurrencyAmountMessage item557 = Read((global::Belsavel.Currency.GameCurrencyAmountMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token557, source);
						list555.Add(item557);
					} while (source.TryReadFieldHeader(fieldNumber556));
					obj.currencyAmounts = list555;
					continue;
				}
				case 3:
				{
					global::ProtoBuf.SubItemToken token558 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToIntDictionaryMessage item558 = Read(obj.legacyCurrencies, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token558, source);
					obj.legacyCurrencies = item558;
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.ChangeEvents.SendClientCurrencyStateChangeEventMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 398: Belsavel.Core.ChangeEvents.SendClientGlobalEventProgressStateChangeEventMessage.
		private static void Write(global::Belsavel.Core.ChangeEvents.SendClientGlobalEventProgressStateChangeEventMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			// Only the nested change event is written. An instance without one encodes to zero
			// bytes.
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.ChangeEvents.SendClientGlobalEventProgressStateChangeEventMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.ChangeEvents.SendClientGlobalEventProgressStateChangeEventMessage), ((object)obj).GetType());
			}
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = obj.ChangeEventMessage;
			if (changeEventMessage != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token560 = global::ProtoBuf.ProtoWriter.StartSubItem(changeEventMessage, dest);
				Write(changeEventMessage, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token560, dest);
			}
		}

		/// <summary>
		/// Reads a SendClientGlobalEventProgressStateChangeEventMessage. Field 1 is the only known
		/// field, and every other number is skipped.
		/// </summary>
		private static global::Belsavel.Core.ChangeEvents.SendClientGlobalEventProgressStateChangeEventMessage Read(global::Belsavel.Core.ChangeEvents.SendClientGlobalEventProgressStateChangeEventMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.ChangeEvents.SendClientGlobalEventProgressStateChangeEventMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token561 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage item561 = Read(obj.ChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token561, source);
					obj.ChangeEventMessage = item561;
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.ChangeEvents.SendClientGlobalEventProgressStateChangeEventMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 399: Belsavel.Core.ChangeEvents.SendClientPuzzleInventoryStateChangeEventMessage.
		private static void Write(global::Belsavel.Core.ChangeEvents.SendClientPuzzleInventoryStateChangeEventMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			// Same single-field shape as the global event progress message, with field 1 as a
			// nested ChangeEventMessage.
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.ChangeEvents.SendClientPuzzleInventoryStateChangeEventMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.ChangeEvents.SendClientPuzzleInventoryStateChangeEventMessage), ((object)obj).GetType());
			}
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = obj.ChangeEventMessage;
			if (changeEventMessage != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token563 = global::ProtoBuf.ProtoWriter.StartSubItem(changeEventMessage, dest);
				Write(changeEventMessage, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token563, dest);
			}
		}

		/// <summary>
		/// Reads a SendClientPuzzleInventoryStateChangeEventMessage, merging field 1 and skipping
		/// anything else.
		/// </summary>
		private static global::Belsavel.Core.ChangeEvents.SendClientPuzzleInventoryStateChangeEventMessage Read(global::Belsavel.Core.ChangeEvents.SendClientPuzzleInventoryStateChangeEventMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.ChangeEvents.SendClientPuzzleInventoryStateChangeEventMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token564 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage item564 = Read(obj.ChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token564, source);
					obj.ChangeEventMessage = item564;
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.ChangeEvents.SendClientPuzzleInventoryStateChangeEventMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 400: Belsavel.Social.ChangeEvents.SendGiftChangeEventMessage.
		private static void Write(global::Belsavel.Social.ChangeEvents.SendGiftChangeEventMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Social.ChangeEvents.SendGiftChangeEventMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Social.ChangeEvents.SendGiftChangeEventMessage), ((object)obj).GetType());
			}
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = obj.ChangeEventMessage;
			if (changeEventMessage != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token566 = global::ProtoBuf.ProtoWriter.StartSubItem(changeEventMessage, dest);
				Write(changeEventMessage, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token566, dest);
			}
			global::System.Collections.Generic.List<string> profileIds = obj.profileIds;
			if (profileIds != null)
			{
				foreach (string e568 in profileIds)
				{
					// Null profile ids are skipped, so a list of three ids with one null writes
					// two field-2 strings and reads back as two.
					if (e568 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(e568, dest);
				}
			}
			int itemId = obj.itemId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			// itemId is written after the repeated ids because output follows field number. A zero
			// itemId is still written.
			global::ProtoBuf.ProtoWriter.WriteInt32(itemId, dest);
		}

		/// <summary>
		/// Reads a SendGiftChangeEventMessage. Field 2 appends strings to the existing profileIds
		/// list, or to a new list when it is null.
		/// </summary>
		private static global::Belsavel.Social.ChangeEvents.SendGiftChangeEventMessage Read(global::Belsavel.Social.ChangeEvents.SendGiftChangeEventMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Social.ChangeEvents.SendGiftChangeEventMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token570 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage item570 = Read(obj.ChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token570, source);
					obj.ChangeEventMessage = item570;
					continue;
				}
				case 2:
				{
					global::System.Collections.Generic.List<string> list571 = obj.profileIds ?? new global::System.Collections.Generic.List<string>();
					int fieldNumber572 = source.FieldNumber;
					do
					{
						// Each pass reads one string. The loop continues only while the next
						// header is again field 2, so ids separated by another field form two runs
						// that both append to the same list.
						list571.Add(source.ReadString());
					} while (source.TryReadFieldHeader(fieldNumber572));
					obj.profileIds = list571;
					continue;
				}
				case 3:
				{
					obj.itemId = source.ReadInt32();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Social.ChangeEvents.SendGiftChangeEventMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 401: Belsavel.Social.ChangeEvents.SendRequestChangeEventMessage.
		private static void Write(global::Belsavel.Social.ChangeEvents.SendRequestChangeEventMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			// Same wire layout as the gift event: a nested change event, repeated profile id
			// strings as field 2, and an always-written itemId.
			if (((object)obj).GetType() != typeof(global::Belsavel.Social.ChangeEvents.SendRequestChangeEventMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Social.ChangeEvents.SendRequestChangeEventMessage), ((object)obj).GetType());
			}
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = obj.ChangeEventMessage;
			if (changeEventMessage != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token574 = global::ProtoBuf.ProtoWriter.StartSubItem(changeEventMessage, dest);
				Write(changeEventMessage, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token574, dest);
			}
			global::System.Collections.Generic.List<string> profileIds = obj.profileIds;
			if (profileIds != null)
			{
				foreach (string e576 in profileIds)
				{
					if (e576 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(e576, dest);
				}
			}
			int itemId = obj.itemId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(itemId, dest);
		}

		/// <summary>
		/// Reads a SendRequestChangeEventMessage. Field 2 grows the existing profileIds list rather
		/// than replacing it.
		/// </summary>
		private static global::Belsavel.Social.ChangeEvents.SendRequestChangeEventMessage Read(global::Belsavel.Social.ChangeEvents.SendRequestChangeEventMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Social.ChangeEvents.SendRequestChangeEventMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token578 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage item578 = Read(obj.ChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token578, source);
					obj.ChangeEventMessage = item578;
					continue;
				}
				case 2:
				{
					global::System.Collections.Generic.List<string> list579 = obj.profileIds ?? new global::System.Collections.Generic.List<string>();
					int fieldNumber580 = source.FieldNumber;
					do
					{
						list579.Add(source.ReadString());
					} while (source.TryReadFieldHeader(fieldNumber580));
					obj.profileIds = list579;
					continue;
				}
				case 3:
				{
					obj.itemId = source.ReadInt32();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Social.ChangeEvents.SendRequestChangeEventMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 402: Belsavel.Core.API.SessionMessage.
		private static void Write(global::Belsavel.Core.API.SessionMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			// A session is an optional token string plus a user id.
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.API.SessionMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.API.SessionMessage), ((object)obj).GetType());
			}
			string token = obj.token;
			if (token != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(token, dest);
			}
			long userId = obj.userId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			// userId is a long here and is written with WriteInt64, while other messages in this
			// class hold userId as int. Both are varints on the wire, so a non-negative value that
			// fits in an int reads the same either way.
			global::ProtoBuf.ProtoWriter.WriteInt64(userId, dest);
		}

		/// <summary>
		/// Reads a SessionMessage. Field 2 uses ReadInt64 to match the long the writer emits.
		/// </summary>
		private static global::Belsavel.Core.API.SessionMessage Read(global::Belsavel.Core.API.SessionMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.API.SessionMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.token = source.ReadString();
					continue;
				}
				case 2:
				{
					obj.userId = source.ReadInt64();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.API.SessionMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 403: Belsavel.Core.API.SetDeviceTokenMessage.
		private static void Write(global::Belsavel.Core.API.SetDeviceTokenMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			// A nested RequestMessage comes first, followed by the device token string written
			// only when non-null.
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.API.SetDeviceTokenMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.API.SetDeviceTokenMessage), ((object)obj).GetType());
			}
			global::Belsavel.Core.API.RequestMessage requestMessage = obj.RequestMessage;
			if (requestMessage != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(requestMessage, dest);
				Write(requestMessage, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
			string deviceToken = obj.deviceToken;
			if (deviceToken != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(deviceToken, dest);
			}
		}

		/// <summary>
		/// Reads a SetDeviceTokenMessage. Field 1 merges into the current RequestMessage and field
		/// 2 overwrites the token.
		/// </summary>
		private static global::Belsavel.Core.API.SetDeviceTokenMessage Read(global::Belsavel.Core.API.SetDeviceTokenMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.API.SetDeviceTokenMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
					{
						// The nested RequestMessage is read within the sub-item's bounds, and
						// those bounds are closed before anything is stored on obj.
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::Belsavel.Core.API.RequestMessage requestMessage = Read(obj.RequestMessage, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						if (requestMessage != null)
						{
							obj.RequestMessage = requestMessage;
						}
					}
					continue;
				case 2:
					obj.deviceToken = source.ReadString();
					continue;
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.API.SetDeviceTokenMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 405: Belsavel.Core.ChangeEvents.ShownPackChangeEventMessage.
		private static void Write(global::Belsavel.Core.ChangeEvents.ShownPackChangeEventMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			// The nested change event is followed by the pack id and a long timestamp, both always
			// written.
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.ChangeEvents.ShownPackChangeEventMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.ChangeEvents.ShownPackChangeEventMessage), ((object)obj).GetType());
			}
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = obj.ChangeEventMessage;
			if (changeEventMessage != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token584 = global::ProtoBuf.ProtoWriter.StartSubItem(changeEventMessage, dest);
				Write(changeEventMessage, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token584, dest);
			}
			int packId = obj.packId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(packId, dest);
			long seenTime = obj.seenTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			// seenTime is a long. A value like 1,700,000,000 needs 31 bits and so takes 5 varint
			// bytes after the header 0x18.
			global::ProtoBuf.ProtoWriter.WriteInt64(seenTime, dest);
		}

		/// <summary>
		/// Reads a ShownPackChangeEventMessage. Field 3 uses ReadInt64 to match the writer.
		/// </summary>
		private static global::Belsavel.Core.ChangeEvents.ShownPackChangeEventMessage Read(global::Belsavel.Core.ChangeEvents.ShownPackChangeEventMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.ChangeEvents.ShownPackChangeEventMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token587 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage item587 = Read(obj.ChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token587, source);
					obj.ChangeEventMessage = item587;
					continue;
				}
				case 2:
				{
					obj.packId = source.ReadInt32();
					continue;
				}
				case 3:
				{
					obj.seenTime = source.ReadInt64();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.ChangeEvents.ShownPackChangeEventMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 406: Belsavel.OrderBoard.SingleOrderItemRequirementMessage.
		private static void Write(global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			// Three int varints, all always written. A requirement with every count at 0 still
			// costs six bytes.
			if (((object)obj).GetType() != typeof(global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage), ((object)obj).GetType());
			}
			int itemId = obj.itemId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(itemId, dest);
			int fulfilledCount = obj.fulfilledCount;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(fulfilledCount, dest);
			int requiredCount = obj.requiredCount;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(requiredCount, dest);
		}

		/// <summary>
		/// Reads a SingleOrderItemRequirementMessage. Every element of the ticketInfos and
		/// itemRequirements arrays below is decoded here.
		/// </summary>
		private static global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage Read(global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.itemId = source.ReadInt32();
					continue;
				}
				case 2:
				{
					obj.fulfilledCount = source.ReadInt32();
					continue;
				}
				case 3:
				{
					obj.requiredCount = source.ReadInt32();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 407: Belsavel.OrderBoard.SingleOrderRewardMessage.
		private static void Write(global::Belsavel.OrderBoard.SingleOrderRewardMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			// Three always-written int varints for the coin, experience and favor counts.
			if (((object)obj).GetType() != typeof(global::Belsavel.OrderBoard.SingleOrderRewardMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.OrderBoard.SingleOrderRewardMessage), ((object)obj).GetType());
			}
			int coinCount = obj.coinCount;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(coinCount, dest);
			int expCount = obj.expCount;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(expCount, dest);
			int favorCount = obj.favorCount;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(favorCount, dest);
		}

		/// <summary>
		/// Reads a SingleOrderRewardMessage. It serves as the nested rewards field of both the slot
		/// and the ticket messages.
		/// </summary>
		private static global::Belsavel.OrderBoard.SingleOrderRewardMessage Read(global::Belsavel.OrderBoard.SingleOrderRewardMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.OrderBoard.SingleOrderRewardMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.coinCount = source.ReadInt32();
					continue;
				}
				case 2:
				{
					obj.expCount = source.ReadInt32();
					continue;
				}
				case 3:
				{
					obj.favorCount = source.ReadInt32();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.OrderBoard.SingleOrderRewardMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 408: Belsavel.OrderBoard.SingleOrderSlotMessage.
		private static void Write(global::Belsavel.OrderBoard.SingleOrderSlotMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.OrderBoard.SingleOrderSlotMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.OrderBoard.SingleOrderSlotMessage), ((object)obj).GetType());
			}
			int id = obj.id;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(id, dest);
			global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage[] ticketInfos = obj.ticketInfos;
			if (ticketInfos != null)
			{
				foreach (global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage e596 in ticketInfos)
				{
					if (e596 == null) continue;
					// Each non-null requirement becomes its own field-2 sub-item. A null entry in
					// ticketInfos is dropped and does not appear after reading.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token597 = global::ProtoBuf.ProtoWriter.StartSubItem(e596, dest);
					Write(e596, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token597, dest);
				}
			}
			global::Belsavel.OrderBoard.SingleOrderRewardMessage rewards = obj.rewards;
			if (rewards != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token599 = global::ProtoBuf.ProtoWriter.StartSubItem(rewards, dest);
				Write(rewards, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token599, dest);
			}
			long readyTime = obj.readyTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			// readyTime and startTime are longs written unconditionally as fields 4 and 6, with
			// the optional name string in between as field 5.
			global::ProtoBuf.ProtoWriter.WriteInt64(readyTime, dest);
			string name = obj.name;
			if (name != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(name, dest);
			}
			long startTime = obj.startTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(startTime, dest);
		}

		/// <summary>
		/// Reads a SingleOrderSlotMessage. The rewards field merges into its existing value, while
		/// ticketInfos is rebuilt from each run.
		/// </summary>
		private static global::Belsavel.OrderBoard.SingleOrderSlotMessage Read(global::Belsavel.OrderBoard.SingleOrderSlotMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.OrderBoard.SingleOrderSlotMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.id = source.ReadInt32();
					continue;
				}
				case 2:
				{
					// A fresh list is built for each run of field 2 and stored with ToArray, so a
					// later run replaces the ticketInfos array rather than adding to it.
					global::System.Collections.Generic.List<global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage> list603 = new global::System.Collections.Generic.List<global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage>();
					int fieldNumber604 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token605 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage item605 = Read((global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token605, source);
						list603.Add(item605);
					} while (source.TryReadFieldHeader(fieldNumber604));
					obj.ticketInfos = list603.ToArray();
					continue;
				}
				case 3:
				{
					global::ProtoBuf.SubItemToken token606 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.OrderBoard.SingleOrderRewardMessage item606 = Read(obj.rewards, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token606, source);
					obj.rewards = item606;
					continue;
				}
				case 4:
				{
					obj.readyTime = source.ReadInt64();
					continue;
				}
				case 5:
				{
					obj.name = source.ReadString();
					continue;
				}
				case 6:
				{
					obj.startTime = source.ReadInt64();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.OrderBoard.SingleOrderSlotMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 409: Belsavel.OrderBoard.SingleOrderTicketMessage.
		private static void Write(global::Belsavel.OrderBoard.SingleOrderTicketMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.OrderBoard.SingleOrderTicketMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.OrderBoard.SingleOrderTicketMessage), ((object)obj).GetType());
			}
			// id is a string here, unlike the int id of the slot message, so it is written only
			// when non-null.
			string id = obj.id;
			if (id != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(id, dest);
			}
			// itemRequirements uses the same element type and field number as the slot message's
			// ticketInfos, and null entries are skipped the same way.
			global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage[] itemRequirements = obj.itemRequirements;
			if (itemRequirements != null)
			{
				foreach (global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage e609 in itemRequirements)
				{
					if (e609 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token610 = global::ProtoBuf.ProtoWriter.StartSubItem(e609, dest);
					Write(e609, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token610, dest);
				}
			}
			global::Belsavel.OrderBoard.SingleOrderRewardMessage rewards = obj.rewards;
			if (rewards != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token612 = global::ProtoBuf.ProtoWriter.StartSubItem(rewards, dest);
				Write(rewards, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token612, dest);
			}
			string name = obj.name;
			if (name != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(name, dest);
			}
		}

		/// <summary>
		/// Reads a SingleOrderTicketMessage. Fields 1 and 4 are strings, field 3 merges into
		/// existing rewards, and field 2 builds a new array.
		/// </summary>
		private static global::Belsavel.OrderBoard.SingleOrderTicketMessage Read(global::Belsavel.OrderBoard.SingleOrderTicketMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.OrderBoard.SingleOrderTicketMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.id = source.ReadString();
					continue;
				}
				case 2:
				{
					// Each element is read with null into a new list that becomes the
					// itemRequirements array. For example, three consecutive field-2 sub-items
					// yield a three-element array that replaces any earlier one.
					global::System.Collections.Generic.List<global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage> list614 = new global::System.Collections.Generic.List<global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage>();
					int fieldNumber615 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token616 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage item616 = Read((global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token616, source);
						list614.Add(item616);
					} while (source.TryReadFieldHeader(fieldNumber615));
					obj.itemRequirements = list614.ToArray();
					continue;
				}
				case 3:
				{
					global::ProtoBuf.SubItemToken token617 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.OrderBoard.SingleOrderRewardMessage item617 = Read(obj.rewards, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token617, source);
					obj.rewards = item617;
					continue;
				}
				case 4:
				{
					obj.name = source.ReadString();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.OrderBoard.SingleOrderTicketMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}
	}
}
