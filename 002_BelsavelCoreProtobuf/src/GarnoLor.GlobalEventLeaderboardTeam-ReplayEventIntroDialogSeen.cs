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
			int v201 = obj.teamId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v201, dest);
			string v202 = obj.name;
			if (v202 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v202, dest);
			}
			string v203 = obj.teamColor;
			if (v203 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v203, dest);
			}
			long v204 = obj.points;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(v204, dest);
			global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserListMessage v205 = obj.ticker;
			if (v205 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token206 = global::ProtoBuf.ProtoWriter.StartSubItem(v205, dest);
				Write(v205, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token206, dest);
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
					obj.teamId = source.ReadInt32();
					continue;
				}
				case 2:
				{
					obj.name = source.ReadString();
					continue;
				}
				case 3:
				{
					obj.teamColor = source.ReadString();
					continue;
				}
				case 4:
				{
					obj.points = source.ReadInt64();
					continue;
				}
				case 5:
				{
					global::ProtoBuf.SubItemToken token207 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventLeaderboardUserListMessage item207 = Read(obj.ticker, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token207, source);
					obj.ticker = item207;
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
			global::Belsavel.Social.ForeignUserInfoMessage v208 = obj.userInfo;
			if (v208 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token209 = global::ProtoBuf.ProtoWriter.StartSubItem(v208, dest);
				Write(v208, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token209, dest);
			}
			long v210 = obj.points;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(v210, dest);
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
					global::ProtoBuf.SubItemToken token211 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Social.ForeignUserInfoMessage item211 = Read(obj.userInfo, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token211, source);
					obj.userInfo = item211;
					continue;
				}
				case 2:
				{
					obj.points = source.ReadInt64();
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
			int v212 = obj.globalEventType;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v212, dest);
			int[] v213 = obj.pointMultiplierTiers;
			if (v213 != null)
			{
				foreach (int e214 in v213)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
					global::ProtoBuf.ProtoWriter.WriteInt32(e214, dest);
				}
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
					obj.globalEventType = source.ReadInt32();
					continue;
				}
				case 2:
				{
					global::System.Collections.Generic.List<int> list215 = new global::System.Collections.Generic.List<int>();
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token216 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							list215.Add(source.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token216, source);
					}
					else
					{
						int fieldNumber217 = source.FieldNumber;
						do
						{
							list215.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(fieldNumber217));
					}
					obj.pointMultiplierTiers = list215.ToArray();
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
			int v218 = obj.promotionEventId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v218, dest);
			int v219 = obj.bracketId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v219, dest);
			int v220 = obj.teamId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v220, dest);
			long v221 = obj.points;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(v221, dest);
			long v222 = obj.rewardedPoints;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(v222, dest);
			long v223 = obj.communityPoints;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(v223, dest);
			int v224 = obj.rank;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v224, dest);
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
					obj.promotionEventId = source.ReadInt32();
					continue;
				}
				case 2:
				{
					obj.bracketId = source.ReadInt32();
					continue;
				}
				case 3:
				{
					obj.teamId = source.ReadInt32();
					continue;
				}
				case 4:
				{
					obj.points = source.ReadInt64();
					continue;
				}
				case 5:
				{
					obj.rewardedPoints = source.ReadInt64();
					continue;
				}
				case 6:
				{
					obj.communityPoints = source.ReadInt64();
					continue;
				}
				case 7:
				{
					obj.rank = source.ReadInt32();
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
			global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierDictionaryMessage v225 = obj.thresholdRewards;
			if (v225 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token226 = global::ProtoBuf.ProtoWriter.StartSubItem(v225, dest);
				Write(v225, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token226, dest);
			}
			global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierDictionaryMessage v227 = obj.leaderboardRewards;
			if (v227 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token228 = global::ProtoBuf.ProtoWriter.StartSubItem(v227, dest);
				Write(v227, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token228, dest);
			}
			global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierDictionaryMessage v229 = obj.teamLeaderboardRewards;
			if (v229 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token230 = global::ProtoBuf.ProtoWriter.StartSubItem(v229, dest);
				Write(v229, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token230, dest);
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
					global::ProtoBuf.SubItemToken token231 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierDictionaryMessage item231 = Read(obj.thresholdRewards, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token231, source);
					obj.thresholdRewards = item231;
					continue;
				}
				case 2:
				{
					global::ProtoBuf.SubItemToken token232 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierDictionaryMessage item232 = Read(obj.leaderboardRewards, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token232, source);
					obj.leaderboardRewards = item232;
					continue;
				}
				case 3:
				{
					global::ProtoBuf.SubItemToken token233 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierDictionaryMessage item233 = Read(obj.teamLeaderboardRewards, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token233, source);
					obj.teamLeaderboardRewards = item233;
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
			global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierV2DictionaryMessage v234 = obj.thresholdRewards;
			if (v234 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token235 = global::ProtoBuf.ProtoWriter.StartSubItem(v234, dest);
				Write(v234, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token235, dest);
			}
			global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierV2DictionaryMessage v236 = obj.leaderboardRewards;
			if (v236 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token237 = global::ProtoBuf.ProtoWriter.StartSubItem(v236, dest);
				Write(v236, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token237, dest);
			}
			global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierV2DictionaryMessage v238 = obj.teamLeaderboardRewards;
			if (v238 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token239 = global::ProtoBuf.ProtoWriter.StartSubItem(v238, dest);
				Write(v238, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token239, dest);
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
					global::ProtoBuf.SubItemToken token240 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierV2DictionaryMessage item240 = Read(obj.thresholdRewards, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token240, source);
					obj.thresholdRewards = item240;
					continue;
				}
				case 2:
				{
					global::ProtoBuf.SubItemToken token241 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierV2DictionaryMessage item241 = Read(obj.leaderboardRewards, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token241, source);
					obj.leaderboardRewards = item241;
					continue;
				}
				case 3:
				{
					global::ProtoBuf.SubItemToken token242 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.LimitedTimeEvents.GlobalEvents.GlobalEventRewardTierV2DictionaryMessage item242 = Read(obj.teamLeaderboardRewards, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token242, source);
					obj.teamLeaderboardRewards = item242;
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
			global::Belsavel.Core.API.RequestMessage v243 = obj.RequestMessage;
			if (v243 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token244 = global::ProtoBuf.ProtoWriter.StartSubItem(v243, dest);
				Write(v243, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token244, dest);
			}
			string v245 = obj.id;
			if (v245 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v245, dest);
			}
			string v246 = obj.data;
			if (v246 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v246, dest);
			}
			string v247 = obj.signature;
			if (v247 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v247, dest);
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
					global::ProtoBuf.SubItemToken token248 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.API.RequestMessage item248 = Read(obj.RequestMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token248, source);
					obj.RequestMessage = item248;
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
			int v249 = obj.payoutId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v249, dest);
			int v250 = obj.weight;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v250, dest);
			global::Belsavel.Rewards.RewardGroupMessage v251 = obj.rewardGroupMessage;
			if (v251 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token252 = global::ProtoBuf.ProtoWriter.StartSubItem(v251, dest);
				Write(v251, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token252, dest);
			}
			string v253 = obj.displayImage;
			if (v253 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v253, dest);
			}
			string v254 = obj.displayTextStringKey;
			if (v254 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v254, dest);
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
					global::ProtoBuf.SubItemToken token255 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Rewards.RewardGroupMessage item255 = Read(obj.rewardGroupMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token255, source);
					obj.rewardGroupMessage = item255;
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
			int v256 = obj.poolId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v256, dest);
			global::Belsavel.Payouts.PayoutMessage[] v257 = obj.payoutMessages;
			if (v257 != null)
			{
				foreach (global::Belsavel.Payouts.PayoutMessage e258 in v257)
				{
					if (e258 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token259 = global::ProtoBuf.ProtoWriter.StartSubItem(e258, dest);
					Write(e258, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token259, dest);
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
					global::System.Collections.Generic.List<global::Belsavel.Payouts.PayoutMessage> list260 = new global::System.Collections.Generic.List<global::Belsavel.Payouts.PayoutMessage>();
					int fieldNumber261 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token262 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::Belsavel.Payouts.PayoutMessage item262 = Read((global::Belsavel.Payouts.PayoutMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token262, source);
						list260.Add(item262);
					} while (source.TryReadFieldHeader(fieldNumber261));
					obj.payoutMessages = list260.ToArray();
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
			int v263 = obj.gameObjects;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v263, dest);
			int v264 = obj.activeGameObjects;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v264, dest);
			int v265 = obj.visibleRenderers;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v265, dest);
			int v266 = obj.visibleVertices;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v266, dest);
			int v267 = obj.visibleMaterials;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v267, dest);
			int v268 = obj.visibleShaders;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v268, dest);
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
			global::Belsavel.Core.API.RequestMessage v269 = obj.RequestMessage;
			if (v269 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token270 = global::ProtoBuf.ProtoWriter.StartSubItem(v269, dest);
				Write(v269, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token270, dest);
			}
			string v271 = obj.testRunId;
			if (v271 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v271, dest);
			}
			string v272 = obj.dataUsed;
			if (v272 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v272, dest);
			}
			global::System.Collections.Generic.List<global::Belsavel.Test.PerformanceTestResultsMessage> v273 = obj.testCaseResults;
			if (v273 != null)
			{
				foreach (global::Belsavel.Test.PerformanceTestResultsMessage e274 in v273)
				{
					if (e274 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token275 = global::ProtoBuf.ProtoWriter.StartSubItem(e274, dest);
					Write(e274, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token275, dest);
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
					global::ProtoBuf.SubItemToken token276 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.API.RequestMessage item276 = Read(obj.RequestMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token276, source);
					obj.RequestMessage = item276;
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
					global::System.Collections.Generic.List<global::Belsavel.Test.PerformanceTestResultsMessage> list277 = obj.testCaseResults ?? new global::System.Collections.Generic.List<global::Belsavel.Test.PerformanceTestResultsMessage>();
					int fieldNumber278 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token279 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::Belsavel.Test.PerformanceTestResultsMessage item279 = Read((global::Belsavel.Test.PerformanceTestResultsMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token279, source);
						list277.Add(item279);
					} while (source.TryReadFieldHeader(fieldNumber278));
					obj.testCaseResults = list277;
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
			global::Belsavel.Ads.PromotionAdDialogItemMessage[] v280 = obj.ads;
			if (v280 != null)
			{
				foreach (global::Belsavel.Ads.PromotionAdDialogItemMessage e281 in v280)
				{
					if (e281 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token282 = global::ProtoBuf.ProtoWriter.StartSubItem(e281, dest);
					Write(e281, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token282, dest);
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
					global::System.Collections.Generic.List<global::Belsavel.Ads.PromotionAdDialogItemMessage> list283 = new global::System.Collections.Generic.List<global::Belsavel.Ads.PromotionAdDialogItemMessage>();
					int fieldNumber284 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token285 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::Belsavel.Ads.PromotionAdDialogItemMessage item285 = Read((global::Belsavel.Ads.PromotionAdDialogItemMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token285, source);
						list283.Add(item285);
					} while (source.TryReadFieldHeader(fieldNumber284));
					obj.ads = list283.ToArray();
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
			global::Belsavel.Ads.PromotionAdDialogItemMessage v286 = obj.dialogAd;
			if (v286 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token287 = global::ProtoBuf.ProtoWriter.StartSubItem(v286, dest);
				Write(v286, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token287, dest);
			}
			string v288 = obj.imageUrl;
			if (v288 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v288, dest);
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
					global::ProtoBuf.SubItemToken token289 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Ads.PromotionAdDialogItemMessage item289 = Read(obj.dialogAd, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token289, source);
					obj.dialogAd = item289;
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
			global::Belsavel.Ads.PromotionAdIconItemMessage[] v290 = obj.ads;
			if (v290 != null)
			{
				foreach (global::Belsavel.Ads.PromotionAdIconItemMessage e291 in v290)
				{
					if (e291 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token292 = global::ProtoBuf.ProtoWriter.StartSubItem(e291, dest);
					Write(e291, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token292, dest);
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
					global::System.Collections.Generic.List<global::Belsavel.Ads.PromotionAdIconItemMessage> list293 = new global::System.Collections.Generic.List<global::Belsavel.Ads.PromotionAdIconItemMessage>();
					int fieldNumber294 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token295 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::Belsavel.Ads.PromotionAdIconItemMessage item295 = Read((global::Belsavel.Ads.PromotionAdIconItemMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token295, source);
						list293.Add(item295);
					} while (source.TryReadFieldHeader(fieldNumber294));
					obj.ads = list293.ToArray();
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
			string v296 = obj.type;
			if (v296 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v296, dest);
			}
			string v297 = obj.appleAppId;
			if (v297 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v297, dest);
			}
			string v298 = obj.androidAppId;
			if (v298 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v298, dest);
			}
			string v299 = obj.iconImageUrl;
			if (v299 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v299, dest);
			}
			string v300 = obj.title;
			if (v300 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v300, dest);
			}
			string v301 = obj.description;
			if (v301 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v301, dest);
			}
			string v302 = obj.installButtonText;
			if (v302 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v302, dest);
			}
			int v303 = obj.notificationBubble;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v303, dest);
			string v304 = obj.appHandler;
			if (v304 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v304, dest);
			}
			string v305 = obj.installUrl;
			if (v305 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v305, dest);
			}
			string v306 = obj.engagementUrl;
			if (v306 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v306, dest);
			}
			bool v307 = obj.isBackgroundTappable;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(v307, dest);
			string v308 = obj.playButtonText;
			if (v308 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v308, dest);
			}
			bool v309 = obj.appInstalledByUser;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(v309, dest);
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
			int v310 = obj.questId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v310, dest);
			global::System.Collections.Generic.List<double> v311 = obj.progress;
			if (v311 != null)
			{
				foreach (double e312 in v311)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed64, dest);
					global::ProtoBuf.ProtoWriter.WriteDouble(e312, dest);
				}
			}
			global::System.Collections.Generic.List<double> v313 = obj.customTargets;
			if (v313 != null)
			{
				foreach (double e314 in v313)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed64, dest);
					global::ProtoBuf.ProtoWriter.WriteDouble(e314, dest);
				}
			}
			global::System.Collections.Generic.List<int> v315 = obj.skippedTaskIds;
			if (v315 != null)
			{
				foreach (int e316 in v315)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
					global::ProtoBuf.ProtoWriter.WriteInt32(e316, dest);
				}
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
					obj.questId = source.ReadInt32();
					continue;
				}
				case 2:
				{
					global::System.Collections.Generic.List<double> list317 = obj.progress ?? new global::System.Collections.Generic.List<double>();
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token318 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Fixed64, source))
						{
							list317.Add(source.ReadDouble());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token318, source);
					}
					else
					{
						int fieldNumber319 = source.FieldNumber;
						do
						{
							list317.Add(source.ReadDouble());
						} while (source.TryReadFieldHeader(fieldNumber319));
					}
					obj.progress = list317;
					continue;
				}
				case 3:
				{
					global::System.Collections.Generic.List<double> list320 = obj.customTargets ?? new global::System.Collections.Generic.List<double>();
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token321 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Fixed64, source))
						{
							list320.Add(source.ReadDouble());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token321, source);
					}
					else
					{
						int fieldNumber322 = source.FieldNumber;
						do
						{
							list320.Add(source.ReadDouble());
						} while (source.TryReadFieldHeader(fieldNumber322));
					}
					obj.customTargets = list320;
					continue;
				}
				case 4:
				{
					global::System.Collections.Generic.List<int> list323 = obj.skippedTaskIds ?? new global::System.Collections.Generic.List<int>();
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						global::ProtoBuf.SubItemToken token324 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							list323.Add(source.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token324, source);
					}
					else
					{
						int fieldNumber325 = source.FieldNumber;
						do
						{
							list323.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(fieldNumber325));
					}
					obj.skippedTaskIds = list323;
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
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage v326 = obj.ChangeEventMessage;
			if (v326 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token327 = global::ProtoBuf.ProtoWriter.StartSubItem(v326, dest);
				Write(v326, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token327, dest);
			}
			int v328 = obj.questId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v328, dest);
			float v329 = obj.valueDeprecated;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(v329, dest);
			int v330 = obj.taskIndex;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v330, dest);
			int v331 = obj.taskType;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v331, dest);
			double v332 = obj.value;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed64, dest);
			global::ProtoBuf.ProtoWriter.WriteDouble(v332, dest);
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
					global::ProtoBuf.SubItemToken token333 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage item333 = Read(obj.ChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token333, source);
					obj.ChangeEventMessage = item333;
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
			string v334 = obj.name;
			if (v334 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v334, dest);
			}
			int v335 = obj.category;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v335, dest);
			string v336 = obj.exactTarget;
			if (v336 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v336, dest);
			}
			int v337 = obj.itemId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v337, dest);
			int v338 = obj.subcategory;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v338, dest);
			int v339 = obj.rating;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v339, dest);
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
					obj.category = source.ReadInt32();
					continue;
				}
				case 3:
				{
					obj.exactTarget = source.ReadString();
					continue;
				}
				case 4:
				{
					obj.itemId = source.ReadInt32();
					continue;
				}
				case 5:
				{
					obj.subcategory = source.ReadInt32();
					continue;
				}
				case 6:
				{
					obj.rating = source.ReadInt32();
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
			int v340 = obj.questId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v340, dest);
			int v341 = obj.taskIndex;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v341, dest);
			string v342 = obj.action;
			if (v342 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v342, dest);
			}
			global::Belsavel.Core.GameContext.QuestCriterionMessage[] v343 = obj.criteria;
			if (v343 != null)
			{
				foreach (global::Belsavel.Core.GameContext.QuestCriterionMessage e344 in v343)
				{
					if (e344 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token345 = global::ProtoBuf.ProtoWriter.StartSubItem(e344, dest);
					Write(e344, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token345, dest);
				}
			}
			double v346 = obj.value;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed64, dest);
			global::ProtoBuf.ProtoWriter.WriteDouble(v346, dest);
			double v347 = obj.delta;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed64, dest);
			global::ProtoBuf.ProtoWriter.WriteDouble(v347, dest);
			int v348 = obj.skipCost;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v348, dest);
			int v349 = obj.skipRewardItemId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v349, dest);
			int v350 = obj.skipRewardItemQuantity;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v350, dest);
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
					obj.questId = source.ReadInt32();
					continue;
				}
				case 2:
				{
					obj.taskIndex = source.ReadInt32();
					continue;
				}
				case 3:
				{
					obj.action = source.ReadString();
					continue;
				}
				case 4:
				{
					global::System.Collections.Generic.List<global::Belsavel.Core.GameContext.QuestCriterionMessage> list351 = new global::System.Collections.Generic.List<global::Belsavel.Core.GameContext.QuestCriterionMessage>();
					int fieldNumber352 = source.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token353 = global::ProtoBuf.ProtoReader.StartSubItem(source);
						global::Belsavel.Core.GameContext.QuestCriterionMessage item353 = Read((global::Belsavel.Core.GameContext.QuestCriterionMessage)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token353, source);
						list351.Add(item353);
					} while (source.TryReadFieldHeader(fieldNumber352));
					obj.criteria = list351.ToArray();
					continue;
				}
				case 5:
				{
					obj.value = source.ReadDouble();
					continue;
				}
				case 6:
				{
					obj.delta = source.ReadDouble();
					continue;
				}
				case 7:
				{
					obj.skipCost = source.ReadInt32();
					continue;
				}
				case 8:
				{
					obj.skipRewardItemId = source.ReadInt32();
					continue;
				}
				case 9:
				{
					obj.skipRewardItemQuantity = source.ReadInt32();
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
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage v354 = obj.ChangeEventMessage;
			if (v354 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token355 = global::ProtoBuf.ProtoWriter.StartSubItem(v354, dest);
				Write(v354, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token355, dest);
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
				case 1:
				{
					global::ProtoBuf.SubItemToken token356 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage item356 = Read(obj.ChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token356, source);
					obj.ChangeEventMessage = item356;
					continue;
				}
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
			global::Belsavel.DisplayNotice.DisplayNoticeMessage v357 = obj.displayNotice;
			if (v357 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token358 = global::ProtoBuf.ProtoWriter.StartSubItem(v357, dest);
				Write(v357, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token358, dest);
			}
			string v359 = obj.headerText;
			if (v359 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v359, dest);
			}
			string v360 = obj.text;
			if (v360 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v360, dest);
			}
			string v361 = obj.buttonText;
			if (v361 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v361, dest);
			}
			string v362 = obj.image;
			if (v362 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v362, dest);
			}
			string v363 = obj.buttonImage;
			if (v363 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v363, dest);
			}
			string v364 = obj.backgroundImage;
			if (v364 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v364, dest);
			}
			string v365 = obj.url;
			if (v365 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v365, dest);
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
					global::ProtoBuf.SubItemToken token366 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.DisplayNotice.DisplayNoticeMessage item366 = Read(obj.displayNotice, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token366, source);
					obj.displayNotice = item366;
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
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage v367 = obj.ChangeEventMessage;
			if (v367 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token368 = global::ProtoBuf.ProtoWriter.StartSubItem(v367, dest);
				Write(v367, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token368, dest);
			}
			int v369 = obj.sourceId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v369, dest);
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
				case 1:
				{
					global::ProtoBuf.SubItemToken token370 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage item370 = Read(obj.ChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token370, source);
					obj.ChangeEventMessage = item370;
					continue;
				}
				case 2:
				{
					obj.sourceId = source.ReadInt32();
					continue;
				}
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
			string v371 = obj.requestId;
			if (v371 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v371, dest);
			}
			bool v372 = obj.hasAcceptedRequest;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(v372, dest);
			string v373 = obj.senderAccountId;
			if (v373 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v373, dest);
			}
			string v374 = obj.senderProfileId;
			if (v374 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v374, dest);
			}
			string v375 = obj.senderName;
			if (v375 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v375, dest);
			}
			int v376 = obj.itemId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v376, dest);
			int v377 = obj.itemQuantity;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v377, dest);
			int v378 = obj.receivedTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v378, dest);
			string v379 = obj.senderFbuid;
			if (v379 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v379, dest);
			}
			string v380 = obj.facebookName;
			if (v380 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v380, dest);
			}
			int v381 = obj.senderLevel;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v381, dest);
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
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage v382 = obj.ChangeEventMessage;
			if (v382 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token383 = global::ProtoBuf.ProtoWriter.StartSubItem(v382, dest);
				Write(v382, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token383, dest);
			}
			int v384 = obj.worldEventId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v384, dest);
			global::Belsavel.WorldEvent.WorldEventItemRewardMessage v385 = obj.itemReward;
			if (v385 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token386 = global::ProtoBuf.ProtoWriter.StartSubItem(v385, dest);
				Write(v385, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token386, dest);
			}
			int v387 = obj.threshold;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v387, dest);
			int v388 = obj.userCount;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v388, dest);
			bool v389 = obj.forCommunity;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(v389, dest);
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
					global::ProtoBuf.SubItemToken token390 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage item390 = Read(obj.ChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token390, source);
					obj.ChangeEventMessage = item390;
					continue;
				}
				case 2:
				{
					obj.worldEventId = source.ReadInt32();
					continue;
				}
				case 3:
				{
					global::ProtoBuf.SubItemToken token391 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.WorldEvent.WorldEventItemRewardMessage item391 = Read(obj.itemReward, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token391, source);
					obj.itemReward = item391;
					continue;
				}
				case 4:
				{
					obj.threshold = source.ReadInt32();
					continue;
				}
				case 5:
				{
					obj.userCount = source.ReadInt32();
					continue;
				}
				case 6:
				{
					obj.forCommunity = source.ReadBoolean();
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
			global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage v392 = obj.displayStrings;
			if (v392 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token393 = global::ProtoBuf.ProtoWriter.StartSubItem(v392, dest);
				Write(v392, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token393, dest);
			}
			global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage v394 = obj.iconNames;
			if (v394 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token395 = global::ProtoBuf.ProtoWriter.StartSubItem(v394, dest);
				Write(v394, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token395, dest);
			}
			global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage v396 = obj.images;
			if (v396 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token397 = global::ProtoBuf.ProtoWriter.StartSubItem(v396, dest);
				Write(v396, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token397, dest);
			}
			global::Belsavel.ReplayEvent.ReplayEventDisplayInfoHelpListMessage v398 = obj.tokenInfo;
			if (v398 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token399 = global::ProtoBuf.ProtoWriter.StartSubItem(v398, dest);
				Write(v398, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token399, dest);
			}
			global::Belsavel.ReplayEvent.ReplayEventDisplayInfoHelpListMessage v400 = obj.leaderboardInfo;
			if (v400 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token401 = global::ProtoBuf.ProtoWriter.StartSubItem(v400, dest);
				Write(v400, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token401, dest);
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
					global::ProtoBuf.SubItemToken token402 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage item402 = Read(obj.displayStrings, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token402, source);
					obj.displayStrings = item402;
					continue;
				}
				case 2:
				{
					global::ProtoBuf.SubItemToken token403 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage item403 = Read(obj.iconNames, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token403, source);
					obj.iconNames = item403;
					continue;
				}
				case 3:
				{
					global::ProtoBuf.SubItemToken token404 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage item404 = Read(obj.images, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token404, source);
					obj.images = item404;
					continue;
				}
				case 4:
				{
					global::ProtoBuf.SubItemToken token405 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.ReplayEvent.ReplayEventDisplayInfoHelpListMessage item405 = Read(obj.tokenInfo, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token405, source);
					obj.tokenInfo = item405;
					continue;
				}
				case 5:
				{
					global::ProtoBuf.SubItemToken token406 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.ReplayEvent.ReplayEventDisplayInfoHelpListMessage item406 = Read(obj.leaderboardInfo, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token406, source);
					obj.leaderboardInfo = item406;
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
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage v407 = obj.ChangeEventMessage;
			if (v407 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token408 = global::ProtoBuf.ProtoWriter.StartSubItem(v407, dest);
				Write(v407, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token408, dest);
			}
			int v409 = obj.eventId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v409, dest);
			int v410 = obj.startTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v410, dest);
			int v411 = obj.bonusAmount;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v411, dest);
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
					global::ProtoBuf.SubItemToken token412 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage item412 = Read(obj.ChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token412, source);
					obj.ChangeEventMessage = item412;
					continue;
				}
				case 2:
				{
					obj.eventId = source.ReadInt32();
					continue;
				}
				case 3:
				{
					obj.startTime = source.ReadInt32();
					continue;
				}
				case 4:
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
			global::Belsavel.Core.ChangeEvents.ChangeEventMessage v413 = obj.ChangeEventMessage;
			if (v413 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token414 = global::ProtoBuf.ProtoWriter.StartSubItem(v413, dest);
				Write(v413, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token414, dest);
			}
			int v415 = obj.week;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v415, dest);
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
				case 1:
				{
					global::ProtoBuf.SubItemToken token416 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.ChangeEvents.ChangeEventMessage item416 = Read(obj.ChangeEventMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token416, source);
					obj.ChangeEventMessage = item416;
					continue;
				}
				case 2:
				{
					obj.week = source.ReadInt32();
					continue;
				}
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
