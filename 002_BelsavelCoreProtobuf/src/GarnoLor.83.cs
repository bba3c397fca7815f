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
			if (((object)obj).GetType() != typeof(global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserMessage), ((object)obj).GetType());
			}
			int v417 = obj.userId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v417, dest);
			string v418 = obj.name;
			if (v418 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v418, dest);
			}
			string v419 = obj.fbuid;
			if (v419 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v419, dest);
			}
			int v420 = obj.level;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v420, dest);
			int v421 = obj.league;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v421, dest);
			int v422 = obj.progress;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v422, dest);
			int v423 = obj.lifetimeProgress;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v423, dest);
			global::Belsavel.ReplayEvent.ReplayEventLifetimeLeagueMessage v424 = obj.lifetimeLeague;
			if (v424 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token425 = global::ProtoBuf.ProtoWriter.StartSubItem(v424, dest);
				Write(v424, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token425, dest);
			}
		}

		private static global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserMessage Read(global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserMessage();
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
					global::ProtoBuf.SubItemToken token426 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.ReplayEvent.ReplayEventLifetimeLeagueMessage item426 = Read(obj.lifetimeLeague, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token426, source);
					obj.lifetimeLeague = item426;
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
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
			if (((object)obj).GetType() != typeof(global::Belsavel.ReplayEvent.ReplayEventMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.ReplayEvent.ReplayEventMessage), ((object)obj).GetType());
			}
			int v427 = obj.eventId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v427, dest);
			string v428 = obj.name;
			if (v428 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v428, dest);
			}
			long v429 = obj.startTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(v429, dest);
			long v430 = obj.endTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(v430, dest);
			int v431 = obj.minLevel;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v431, dest);
			global::Belsavel.ReplayEvent.ReplayEventRewardsMessage v432 = obj.rewards;
			if (v432 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token433 = global::ProtoBuf.ProtoWriter.StartSubItem(v432, dest);
				Write(v432, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token433, dest);
			}
			global::Belsavel.ReplayEvent.ReplayEventPerformanceTiersRewardsMessage v434 = obj.performanceTiersRewards;
			if (v434 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token435 = global::ProtoBuf.ProtoWriter.StartSubItem(v434, dest);
				Write(v434, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token435, dest);
			}
			global::Belsavel.ReplayEvent.ReplayEventDisplayInfoMessage v436 = obj.displayInfo;
			if (v436 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token437 = global::ProtoBuf.ProtoWriter.StartSubItem(v436, dest);
				Write(v436, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token437, dest);
			}
			global::Belsavel.ReplayEvent.ReplayEventPayerBucketsMessage v438 = obj.replayEventPayerBuckets;
			if (v438 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token439 = global::ProtoBuf.ProtoWriter.StartSubItem(v438, dest);
				Write(v438, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token439, dest);
			}
			int v440 = obj.worldMapTutorialId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v440, dest);
			int v441 = obj.inGameTutorialId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v441, dest);
			int v442 = obj.giveFreeTokensTutorialId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v442, dest);
		}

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
			if (((object)obj).GetType() != typeof(global::Belsavel.Puzzle.DisplayNotice.ReplayEventNoticeMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Puzzle.DisplayNotice.ReplayEventNoticeMessage), ((object)obj).GetType());
			}
			global::Belsavel.DisplayNotice.DisplayNoticeMessage v447 = obj.displayNotice;
			if (v447 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token448 = global::ProtoBuf.ProtoWriter.StartSubItem(v447, dest);
				Write(v447, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token448, dest);
			}
			int v449 = obj.rank;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v449, dest);
			int v450 = obj.league;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v450, dest);
			global::Belsavel.Puzzle.PuzzleItemRewardListMessage v451 = obj.rewards;
			if (v451 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token452 = global::ProtoBuf.ProtoWriter.StartSubItem(v451, dest);
				Write(v451, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token452, dest);
			}
		}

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
			if (((object)obj).GetType() != typeof(global::Belsavel.ReplayEvent.ReplayEventPayerBucketsMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.ReplayEvent.ReplayEventPayerBucketsMessage), ((object)obj).GetType());
			}
			int v455 = obj.winMultiplier;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v455, dest);
			int v456 = obj.loseMultiplier;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v456, dest);
		}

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
			if (((object)obj).GetType() != typeof(global::Belsavel.ReplayEvent.ReplayEventPerformanceTiersRewardsMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.ReplayEvent.ReplayEventPerformanceTiersRewardsMessage), ((object)obj).GetType());
			}
		}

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
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.ChangeEvents.ReplayEventProgressChangeEventMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.ChangeEvents.ReplayEventProgressChangeEventMessage), ((object)obj).GetType());
			}
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage v457 = obj.ChangeEventMessage;
			if (v457 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token458 = global::ProtoBuf.ProtoWriter.StartSubItem(v457, dest);
				Write(v457, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token458, dest);
			}
		}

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
			global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserListMessage v460 = obj.friendsList;
			if (v460 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token461 = global::ProtoBuf.ProtoWriter.StartSubItem(v460, dest);
				Write(v460, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token461, dest);
			}
			global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserListMessage v462 = obj.bucketedList;
			if (v462 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token463 = global::ProtoBuf.ProtoWriter.StartSubItem(v462, dest);
				Write(v462, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token463, dest);
			}
			global::Belsavel.ReplayEvent.ReplayEventLeaderboardUserListMessage v464 = obj.hallOfFameList;
			if (v464 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token465 = global::ProtoBuf.ProtoWriter.StartSubItem(v464, dest);
				Write(v464, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token465, dest);
			}
		}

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
			int v469 = obj.userId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v469, dest);
			int v470 = obj.eventId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v470, dest);
			int v471 = obj.currentNumberOfReplayEventTokens;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v471, dest);
			long v472 = obj.eventStartTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(v472, dest);
		}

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
			if (((object)obj).GetType() != typeof(global::Belsavel.ReplayEvent.ReplayEventRewardsMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.ReplayEvent.ReplayEventRewardsMessage), ((object)obj).GetType());
			}
			global::Belsavel.ReplayEvent.ReplayEventRewardTierDictionaryMessage v473 = obj.tokenRewardsMessage;
			if (v473 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token474 = global::ProtoBuf.ProtoWriter.StartSubItem(v473, dest);
				Write(v473, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token474, dest);
			}
			global::Belsavel.ReplayEvent.ReplayEventLeaderboardRewardsMessage v475 = obj.leaderboardRewardsMessage;
			if (v475 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token476 = global::ProtoBuf.ProtoWriter.StartSubItem(v475, dest);
				Write(v475, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token476, dest);
			}
		}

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
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.API.RequestMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.API.RequestMessage), ((object)obj).GetType());
			}
			string v479 = obj.method;
			if (v479 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v479, dest);
			}
			string v480 = obj.cv;
			if (v480 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v480, dest);
			}
			string v481 = obj.osName;
			if (v481 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v481, dest);
			}
			string v482 = obj.st;
			if (v482 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v482, dest);
			}
			string v483 = obj.ct;
			if (v483 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v483, dest);
			}
			string v484 = obj.vsdrf;
			if (v484 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v484, dest);
			}
			long v485 = obj.requestTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(v485, dest);
			int v486 = obj.numConnectionErrors;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v486, dest);
			global::Belsavel.Core.ChangeEvents.ChangeEventMessageList v487 = obj.changeEventMessageList;
			if (v487 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token488 = global::ProtoBuf.ProtoWriter.StartSubItem(v487, dest);
				Write(v487, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token488, dest);
			}
		}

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
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.API.ResetUserMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.API.ResetUserMessage), ((object)obj).GetType());
			}
		}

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
			global::Belsavel.Core.API.CallResultMessage v490 = obj.callResult;
			if (v490 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token491 = global::ProtoBuf.ProtoWriter.StartSubItem(v490, dest);
				Write(v490, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token491, dest);
			}
			string[] v492 = obj.modelKeys;
			if (v492 != null)
			{
				foreach (string e493 in v492)
				{
					if (e493 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(e493, dest);
				}
			}
			global::Belsavel.Core.Protobuf.SelfDescribingProtobufMessage[] v494 = obj.modelValues;
			if (v494 != null)
			{
				foreach (global::Belsavel.Core.Protobuf.SelfDescribingProtobufMessage e495 in v494)
				{
					if (e495 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token496 = global::ProtoBuf.ProtoWriter.StartSubItem(e495, dest);
					Write(e495, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token496, dest);
				}
			}
			global::Belsavel.Core.Protobuf.SelfDescribingProtobufMessage v497 = obj.guestUserProfile;
			if (v497 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token498 = global::ProtoBuf.ProtoWriter.StartSubItem(v497, dest);
				Write(v497, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token498, dest);
			}
		}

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
			if (((object)obj).GetType() != typeof(global::Belsavel.EntityComponentSystem.RewardComponentMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.EntityComponentSystem.RewardComponentMessage), ((object)obj).GetType());
			}
		}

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
			if (((object)obj).GetType() != typeof(global::Belsavel.Puzzle.SaveWorldMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Puzzle.SaveWorldMessage), ((object)obj).GetType());
			}
			global::Belsavel.Core.API.RequestMessage v506 = obj.RequestMessage;
			if (v506 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token507 = global::ProtoBuf.ProtoWriter.StartSubItem(v506, dest);
				Write(v506, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token507, dest);
			}
			int v508 = obj.id;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v508, dest);
			string v509 = obj.worldName;
			if (v509 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v509, dest);
			}
			float v510 = obj.positionX;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(v510, dest);
			float v511 = obj.positionY;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(v511, dest);
			float v512 = obj.width;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(v512, dest);
			float v513 = obj.height;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(v513, dest);
			string v514 = obj.minimapIcon;
			if (v514 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v514, dest);
			}
			global::System.Collections.Generic.List<int> v515 = obj.levels;
			if (v515 != null)
			{
				foreach (int e516 in v515)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
					global::ProtoBuf.ProtoWriter.WriteInt32(e516, dest);
				}
			}
		}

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
					global::ProtoBuf.SubItemToken token517 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.API.RequestMessage item517 = Read(obj.RequestMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token517, source);
					obj.RequestMessage = item517;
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
					global::System.Collections.Generic.List<int> list518 = obj.levels ?? new global::System.Collections.Generic.List<int>();
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token519 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							list518.Add(source.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token519, source);
					}
					else
					{
						int fieldNumber520 = source.FieldNumber;
						do
						{
							list518.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(fieldNumber520));
					}
					obj.levels = list518;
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
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.Protobuf.SelfDescribingProtobufMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.Protobuf.SelfDescribingProtobufMessage), ((object)obj).GetType());
			}
			string v521 = obj.messageType;
			if (v521 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v521, dest);
			}
			byte[] v522 = obj.messageData;
			if (v522 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteBytes(v522, dest);
			}
		}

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
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.ChangeEvents.SellCellChangeEventMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.ChangeEvents.SellCellChangeEventMessage), ((object)obj).GetType());
			}
			global::Belsavel.Core.ChangeEvents.CellChangeEventMessage v523 = obj.cellChangeEventMessage;
			if (v523 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token524 = global::ProtoBuf.ProtoWriter.StartSubItem(v523, dest);
				Write(v523, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token524, dest);
			}
		}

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
					global::ProtoBuf.SubItemToken token525 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.CellChangeEventMessage item525 = Read(obj.cellChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token525, source);
					obj.cellChangeEventMessage = item525;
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
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.ChangeEvents.SellItemFromStorageChangeEventMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.ChangeEvents.SellItemFromStorageChangeEventMessage), ((object)obj).GetType());
			}
			global::Belsavel.Core.ChangeEvents.CellChangeEventMessage v526 = obj.cellChangeEventMessage;
			if (v526 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token527 = global::ProtoBuf.ProtoWriter.StartSubItem(v526, dest);
				Write(v526, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token527, dest);
			}
		}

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
					global::ProtoBuf.SubItemToken token528 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.CellChangeEventMessage item528 = Read(obj.cellChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token528, source);
					obj.cellChangeEventMessage = item528;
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
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.ChangeEvents.SellWallDecoChangeEventMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.ChangeEvents.SellWallDecoChangeEventMessage), ((object)obj).GetType());
			}
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage v529 = obj.ChangeEventMessage;
			if (v529 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token530 = global::ProtoBuf.ProtoWriter.StartSubItem(v529, dest);
				Write(v529, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token530, dest);
			}
			int v531 = obj.x;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v531, dest);
			int v532 = obj.z;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v532, dest);
			int v533 = obj.itemId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v533, dest);
			global::Belsavel.CellBoard.WallOrientation v534 = obj.orientation;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32((int)v534, dest);
		}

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
					global::ProtoBuf.SubItemToken token535 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage item535 = Read(obj.ChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token535, source);
					obj.ChangeEventMessage = item535;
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
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.ChangeEvents.SendClientCurrencyStateChangeEventMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.ChangeEvents.SendClientCurrencyStateChangeEventMessage), ((object)obj).GetType());
			}
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage v536 = obj.ChangeEventMessage;
			if (v536 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token537 = global::ProtoBuf.ProtoWriter.StartSubItem(v536, dest);
				Write(v536, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token537, dest);
			}
			global::System.Collections.Generic.List<global::Belsavel.Currency.GameCurrencyAmountMessage> v538 = obj.currencyAmounts;
			if (v538 != null)
			{
				foreach (global::Belsavel.Currency.GameCurrencyAmountMessage e539 in v538)
				{
					if (e539 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token540 = global::ProtoBuf.ProtoWriter.StartSubItem(e539, dest);
					Write(e539, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token540, dest);
				}
			}
			global::Belsavel.Core.Protobuf.IntToIntDictionaryMessage v541 = obj.legacyCurrencies;
			if (v541 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token542 = global::ProtoBuf.ProtoWriter.StartSubItem(v541, dest);
				Write(v541, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token542, dest);
			}
		}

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
					global::ProtoBuf.SubItemToken token543 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage item543 = Read(obj.ChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token543, source);
					obj.ChangeEventMessage = item543;
					continue;
				}
				case 2:
				{
					global::System.Collections.Generic.List<global::Belsavel.Currency.GameCurrencyAmountMessage> list544 = obj.currencyAmounts ?? new global::System.Collections.Generic.List<global::Belsavel.Currency.GameCurrencyAmountMessage>();
					int fieldNumber545 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token546 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::Belsavel.Currency.GameCurrencyAmountMessage item546 = Read((global::Belsavel.Currency.GameCurrencyAmountMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token546, source);
						list544.Add(item546);
					} while (source.TryReadFieldHeader(fieldNumber545));
					obj.currencyAmounts = list544;
					continue;
				}
				case 3:
				{
					global::ProtoBuf.SubItemToken token547 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToIntDictionaryMessage item547 = Read(obj.legacyCurrencies, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token547, source);
					obj.legacyCurrencies = item547;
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
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.ChangeEvents.SendClientGlobalEventProgressStateChangeEventMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.ChangeEvents.SendClientGlobalEventProgressStateChangeEventMessage), ((object)obj).GetType());
			}
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage v548 = obj.ChangeEventMessage;
			if (v548 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token549 = global::ProtoBuf.ProtoWriter.StartSubItem(v548, dest);
				Write(v548, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token549, dest);
			}
		}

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
					global::ProtoBuf.SubItemToken token550 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage item550 = Read(obj.ChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token550, source);
					obj.ChangeEventMessage = item550;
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
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.ChangeEvents.SendClientPuzzleInventoryStateChangeEventMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.ChangeEvents.SendClientPuzzleInventoryStateChangeEventMessage), ((object)obj).GetType());
			}
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage v551 = obj.ChangeEventMessage;
			if (v551 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token552 = global::ProtoBuf.ProtoWriter.StartSubItem(v551, dest);
				Write(v551, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token552, dest);
			}
		}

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
					global::ProtoBuf.SubItemToken token553 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage item553 = Read(obj.ChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token553, source);
					obj.ChangeEventMessage = item553;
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
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage v554 = obj.ChangeEventMessage;
			if (v554 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token555 = global::ProtoBuf.ProtoWriter.StartSubItem(v554, dest);
				Write(v554, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token555, dest);
			}
			global::System.Collections.Generic.List<string> v556 = obj.profileIds;
			if (v556 != null)
			{
				foreach (string e557 in v556)
				{
					if (e557 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(e557, dest);
				}
			}
			int v558 = obj.itemId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v558, dest);
		}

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
					global::ProtoBuf.SubItemToken token559 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage item559 = Read(obj.ChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token559, source);
					obj.ChangeEventMessage = item559;
					continue;
				}
				case 2:
				{
					global::System.Collections.Generic.List<string> list560 = obj.profileIds ?? new global::System.Collections.Generic.List<string>();
					int fieldNumber561 = source.FieldNumber;
					do
					{
						list560.Add(source.ReadString());
					} while (source.TryReadFieldHeader(fieldNumber561));
					obj.profileIds = list560;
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
			if (((object)obj).GetType() != typeof(global::Belsavel.Social.ChangeEvents.SendRequestChangeEventMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Social.ChangeEvents.SendRequestChangeEventMessage), ((object)obj).GetType());
			}
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage v562 = obj.ChangeEventMessage;
			if (v562 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token563 = global::ProtoBuf.ProtoWriter.StartSubItem(v562, dest);
				Write(v562, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token563, dest);
			}
			global::System.Collections.Generic.List<string> v564 = obj.profileIds;
			if (v564 != null)
			{
				foreach (string e565 in v564)
				{
					if (e565 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(e565, dest);
				}
			}
			int v566 = obj.itemId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v566, dest);
		}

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
					global::ProtoBuf.SubItemToken token567 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage item567 = Read(obj.ChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token567, source);
					obj.ChangeEventMessage = item567;
					continue;
				}
				case 2:
				{
					global::System.Collections.Generic.List<string> list568 = obj.profileIds ?? new global::System.Collections.Generic.List<string>();
					int fieldNumber569 = source.FieldNumber;
					do
					{
						list568.Add(source.ReadString());
					} while (source.TryReadFieldHeader(fieldNumber569));
					obj.profileIds = list568;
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
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.API.SessionMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.API.SessionMessage), ((object)obj).GetType());
			}
			string v570 = obj.token;
			if (v570 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v570, dest);
			}
			long v571 = obj.userId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(v571, dest);
		}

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
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.API.SetDeviceTokenMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.API.SetDeviceTokenMessage), ((object)obj).GetType());
			}
		}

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
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.ChangeEvents.ShownPackChangeEventMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.ChangeEvents.ShownPackChangeEventMessage), ((object)obj).GetType());
			}
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage v572 = obj.ChangeEventMessage;
			if (v572 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token573 = global::ProtoBuf.ProtoWriter.StartSubItem(v572, dest);
				Write(v572, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token573, dest);
			}
			int v574 = obj.packId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v574, dest);
			long v575 = obj.seenTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(v575, dest);
		}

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
					global::ProtoBuf.SubItemToken token576 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage item576 = Read(obj.ChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token576, source);
					obj.ChangeEventMessage = item576;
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
			if (((object)obj).GetType() != typeof(global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage), ((object)obj).GetType());
			}
			int v577 = obj.itemId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v577, dest);
			int v578 = obj.fulfilledCount;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v578, dest);
			int v579 = obj.requiredCount;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v579, dest);
		}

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
			if (((object)obj).GetType() != typeof(global::Belsavel.OrderBoard.SingleOrderRewardMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.OrderBoard.SingleOrderRewardMessage), ((object)obj).GetType());
			}
			int v580 = obj.coinCount;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v580, dest);
			int v581 = obj.expCount;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v581, dest);
			int v582 = obj.favorCount;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v582, dest);
		}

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
			int v583 = obj.id;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v583, dest);
			global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage[] v584 = obj.ticketInfos;
			if (v584 != null)
			{
				foreach (global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage e585 in v584)
				{
					if (e585 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token586 = global::ProtoBuf.ProtoWriter.StartSubItem(e585, dest);
					Write(e585, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token586, dest);
				}
			}
			global::Belsavel.OrderBoard.SingleOrderRewardMessage v587 = obj.rewards;
			if (v587 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token588 = global::ProtoBuf.ProtoWriter.StartSubItem(v587, dest);
				Write(v587, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token588, dest);
			}
			long v589 = obj.readyTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(v589, dest);
			string v590 = obj.name;
			if (v590 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v590, dest);
			}
			long v591 = obj.startTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(v591, dest);
		}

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
					global::System.Collections.Generic.List<global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage> list592 = new global::System.Collections.Generic.List<global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage>();
					int fieldNumber593 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token594 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage item594 = Read((global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token594, source);
						list592.Add(item594);
					} while (source.TryReadFieldHeader(fieldNumber593));
					obj.ticketInfos = list592.ToArray();
					continue;
				}
				case 3:
				{
					global::ProtoBuf.SubItemToken token595 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.OrderBoard.SingleOrderRewardMessage item595 = Read(obj.rewards, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token595, source);
					obj.rewards = item595;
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
			string v596 = obj.id;
			if (v596 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v596, dest);
			}
			global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage[] v597 = obj.itemRequirements;
			if (v597 != null)
			{
				foreach (global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage e598 in v597)
				{
					if (e598 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token599 = global::ProtoBuf.ProtoWriter.StartSubItem(e598, dest);
					Write(e598, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token599, dest);
				}
			}
			global::Belsavel.OrderBoard.SingleOrderRewardMessage v600 = obj.rewards;
			if (v600 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token601 = global::ProtoBuf.ProtoWriter.StartSubItem(v600, dest);
				Write(v600, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token601, dest);
			}
			string v602 = obj.name;
			if (v602 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v602, dest);
			}
		}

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
					global::System.Collections.Generic.List<global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage> list603 = new global::System.Collections.Generic.List<global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage>();
					int fieldNumber604 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token605 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage item605 = Read((global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token605, source);
						list603.Add(item605);
					} while (source.TryReadFieldHeader(fieldNumber604));
					obj.itemRequirements = list603.ToArray();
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
