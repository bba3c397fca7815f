namespace Belsavel.Core.Protobuf
{
	/// <summary>
	/// Writers and readers for keys 241 to 365: each field in ascending number, in
	/// the encoding protobuf-net gives its declared type (scalars as varints or fixed, nested messages as
	/// length-prefixed sub-items, enums by number, lists one header per element).
	/// </summary>
	public sealed partial class GarnoLor : global::ProtoBuf.Meta.TypeModel
	{
		// Key 241: Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage.
		private static void Write(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage), ((object)obj).GetType());
			}
			object v146 = obj.points;
			if (v146 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v146, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v147 = obj.teamColor;
			if (v147 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v147, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v148 = obj.name;
			if (v148 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v148, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v149 = obj.teamId;
			if (v149 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v149, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v150 = obj.ticker;
			if (v150 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v150, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
		}

		private static global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage Read(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.points = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.points, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 2:
				{
					obj.teamColor = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.teamColor, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 3:
				{
					obj.name = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.name, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 4:
				{
					obj.teamId = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.teamId, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 5:
				{
					obj.ticker = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.ticker, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardTeamMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 242: Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserMessage.
		private static void Write(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserMessage), ((object)obj).GetType());
			}
			long v151 = obj.points;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(v151, dest);
			global::Belsavel.Social.ForeignUserInfoMessage v152 = obj.userInfo;
			if (v152 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token153 = global::ProtoBuf.ProtoWriter.StartSubItem(v152, dest);
				Write(v152, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token153, dest);
			}
		}

		private static global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserMessage Read(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.points = source.ReadInt64();
					continue;
				}
				case 2:
				{
					global::ProtoBuf.SubItemToken token154 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Social.ForeignUserInfoMessage item154 = Read(obj.userInfo, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token154, source);
					obj.userInfo = item154;
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 243: Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventMessage.
		private static void Write(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventMessage), ((object)obj).GetType());
			}
			object v155 = obj.pointMultiplierTiers;
			if (v155 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v155, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v156 = obj.globalEventType;
			if (v156 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v156, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
		}

		private static global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventMessage Read(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.pointMultiplierTiers = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.pointMultiplierTiers, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 2:
				{
					obj.globalEventType = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.globalEventType, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 244: Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage.
		private static void Write(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage), ((object)obj).GetType());
			}
			object v157 = obj.rank;
			if (v157 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v157, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v158 = obj.communityPoints;
			if (v158 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v158, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v159 = obj.rewardedPoints;
			if (v159 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v159, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v160 = obj.points;
			if (v160 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v160, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v161 = obj.teamId;
			if (v161 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v161, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v162 = obj.bracketId;
			if (v162 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v162, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v163 = obj.promotionEventId;
			if (v163 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v163, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
		}

		private static global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage Read(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.rank = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.rank, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 2:
				{
					obj.communityPoints = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.communityPoints, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 3:
				{
					obj.rewardedPoints = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.rewardedPoints, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 4:
				{
					obj.points = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.points, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 5:
				{
					obj.teamId = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.teamId, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 6:
				{
					obj.bracketId = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.bracketId, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 7:
				{
					obj.promotionEventId = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.promotionEventId, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventProgressMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 245: Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsMessage.
		private static void Write(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsMessage), ((object)obj).GetType());
			}
			object v164 = obj.teamLeaderboardRewards;
			if (v164 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v164, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v165 = obj.leaderboardRewards;
			if (v165 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v165, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v166 = obj.thresholdRewards;
			if (v166 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v166, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
		}

		private static global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsMessage Read(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.teamLeaderboardRewards = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.teamLeaderboardRewards, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 2:
				{
					obj.leaderboardRewards = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.leaderboardRewards, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 3:
				{
					obj.thresholdRewards = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.thresholdRewards, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 246: Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsV2Message.
		private static void Write(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsV2Message obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsV2Message))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsV2Message), ((object)obj).GetType());
			}
			object v167 = obj.teamLeaderboardRewards;
			if (v167 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v167, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v168 = obj.leaderboardRewards;
			if (v168 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v168, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v169 = obj.thresholdRewards;
			if (v169 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v169, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
		}

		private static global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsV2Message Read(global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsV2Message obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsV2Message();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.teamLeaderboardRewards = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.teamLeaderboardRewards, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 2:
				{
					obj.leaderboardRewards = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.leaderboardRewards, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 3:
				{
					obj.thresholdRewards = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.thresholdRewards, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardsV2Message();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 247: Belsavel.Shop.GooglePlayTransactionMessage.
		private static void Write(global::Belsavel.Shop.GooglePlayTransactionMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Shop.GooglePlayTransactionMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Shop.GooglePlayTransactionMessage), ((object)obj).GetType());
			}
			global::Belsavel.Core.API.RequestMessage v170 = obj.RequestMessage;
			if (v170 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token171 = global::ProtoBuf.ProtoWriter.StartSubItem(v170, dest);
				Write(v170, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token171, dest);
			}
			string v172 = obj.id;
			if (v172 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v172, dest);
			}
			string v173 = obj.data;
			if (v173 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v173, dest);
			}
			string v174 = obj.signature;
			if (v174 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v174, dest);
			}
		}

		private static global::Belsavel.Shop.GooglePlayTransactionMessage Read(global::Belsavel.Shop.GooglePlayTransactionMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Shop.GooglePlayTransactionMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token175 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.API.RequestMessage item175 = Read(obj.RequestMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token175, source);
					obj.RequestMessage = item175;
					continue;
				}
				case 2:
				{
					obj.id = source.ReadString();
					continue;
				}
				case 3:
				{
					obj.data = source.ReadString();
					continue;
				}
				case 4:
				{
					obj.signature = source.ReadString();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Shop.GooglePlayTransactionMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 326: Belsavel.Payouts.PayoutMessage.
		private static void Write(global::Belsavel.Payouts.PayoutMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Payouts.PayoutMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Payouts.PayoutMessage), ((object)obj).GetType());
			}
			int v176 = obj.payoutId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v176, dest);
			int v177 = obj.weight;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v177, dest);
			global::Belsavel.Rewards.RewardGroupMessage v178 = obj.rewardGroupMessage;
			if (v178 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token179 = global::ProtoBuf.ProtoWriter.StartSubItem(v178, dest);
				Write(v178, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token179, dest);
			}
			string v180 = obj.displayImage;
			if (v180 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v180, dest);
			}
			string v181 = obj.displayTextStringKey;
			if (v181 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v181, dest);
			}
		}

		private static global::Belsavel.Payouts.PayoutMessage Read(global::Belsavel.Payouts.PayoutMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Payouts.PayoutMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.payoutId = source.ReadInt32();
					continue;
				}
				case 2:
				{
					obj.weight = source.ReadInt32();
					continue;
				}
				case 3:
				{
					global::ProtoBuf.SubItemToken token182 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Rewards.RewardGroupMessage item182 = Read(obj.rewardGroupMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token182, source);
					obj.rewardGroupMessage = item182;
					continue;
				}
				case 4:
				{
					obj.displayImage = source.ReadString();
					continue;
				}
				case 5:
				{
					obj.displayTextStringKey = source.ReadString();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Payouts.PayoutMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 327: Belsavel.Payouts.PayoutPoolMessage.
		private static void Write(global::Belsavel.Payouts.PayoutPoolMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Payouts.PayoutPoolMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Payouts.PayoutPoolMessage), ((object)obj).GetType());
			}
			int v183 = obj.poolId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v183, dest);
			global::Belsavel.Payouts.PayoutMessage[] v184 = obj.payoutMessages;
			if (v184 != null)
			{
				foreach (global::Belsavel.Payouts.PayoutMessage e185 in v184)
				{
					if (e185 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token186 = global::ProtoBuf.ProtoWriter.StartSubItem(e185, dest);
					Write(e185, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token186, dest);
				}
			}
		}

		private static global::Belsavel.Payouts.PayoutPoolMessage Read(global::Belsavel.Payouts.PayoutPoolMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Payouts.PayoutPoolMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.poolId = source.ReadInt32();
					continue;
				}
				case 2:
				{
					global::System.Collections.Generic.List<global::Belsavel.Payouts.PayoutMessage> list187 = new global::System.Collections.Generic.List<global::Belsavel.Payouts.PayoutMessage>();
					int fieldNumber188 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token189 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::Belsavel.Payouts.PayoutMessage item189 = Read((global::Belsavel.Payouts.PayoutMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token189, source);
						list187.Add(item189);
					} while (source.TryReadFieldHeader(fieldNumber188));
					obj.payoutMessages = list187.ToArray();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Payouts.PayoutPoolMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 328: Belsavel.PerformanceTracking.ChangeEvents.PerformanceDiagnosticsMessage.
		private static void Write(global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceDiagnosticsMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceDiagnosticsMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceDiagnosticsMessage), ((object)obj).GetType());
			}
			int v190 = obj.gameObjects;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v190, dest);
			int v191 = obj.activeGameObjects;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v191, dest);
			int v192 = obj.visibleRenderers;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v192, dest);
			int v193 = obj.visibleVertices;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v193, dest);
			int v194 = obj.visibleMaterials;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v194, dest);
			int v195 = obj.visibleShaders;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v195, dest);
		}

		private static global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceDiagnosticsMessage Read(global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceDiagnosticsMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceDiagnosticsMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.gameObjects = source.ReadInt32();
					continue;
				}
				case 2:
				{
					obj.activeGameObjects = source.ReadInt32();
					continue;
				}
				case 3:
				{
					obj.visibleRenderers = source.ReadInt32();
					continue;
				}
				case 4:
				{
					obj.visibleVertices = source.ReadInt32();
					continue;
				}
				case 5:
				{
					obj.visibleMaterials = source.ReadInt32();
					continue;
				}
				case 6:
				{
					obj.visibleShaders = source.ReadInt32();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.PerformanceTracking.ChangeEvents.PerformanceDiagnosticsMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 329: Belsavel.Test.PerformanceTestMessage.
		private static void Write(global::Belsavel.Test.PerformanceTestMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Test.PerformanceTestMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Test.PerformanceTestMessage), ((object)obj).GetType());
			}
			global::Belsavel.Core.API.RequestMessage v196 = obj.RequestMessage;
			if (v196 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token197 = global::ProtoBuf.ProtoWriter.StartSubItem(v196, dest);
				Write(v196, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token197, dest);
			}
			string v198 = obj.testRunId;
			if (v198 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v198, dest);
			}
			string v199 = obj.dataUsed;
			if (v199 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v199, dest);
			}
			global::System.Collections.Generic.List<global::Belsavel.Test.PerformanceTestResultsMessage> v200 = obj.testCaseResults;
			if (v200 != null)
			{
				foreach (global::Belsavel.Test.PerformanceTestResultsMessage e201 in v200)
				{
					if (e201 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token202 = global::ProtoBuf.ProtoWriter.StartSubItem(e201, dest);
					Write(e201, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token202, dest);
				}
			}
		}

		private static global::Belsavel.Test.PerformanceTestMessage Read(global::Belsavel.Test.PerformanceTestMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Test.PerformanceTestMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token203 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.API.RequestMessage item203 = Read(obj.RequestMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token203, source);
					obj.RequestMessage = item203;
					continue;
				}
				case 2:
				{
					obj.testRunId = source.ReadString();
					continue;
				}
				case 3:
				{
					obj.dataUsed = source.ReadString();
					continue;
				}
				case 4:
				{
					global::System.Collections.Generic.List<global::Belsavel.Test.PerformanceTestResultsMessage> list204 = obj.testCaseResults ?? new global::System.Collections.Generic.List<global::Belsavel.Test.PerformanceTestResultsMessage>();
					int fieldNumber205 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token206 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::Belsavel.Test.PerformanceTestResultsMessage item206 = Read((global::Belsavel.Test.PerformanceTestResultsMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token206, source);
						list204.Add(item206);
					} while (source.TryReadFieldHeader(fieldNumber205));
					obj.testCaseResults = list204;
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Test.PerformanceTestMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 339: Belsavel.Ads.PromotionAdDialogMessage.
		private static void Write(global::Belsavel.Ads.PromotionAdDialogMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Ads.PromotionAdDialogMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Ads.PromotionAdDialogMessage), ((object)obj).GetType());
			}
			global::Belsavel.Ads.PromotionAdDialogItemMessage[] v207 = obj.ads;
			if (v207 != null)
			{
				foreach (global::Belsavel.Ads.PromotionAdDialogItemMessage e208 in v207)
				{
					if (e208 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token209 = global::ProtoBuf.ProtoWriter.StartSubItem(e208, dest);
					Write(e208, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token209, dest);
				}
			}
		}

		private static global::Belsavel.Ads.PromotionAdDialogMessage Read(global::Belsavel.Ads.PromotionAdDialogMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Ads.PromotionAdDialogMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::System.Collections.Generic.List<global::Belsavel.Ads.PromotionAdDialogItemMessage> list210 = new global::System.Collections.Generic.List<global::Belsavel.Ads.PromotionAdDialogItemMessage>();
					int fieldNumber211 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token212 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::Belsavel.Ads.PromotionAdDialogItemMessage item212 = Read((global::Belsavel.Ads.PromotionAdDialogItemMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token212, source);
						list210.Add(item212);
					} while (source.TryReadFieldHeader(fieldNumber211));
					obj.ads = list210.ToArray();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Ads.PromotionAdDialogMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 340: Belsavel.Ads.PromotionAdIconItemMessage.
		private static void Write(global::Belsavel.Ads.PromotionAdIconItemMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Ads.PromotionAdIconItemMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Ads.PromotionAdIconItemMessage), ((object)obj).GetType());
			}
			global::Belsavel.Ads.PromotionAdDialogItemMessage v213 = obj.dialogAd;
			if (v213 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token214 = global::ProtoBuf.ProtoWriter.StartSubItem(v213, dest);
				Write(v213, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token214, dest);
			}
			string v215 = obj.imageUrl;
			if (v215 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v215, dest);
			}
		}

		private static global::Belsavel.Ads.PromotionAdIconItemMessage Read(global::Belsavel.Ads.PromotionAdIconItemMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Ads.PromotionAdIconItemMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token216 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Ads.PromotionAdDialogItemMessage item216 = Read(obj.dialogAd, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token216, source);
					obj.dialogAd = item216;
					continue;
				}
				case 2:
				{
					obj.imageUrl = source.ReadString();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Ads.PromotionAdIconItemMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 341: Belsavel.Ads.PromotionAdIconMessage.
		private static void Write(global::Belsavel.Ads.PromotionAdIconMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Ads.PromotionAdIconMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Ads.PromotionAdIconMessage), ((object)obj).GetType());
			}
			global::Belsavel.Ads.PromotionAdIconItemMessage[] v217 = obj.ads;
			if (v217 != null)
			{
				foreach (global::Belsavel.Ads.PromotionAdIconItemMessage e218 in v217)
				{
					if (e218 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token219 = global::ProtoBuf.ProtoWriter.StartSubItem(e218, dest);
					Write(e218, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token219, dest);
				}
			}
		}

		private static global::Belsavel.Ads.PromotionAdIconMessage Read(global::Belsavel.Ads.PromotionAdIconMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Ads.PromotionAdIconMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::System.Collections.Generic.List<global::Belsavel.Ads.PromotionAdIconItemMessage> list220 = new global::System.Collections.Generic.List<global::Belsavel.Ads.PromotionAdIconItemMessage>();
					int fieldNumber221 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token222 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::Belsavel.Ads.PromotionAdIconItemMessage item222 = Read((global::Belsavel.Ads.PromotionAdIconItemMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token222, source);
						list220.Add(item222);
					} while (source.TryReadFieldHeader(fieldNumber221));
					obj.ads = list220.ToArray();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Ads.PromotionAdIconMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 342: Belsavel.Ads.PromotionAdMenuItemMessage.
		private static void Write(global::Belsavel.Ads.PromotionAdMenuItemMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Ads.PromotionAdMenuItemMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Ads.PromotionAdMenuItemMessage), ((object)obj).GetType());
			}
			string v223 = obj.type;
			if (v223 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v223, dest);
			}
			string v224 = obj.appleAppId;
			if (v224 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v224, dest);
			}
			string v225 = obj.androidAppId;
			if (v225 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v225, dest);
			}
			string v226 = obj.iconImageUrl;
			if (v226 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v226, dest);
			}
			string v227 = obj.title;
			if (v227 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v227, dest);
			}
			string v228 = obj.description;
			if (v228 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v228, dest);
			}
			string v229 = obj.installButtonText;
			if (v229 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v229, dest);
			}
			int v230 = obj.notificationBubble;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v230, dest);
			string v231 = obj.appHandler;
			if (v231 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v231, dest);
			}
			string v232 = obj.installUrl;
			if (v232 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v232, dest);
			}
			string v233 = obj.engagementUrl;
			if (v233 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v233, dest);
			}
			bool v234 = obj.isBackgroundTappable;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(v234, dest);
			string v235 = obj.playButtonText;
			if (v235 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v235, dest);
			}
			bool v236 = obj.appInstalledByUser;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(v236, dest);
		}

		private static global::Belsavel.Ads.PromotionAdMenuItemMessage Read(global::Belsavel.Ads.PromotionAdMenuItemMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Ads.PromotionAdMenuItemMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.type = source.ReadString();
					continue;
				}
				case 2:
				{
					obj.appleAppId = source.ReadString();
					continue;
				}
				case 3:
				{
					obj.androidAppId = source.ReadString();
					continue;
				}
				case 4:
				{
					obj.iconImageUrl = source.ReadString();
					continue;
				}
				case 5:
				{
					obj.title = source.ReadString();
					continue;
				}
				case 6:
				{
					obj.description = source.ReadString();
					continue;
				}
				case 7:
				{
					obj.installButtonText = source.ReadString();
					continue;
				}
				case 8:
				{
					obj.notificationBubble = source.ReadInt32();
					continue;
				}
				case 9:
				{
					obj.appHandler = source.ReadString();
					continue;
				}
				case 10:
				{
					obj.installUrl = source.ReadString();
					continue;
				}
				case 11:
				{
					obj.engagementUrl = source.ReadString();
					continue;
				}
				case 12:
				{
					obj.isBackgroundTappable = source.ReadBoolean();
					continue;
				}
				case 13:
				{
					obj.playButtonText = source.ReadString();
					continue;
				}
				case 14:
				{
					obj.appInstalledByUser = source.ReadBoolean();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Ads.PromotionAdMenuItemMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 351: Belsavel.Core.GameContext.QuestProgressMessage.
		private static void Write(global::Belsavel.Core.GameContext.QuestProgressMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.GameContext.QuestProgressMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.GameContext.QuestProgressMessage), ((object)obj).GetType());
			}
			object v237 = obj.GetProgressForTaskIndex;
			if (v237 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v237, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v238 = obj.SetProgressForTaskIndex;
			if (v238 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v238, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v239 = obj.GetCustomTargetForTaskIndex;
			if (v239 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v239, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v240 = obj.skippedTaskIds;
			if (v240 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v240, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
		}

		private static global::Belsavel.Core.GameContext.QuestProgressMessage Read(global::Belsavel.Core.GameContext.QuestProgressMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.GameContext.QuestProgressMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.GetProgressForTaskIndex = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.GetProgressForTaskIndex, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 2:
				{
					obj.SetProgressForTaskIndex = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.SetProgressForTaskIndex, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 3:
				{
					obj.GetCustomTargetForTaskIndex = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.GetCustomTargetForTaskIndex, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 4:
				{
					obj.skippedTaskIds = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.skippedTaskIds, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.GameContext.QuestProgressMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 352: QuestRewardsMessage.
		private static void Write(global::QuestRewardsMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::QuestRewardsMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::QuestRewardsMessage), ((object)obj).GetType());
			}
		}

		private static global::QuestRewardsMessage Read(global::QuestRewardsMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::QuestRewardsMessage();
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
				obj = new global::QuestRewardsMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 353: Belsavel.Core.ChangeEvents.QuestTaskChangeEventMessage.
		private static void Write(global::Belsavel.Core.ChangeEvents.QuestTaskChangeEventMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.ChangeEvents.QuestTaskChangeEventMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.ChangeEvents.QuestTaskChangeEventMessage), ((object)obj).GetType());
			}
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage v241 = obj.ChangeEventMessage;
			if (v241 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token242 = global::ProtoBuf.ProtoWriter.StartSubItem(v241, dest);
				Write(v241, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token242, dest);
			}
			int v243 = obj.questId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v243, dest);
			float v244 = obj.valueDeprecated;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(v244, dest);
			int v245 = obj.taskIndex;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v245, dest);
			int v246 = obj.taskType;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v246, dest);
			double v247 = obj.value;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed64, dest);
			global::ProtoBuf.ProtoWriter.WriteDouble(v247, dest);
		}

		private static global::Belsavel.Core.ChangeEvents.QuestTaskChangeEventMessage Read(global::Belsavel.Core.ChangeEvents.QuestTaskChangeEventMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.ChangeEvents.QuestTaskChangeEventMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token248 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage item248 = Read(obj.ChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token248, source);
					obj.ChangeEventMessage = item248;
					continue;
				}
				case 2:
				{
					obj.questId = source.ReadInt32();
					continue;
				}
				case 3:
				{
					obj.valueDeprecated = source.ReadSingle();
					continue;
				}
				case 4:
				{
					obj.taskIndex = source.ReadInt32();
					continue;
				}
				case 5:
				{
					obj.taskType = source.ReadInt32();
					continue;
				}
				case 6:
				{
					obj.value = source.ReadDouble();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.ChangeEvents.QuestTaskChangeEventMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 354: Belsavel.Core.GameContext.QuestCriterionMessage.
		private static void Write(global::Belsavel.Core.GameContext.QuestCriterionMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.GameContext.QuestCriterionMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.GameContext.QuestCriterionMessage), ((object)obj).GetType());
			}
			string v249 = obj.name;
			if (v249 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v249, dest);
			}
			object v250 = obj.exactTarget;
			if (v250 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v250, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v251 = obj.category;
			if (v251 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v251, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
		}

		private static global::Belsavel.Core.GameContext.QuestCriterionMessage Read(global::Belsavel.Core.GameContext.QuestCriterionMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.GameContext.QuestCriterionMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.name = source.ReadString();
					continue;
				}
				case 2:
				{
					obj.exactTarget = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.exactTarget, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 3:
				{
					obj.category = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.category, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.GameContext.QuestCriterionMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 355: Belsavel.Core.GameContext.QuestTaskMessage.
		private static void Write(global::Belsavel.Core.GameContext.QuestTaskMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.GameContext.QuestTaskMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.GameContext.QuestTaskMessage), ((object)obj).GetType());
			}
			string v252 = obj.action;
			if (v252 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v252, dest);
			}
			object v253 = obj.criteria;
			if (v253 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v253, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v254 = obj.skipRewardItemQuantity;
			if (v254 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v254, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v255 = obj.skipRewardItemId;
			if (v255 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v255, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v256 = obj.questId;
			if (v256 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v256, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v257 = obj.value;
			if (v257 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v257, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v258 = obj.delta;
			if (v258 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v258, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v259 = obj.skipCost;
			if (v259 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v259, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v260 = obj.taskIndex;
			if (v260 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v260, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
		}

		private static global::Belsavel.Core.GameContext.QuestTaskMessage Read(global::Belsavel.Core.GameContext.QuestTaskMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.GameContext.QuestTaskMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.action = source.ReadString();
					continue;
				}
				case 2:
				{
					obj.criteria = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.criteria, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 3:
				{
					obj.skipRewardItemQuantity = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.skipRewardItemQuantity, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 4:
				{
					obj.skipRewardItemId = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.skipRewardItemId, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 5:
				{
					obj.questId = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.questId, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 6:
				{
					obj.value = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.value, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 7:
				{
					obj.delta = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.delta, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 8:
				{
					obj.skipCost = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.skipCost, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 9:
				{
					obj.taskIndex = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.taskIndex, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.GameContext.QuestTaskMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 356: Belsavel.DisplayNotice.RateThisGameDeclinedChangeEventMessage.
		private static void Write(global::Belsavel.DisplayNotice.RateThisGameDeclinedChangeEventMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.DisplayNotice.RateThisGameDeclinedChangeEventMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.DisplayNotice.RateThisGameDeclinedChangeEventMessage), ((object)obj).GetType());
			}
		}

		private static global::Belsavel.DisplayNotice.RateThisGameDeclinedChangeEventMessage Read(global::Belsavel.DisplayNotice.RateThisGameDeclinedChangeEventMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.DisplayNotice.RateThisGameDeclinedChangeEventMessage();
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
				obj = new global::Belsavel.DisplayNotice.RateThisGameDeclinedChangeEventMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 357: Belsavel.DisplayNotice.RateThisGameNoticeMessage.
		private static void Write(global::Belsavel.DisplayNotice.RateThisGameNoticeMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.DisplayNotice.RateThisGameNoticeMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.DisplayNotice.RateThisGameNoticeMessage), ((object)obj).GetType());
			}
			global::Belsavel.DisplayNotice.DisplayNoticeMessage v261 = obj.displayNotice;
			if (v261 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token262 = global::ProtoBuf.ProtoWriter.StartSubItem(v261, dest);
				Write(v261, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token262, dest);
			}
			string v263 = obj.headerText;
			if (v263 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v263, dest);
			}
			string v264 = obj.text;
			if (v264 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v264, dest);
			}
			string v265 = obj.buttonText;
			if (v265 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v265, dest);
			}
			string v266 = obj.image;
			if (v266 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v266, dest);
			}
			string v267 = obj.buttonImage;
			if (v267 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v267, dest);
			}
			string v268 = obj.backgroundImage;
			if (v268 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v268, dest);
			}
			string v269 = obj.url;
			if (v269 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v269, dest);
			}
		}

		private static global::Belsavel.DisplayNotice.RateThisGameNoticeMessage Read(global::Belsavel.DisplayNotice.RateThisGameNoticeMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.DisplayNotice.RateThisGameNoticeMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token270 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.DisplayNotice.DisplayNoticeMessage item270 = Read(obj.displayNotice, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token270, source);
					obj.displayNotice = item270;
					continue;
				}
				case 2:
				{
					obj.headerText = source.ReadString();
					continue;
				}
				case 3:
				{
					obj.text = source.ReadString();
					continue;
				}
				case 4:
				{
					obj.buttonText = source.ReadString();
					continue;
				}
				case 5:
				{
					obj.image = source.ReadString();
					continue;
				}
				case 6:
				{
					obj.buttonImage = source.ReadString();
					continue;
				}
				case 7:
				{
					obj.backgroundImage = source.ReadString();
					continue;
				}
				case 8:
				{
					obj.url = source.ReadString();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.DisplayNotice.RateThisGameNoticeMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 358: Belsavel.Core.ChangeEvents.ReachGateChangeEventMessage.
		private static void Write(global::Belsavel.Core.ChangeEvents.ReachGateChangeEventMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.ChangeEvents.ReachGateChangeEventMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.ChangeEvents.ReachGateChangeEventMessage), ((object)obj).GetType());
			}
		}

		private static global::Belsavel.Core.ChangeEvents.ReachGateChangeEventMessage Read(global::Belsavel.Core.ChangeEvents.ReachGateChangeEventMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.ChangeEvents.ReachGateChangeEventMessage();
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
				obj = new global::Belsavel.Core.ChangeEvents.ReachGateChangeEventMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 359: Belsavel.ReactExperience.DisplayNotice.ReactExperienceRewardsNoticeMessage.
		private static void Write(global::Belsavel.ReactExperience.DisplayNotice.ReactExperienceRewardsNoticeMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.ReactExperience.DisplayNotice.ReactExperienceRewardsNoticeMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.ReactExperience.DisplayNotice.ReactExperienceRewardsNoticeMessage), ((object)obj).GetType());
			}
		}

		private static global::Belsavel.ReactExperience.DisplayNotice.ReactExperienceRewardsNoticeMessage Read(global::Belsavel.ReactExperience.DisplayNotice.ReactExperienceRewardsNoticeMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.ReactExperience.DisplayNotice.ReactExperienceRewardsNoticeMessage();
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
				obj = new global::Belsavel.ReactExperience.DisplayNotice.ReactExperienceRewardsNoticeMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 360: Belsavel.Core.API.RealTimeCredentialResponseMessage.
		private static void Write(global::Belsavel.Core.API.RealTimeCredentialResponseMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.API.RealTimeCredentialResponseMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.API.RealTimeCredentialResponseMessage), ((object)obj).GetType());
			}
		}

		private static global::Belsavel.Core.API.RealTimeCredentialResponseMessage Read(global::Belsavel.Core.API.RealTimeCredentialResponseMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.API.RealTimeCredentialResponseMessage();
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
				obj = new global::Belsavel.Core.API.RealTimeCredentialResponseMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 361: Belsavel.Core.GameContext.ReceivedRequestMessage.
		private static void Write(global::Belsavel.Core.GameContext.ReceivedRequestMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.GameContext.ReceivedRequestMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.GameContext.ReceivedRequestMessage), ((object)obj).GetType());
			}
			string v271 = obj.requestId;
			if (v271 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v271, dest);
			}
			bool v272 = obj.hasAcceptedRequest;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(v272, dest);
			string v273 = obj.senderAccountId;
			if (v273 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v273, dest);
			}
			string v274 = obj.senderProfileId;
			if (v274 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v274, dest);
			}
			string v275 = obj.senderName;
			if (v275 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v275, dest);
			}
			int v276 = obj.itemId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v276, dest);
			int v277 = obj.itemQuantity;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v277, dest);
			int v278 = obj.receivedTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v278, dest);
			string v279 = obj.senderFbuid;
			if (v279 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v279, dest);
			}
			string v280 = obj.facebookName;
			if (v280 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v280, dest);
			}
			int v281 = obj.senderLevel;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v281, dest);
		}

		private static global::Belsavel.Core.GameContext.ReceivedRequestMessage Read(global::Belsavel.Core.GameContext.ReceivedRequestMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.GameContext.ReceivedRequestMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.requestId = source.ReadString();
					continue;
				}
				case 2:
				{
					obj.hasAcceptedRequest = source.ReadBoolean();
					continue;
				}
				case 3:
				{
					obj.senderAccountId = source.ReadString();
					continue;
				}
				case 4:
				{
					obj.senderProfileId = source.ReadString();
					continue;
				}
				case 5:
				{
					obj.senderName = source.ReadString();
					continue;
				}
				case 6:
				{
					obj.itemId = source.ReadInt32();
					continue;
				}
				case 7:
				{
					obj.itemQuantity = source.ReadInt32();
					continue;
				}
				case 8:
				{
					obj.receivedTime = source.ReadInt32();
					continue;
				}
				case 9:
				{
					obj.senderFbuid = source.ReadString();
					continue;
				}
				case 10:
				{
					obj.facebookName = source.ReadString();
					continue;
				}
				case 11:
				{
					obj.senderLevel = source.ReadInt32();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.GameContext.ReceivedRequestMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 362: Belsavel.WorldEvent.ChangeEvents.ReceiveWorldEventPrizeChangeEventMessage.
		private static void Write(global::Belsavel.WorldEvent.ChangeEvents.ReceiveWorldEventPrizeChangeEventMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.WorldEvent.ChangeEvents.ReceiveWorldEventPrizeChangeEventMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.WorldEvent.ChangeEvents.ReceiveWorldEventPrizeChangeEventMessage), ((object)obj).GetType());
			}
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage v282 = obj.ChangeEventMessage;
			if (v282 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token283 = global::ProtoBuf.ProtoWriter.StartSubItem(v282, dest);
				Write(v282, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token283, dest);
			}
		}

		private static global::Belsavel.WorldEvent.ChangeEvents.ReceiveWorldEventPrizeChangeEventMessage Read(global::Belsavel.WorldEvent.ChangeEvents.ReceiveWorldEventPrizeChangeEventMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.WorldEvent.ChangeEvents.ReceiveWorldEventPrizeChangeEventMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token284 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage item284 = Read(obj.ChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token284, source);
					obj.ChangeEventMessage = item284;
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.WorldEvent.ChangeEvents.ReceiveWorldEventPrizeChangeEventMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 363: Belsavel.ReplayEvent.ReplayEventDisplayInfoMessage.
		private static void Write(global::Belsavel.ReplayEvent.ReplayEventDisplayInfoMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.ReplayEvent.ReplayEventDisplayInfoMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.ReplayEvent.ReplayEventDisplayInfoMessage), ((object)obj).GetType());
			}
			object v285 = obj.iconNames;
			if (v285 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v285, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			object v286 = obj.displayStrings;
			if (v286 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v286, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
			global::Belsavel.ReplayEvent.ReplayEventDisplayInfoHelpListMessage v287 = obj.leaderboardInfo;
			if (v287 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token288 = global::ProtoBuf.ProtoWriter.StartSubItem(v287, dest);
				Write(v287, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token288, dest);
			}
			global::Belsavel.ReplayEvent.ReplayEventDisplayInfoHelpListMessage v289 = obj.tokenInfo;
			if (v289 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token290 = global::ProtoBuf.ProtoWriter.StartSubItem(v289, dest);
				Write(v289, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token290, dest);
			}
			object v291 = obj.images;
			if (v291 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.BclHelpers.WriteNetObject(v291, dest, -1, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
			}
		}

		private static global::Belsavel.ReplayEvent.ReplayEventDisplayInfoMessage Read(global::Belsavel.ReplayEvent.ReplayEventDisplayInfoMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.ReplayEvent.ReplayEventDisplayInfoMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.iconNames = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.iconNames, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 2:
				{
					obj.displayStrings = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.displayStrings, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				case 3:
				{
					global::ProtoBuf.SubItemToken token292 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.ReplayEvent.ReplayEventDisplayInfoHelpListMessage item292 = Read(obj.leaderboardInfo, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token292, source);
					obj.leaderboardInfo = item292;
					continue;
				}
				case 4:
				{
					global::ProtoBuf.SubItemToken token293 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.ReplayEvent.ReplayEventDisplayInfoHelpListMessage item293 = Read(obj.tokenInfo, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token293, source);
					obj.tokenInfo = item293;
					continue;
				}
				case 5:
				{
					obj.images = (object)global::ProtoBuf.BclHelpers.ReadNetObject(obj.images, source, -1, null, global::ProtoBuf.BclHelpers.NetObjectOptions.DynamicType);
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.ReplayEvent.ReplayEventDisplayInfoMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 364: Belsavel.Core.ChangeEvents.ReplayEventGainInitialProgressBonusChangeEventMessage.
		private static void Write(global::Belsavel.Core.ChangeEvents.ReplayEventGainInitialProgressBonusChangeEventMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.ChangeEvents.ReplayEventGainInitialProgressBonusChangeEventMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.ChangeEvents.ReplayEventGainInitialProgressBonusChangeEventMessage), ((object)obj).GetType());
			}
			int v294 = obj.startTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v294, dest);
			int v295 = obj.eventId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v295, dest);
			int v296 = obj.bonusAmount;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v296, dest);
		}

		private static global::Belsavel.Core.ChangeEvents.ReplayEventGainInitialProgressBonusChangeEventMessage Read(global::Belsavel.Core.ChangeEvents.ReplayEventGainInitialProgressBonusChangeEventMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.ChangeEvents.ReplayEventGainInitialProgressBonusChangeEventMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					obj.startTime = source.ReadInt32();
					continue;
				}
				case 2:
				{
					obj.eventId = source.ReadInt32();
					continue;
				}
				case 3:
				{
					obj.bonusAmount = source.ReadInt32();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.ChangeEvents.ReplayEventGainInitialProgressBonusChangeEventMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 365: Belsavel.Core.ChangeEvents.ReplayEventIntroDialogSeenChangeEventMessage.
		private static void Write(global::Belsavel.Core.ChangeEvents.ReplayEventIntroDialogSeenChangeEventMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.ChangeEvents.ReplayEventIntroDialogSeenChangeEventMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.ChangeEvents.ReplayEventIntroDialogSeenChangeEventMessage), ((object)obj).GetType());
			}
		}

		private static global::Belsavel.Core.ChangeEvents.ReplayEventIntroDialogSeenChangeEventMessage Read(global::Belsavel.Core.ChangeEvents.ReplayEventIntroDialogSeenChangeEventMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.ChangeEvents.ReplayEventIntroDialogSeenChangeEventMessage();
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
				obj = new global::Belsavel.Core.ChangeEvents.ReplayEventIntroDialogSeenChangeEventMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}
	}
}
