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
			object v297 = obj.lifetimeLeague;
			if (v297 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v297, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v298 = obj.lifetimeProgress;
			if (v298 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v298, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			int v299 = obj.progress;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v299, dest);
			int v300 = obj.level;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v300, dest);
			string v301 = obj.name;
			if (v301 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v301, dest);
			}
			int v302 = obj.userId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v302, dest);
			int v303 = obj.league;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v303, dest);
			object v304 = obj.fbuid;
			if (v304 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v304, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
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
					obj.lifetimeLeague = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.lifetimeLeague, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 2:
				{
					obj.lifetimeProgress = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.lifetimeProgress, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 3:
				{
					obj.progress = source.ReadInt32();
					continue;
				}
				case 4:
				{
					obj.level = source.ReadInt32();
					continue;
				}
				case 5:
				{
					obj.name = source.ReadString();
					continue;
				}
				case 6:
				{
					obj.userId = source.ReadInt32();
					continue;
				}
				case 7:
				{
					obj.league = source.ReadInt32();
					continue;
				}
				case 8:
				{
					obj.fbuid = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.fbuid, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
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
			object v305 = obj.giveFreeTokensTutorialId;
			if (v305 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v305, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v306 = obj.inGameTutorialId;
			if (v306 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v306, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v307 = obj.worldMapTutorialId;
			if (v307 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v307, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			global::Belsavel.ReplayEvent.ReplayEventPayerBucketsMessage v308 = obj.replayEventPayerBuckets;
			if (v308 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token309 = global::ProtoBuf.ProtoWriter.StartSubItem(v308, dest);
				Write(v308, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token309, dest);
			}
			object v310 = obj.displayInfo;
			if (v310 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v310, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v311 = obj.performanceTiersRewards;
			if (v311 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v311, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v312 = obj.rewards;
			if (v312 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v312, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v313 = obj.minLevel;
			if (v313 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v313, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v314 = obj.endTime;
			if (v314 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v314, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v315 = obj.startTime;
			if (v315 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v315, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v316 = obj.name;
			if (v316 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v316, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v317 = obj.eventId;
			if (v317 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v317, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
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
					obj.giveFreeTokensTutorialId = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.giveFreeTokensTutorialId, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 2:
				{
					obj.inGameTutorialId = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.inGameTutorialId, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 3:
				{
					obj.worldMapTutorialId = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.worldMapTutorialId, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 4:
				{
					global::ProtoBuf.SubItemToken token318 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.ReplayEvent.ReplayEventPayerBucketsMessage item318 = Read(obj.replayEventPayerBuckets, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token318, source);
					obj.replayEventPayerBuckets = item318;
					continue;
				}
				case 5:
				{
					obj.displayInfo = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.displayInfo, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 6:
				{
					obj.performanceTiersRewards = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.performanceTiersRewards, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 7:
				{
					obj.rewards = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.rewards, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 8:
				{
					obj.minLevel = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.minLevel, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 9:
				{
					obj.endTime = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.endTime, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 10:
				{
					obj.startTime = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.startTime, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 11:
				{
					obj.name = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.name, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 12:
				{
					obj.eventId = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.eventId, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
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
			int v319 = obj.rank;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v319, dest);
			global::Belsavel.Puzzle.PuzzleItemRewardListMessage v320 = obj.rewards;
			if (v320 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token321 = global::ProtoBuf.ProtoWriter.StartSubItem(v320, dest);
				Write(v320, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token321, dest);
			}
			int v322 = obj.league;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v322, dest);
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
					obj.rank = source.ReadInt32();
					continue;
				}
				case 2:
				{
					global::ProtoBuf.SubItemToken token323 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Puzzle.PuzzleItemRewardListMessage item323 = Read(obj.rewards, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token323, source);
					obj.rewards = item323;
					continue;
				}
				case 3:
				{
					obj.league = source.ReadInt32();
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
			object v324 = obj.winMultiplier;
			if (v324 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v324, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v325 = obj.loseMultiplier;
			if (v325 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v325, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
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
					obj.winMultiplier = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.winMultiplier, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 2:
				{
					obj.loseMultiplier = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.loseMultiplier, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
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
			object v326 = obj.hallOfFameList;
			if (v326 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v326, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v327 = obj.bucketedList;
			if (v327 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v327, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v328 = obj.friendsList;
			if (v328 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v328, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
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
					obj.hallOfFameList = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.hallOfFameList, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 2:
				{
					obj.bucketedList = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.bucketedList, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 3:
				{
					obj.friendsList = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.friendsList, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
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
			int v329 = obj.currentNumberOfReplayEventTokens;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v329, dest);
			long v330 = obj.eventStartTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(v330, dest);
			int v331 = obj.eventId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v331, dest);
			int v332 = obj.userId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v332, dest);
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
					obj.currentNumberOfReplayEventTokens = source.ReadInt32();
					continue;
				}
				case 2:
				{
					obj.eventStartTime = source.ReadInt64();
					continue;
				}
				case 3:
				{
					obj.eventId = source.ReadInt32();
					continue;
				}
				case 4:
				{
					obj.userId = source.ReadInt32();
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
			global::Belsavel.ReplayEvent.ReplayEventLeaderboardRewardsMessage v333 = obj.leaderboardRewardsMessage;
			if (v333 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token334 = global::ProtoBuf.ProtoWriter.StartSubItem(v333, dest);
				Write(v333, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token334, dest);
			}
			object v335 = obj.tokenRewardsMessage;
			if (v335 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v335, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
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
					global::ProtoBuf.SubItemToken token336 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.ReplayEvent.ReplayEventLeaderboardRewardsMessage item336 = Read(obj.leaderboardRewardsMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token336, source);
					obj.leaderboardRewardsMessage = item336;
					continue;
				}
				case 2:
				{
					obj.tokenRewardsMessage = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.tokenRewardsMessage, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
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
			string v337 = obj.method;
			if (v337 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v337, dest);
			}
			string v338 = obj.cv;
			if (v338 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v338, dest);
			}
			string v339 = obj.osName;
			if (v339 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v339, dest);
			}
			string v340 = obj.st;
			if (v340 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v340, dest);
			}
			string v341 = obj.ct;
			if (v341 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v341, dest);
			}
			string v342 = obj.vsdrf;
			if (v342 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v342, dest);
			}
			long v343 = obj.requestTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(v343, dest);
			int v344 = obj.numConnectionErrors;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v344, dest);
			global::Belsavel.Core.ChangeEvents.ChangeEventMessageList v345 = obj.changeEventMessageList;
			if (v345 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token346 = global::ProtoBuf.ProtoWriter.StartSubItem(v345, dest);
				Write(v345, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token346, dest);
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
					global::ProtoBuf.SubItemToken token347 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessageList item347 = Read(obj.changeEventMessageList, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token347, source);
					obj.changeEventMessageList = item347;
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
			global::Belsavel.Core.API.CallResultMessage v348 = obj.callResult;
			if (v348 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token349 = global::ProtoBuf.ProtoWriter.StartSubItem(v348, dest);
				Write(v348, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token349, dest);
			}
			string[] v350 = obj.modelKeys;
			if (v350 != null)
			{
				foreach (string e351 in v350)
				{
					if (e351 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(e351, dest);
				}
			}
			global::Belsavel.Core.Protobuf.SelfDescribingProtobufMessage[] v352 = obj.modelValues;
			if (v352 != null)
			{
				foreach (global::Belsavel.Core.Protobuf.SelfDescribingProtobufMessage e353 in v352)
				{
					if (e353 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token354 = global::ProtoBuf.ProtoWriter.StartSubItem(e353, dest);
					Write(e353, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token354, dest);
				}
			}
			global::Belsavel.Core.Protobuf.SelfDescribingProtobufMessage v355 = obj.guestUserProfile;
			if (v355 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token356 = global::ProtoBuf.ProtoWriter.StartSubItem(v355, dest);
				Write(v355, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token356, dest);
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
					global::ProtoBuf.SubItemToken token357 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.API.CallResultMessage item357 = Read(obj.callResult, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token357, source);
					obj.callResult = item357;
					continue;
				}
				case 2:
				{
					global::System.Collections.Generic.List<string> list358 = new global::System.Collections.Generic.List<string>();
					int fieldNumber359 = source.FieldNumber;
					do
					{
						list358.Add(source.ReadString());
					} while (source.TryReadFieldHeader(fieldNumber359));
					obj.modelKeys = list358.ToArray();
					continue;
				}
				case 3:
				{
					global::System.Collections.Generic.List<global::Belsavel.Core.Protobuf.SelfDescribingProtobufMessage> list360 = new global::System.Collections.Generic.List<global::Belsavel.Core.Protobuf.SelfDescribingProtobufMessage>();
					int fieldNumber361 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token362 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::Belsavel.Core.Protobuf.SelfDescribingProtobufMessage item362 = Read((global::Belsavel.Core.Protobuf.SelfDescribingProtobufMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token362, source);
						list360.Add(item362);
					} while (source.TryReadFieldHeader(fieldNumber361));
					obj.modelValues = list360.ToArray();
					continue;
				}
				case 4:
				{
					global::ProtoBuf.SubItemToken token363 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.SelfDescribingProtobufMessage item363 = Read(obj.guestUserProfile, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token363, source);
					obj.guestUserProfile = item363;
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
			global::System.Collections.Generic.List<int> v364 = obj.levels;
			if (v364 != null)
			{
				foreach (int e365 in v364)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
					global::ProtoBuf.ProtoWriter.WriteInt32(e365, dest);
				}
			}
			string v366 = obj.minimapIcon;
			if (v366 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v366, dest);
			}
			string v367 = obj.worldName;
			if (v367 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v367, dest);
			}
			float v368 = obj.positionY;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(v368, dest);
			float v369 = obj.positionX;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(v369, dest);
			float v370 = obj.width;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(v370, dest);
			float v371 = obj.height;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(v371, dest);
			int v372 = obj.id;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v372, dest);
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
					global::System.Collections.Generic.List<int> list373 = obj.levels ?? new global::System.Collections.Generic.List<int>();
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token374 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							list373.Add(source.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token374, source);
					}
					else
					{
						int fieldNumber375 = source.FieldNumber;
						do
						{
							list373.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(fieldNumber375));
					}
					obj.levels = list373;
					continue;
				}
				case 2:
				{
					obj.minimapIcon = source.ReadString();
					continue;
				}
				case 3:
				{
					obj.worldName = source.ReadString();
					continue;
				}
				case 4:
				{
					obj.positionY = source.ReadSingle();
					continue;
				}
				case 5:
				{
					obj.positionX = source.ReadSingle();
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
					obj.id = source.ReadInt32();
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
			string v376 = obj.messageType;
			if (v376 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v376, dest);
			}
			byte[] v377 = obj.messageData;
			if (v377 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteBytes(v377, dest);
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
			global::Belsavel.Core.ChangeEvents.CellChangeEventMessage v378 = obj.cellChangeEventMessage;
			if (v378 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token379 = global::ProtoBuf.ProtoWriter.StartSubItem(v378, dest);
				Write(v378, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token379, dest);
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
					global::ProtoBuf.SubItemToken token380 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.CellChangeEventMessage item380 = Read(obj.cellChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token380, source);
					obj.cellChangeEventMessage = item380;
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
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage v381 = obj.ChangeEventMessage;
			if (v381 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token382 = global::ProtoBuf.ProtoWriter.StartSubItem(v381, dest);
				Write(v381, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token382, dest);
			}
			int v383 = obj.x;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v383, dest);
			int v384 = obj.z;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v384, dest);
			int v385 = obj.itemId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v385, dest);
			global::Belsavel.CellBoard.WallOrientation v386 = obj.orientation;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32((int)v386, dest);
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
					global::ProtoBuf.SubItemToken token387 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage item387 = Read(obj.ChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token387, source);
					obj.ChangeEventMessage = item387;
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
			string v388 = obj.token;
			if (v388 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v388, dest);
			}
			long v389 = obj.userId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(v389, dest);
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
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage v390 = obj.ChangeEventMessage;
			if (v390 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token391 = global::ProtoBuf.ProtoWriter.StartSubItem(v390, dest);
				Write(v390, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token391, dest);
			}
			int v392 = obj.packId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v392, dest);
			long v393 = obj.seenTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(v393, dest);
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
					global::ProtoBuf.SubItemToken token394 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage item394 = Read(obj.ChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token394, source);
					obj.ChangeEventMessage = item394;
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
			int v395 = obj.itemId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v395, dest);
			int v396 = obj.fulfilledCount;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v396, dest);
			int v397 = obj.requiredCount;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v397, dest);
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
			int v398 = obj.coinCount;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v398, dest);
			int v399 = obj.expCount;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v399, dest);
			int v400 = obj.favorCount;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v400, dest);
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
			int v401 = obj.id;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v401, dest);
			global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage[] v402 = obj.ticketInfos;
			if (v402 != null)
			{
				foreach (global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage e403 in v402)
				{
					if (e403 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token404 = global::ProtoBuf.ProtoWriter.StartSubItem(e403, dest);
					Write(e403, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token404, dest);
				}
			}
			global::Belsavel.OrderBoard.SingleOrderRewardMessage v405 = obj.rewards;
			if (v405 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token406 = global::ProtoBuf.ProtoWriter.StartSubItem(v405, dest);
				Write(v405, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token406, dest);
			}
			long v407 = obj.readyTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(v407, dest);
			string v408 = obj.name;
			if (v408 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v408, dest);
			}
			long v409 = obj.startTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(v409, dest);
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
					global::System.Collections.Generic.List<global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage> list410 = new global::System.Collections.Generic.List<global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage>();
					int fieldNumber411 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token412 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage item412 = Read((global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token412, source);
						list410.Add(item412);
					} while (source.TryReadFieldHeader(fieldNumber411));
					obj.ticketInfos = list410.ToArray();
					continue;
				}
				case 3:
				{
					global::ProtoBuf.SubItemToken token413 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.OrderBoard.SingleOrderRewardMessage item413 = Read(obj.rewards, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token413, source);
					obj.rewards = item413;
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
			string v414 = obj.id;
			if (v414 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v414, dest);
			}
			global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage[] v415 = obj.itemRequirements;
			if (v415 != null)
			{
				foreach (global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage e416 in v415)
				{
					if (e416 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token417 = global::ProtoBuf.ProtoWriter.StartSubItem(e416, dest);
					Write(e416, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token417, dest);
				}
			}
			global::Belsavel.OrderBoard.SingleOrderRewardMessage v418 = obj.rewards;
			if (v418 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token419 = global::ProtoBuf.ProtoWriter.StartSubItem(v418, dest);
				Write(v418, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token419, dest);
			}
			string v420 = obj.name;
			if (v420 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v420, dest);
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
					global::System.Collections.Generic.List<global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage> list421 = new global::System.Collections.Generic.List<global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage>();
					int fieldNumber422 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token423 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage item423 = Read((global::Belsavel.OrderBoard.SingleOrderItemRequirementMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token423, source);
						list421.Add(item423);
					} while (source.TryReadFieldHeader(fieldNumber422));
					obj.itemRequirements = list421.ToArray();
					continue;
				}
				case 3:
				{
					global::ProtoBuf.SubItemToken token424 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.OrderBoard.SingleOrderRewardMessage item424 = Read(obj.rewards, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token424, source);
					obj.rewards = item424;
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
