namespace Belsavel.Core.Protobuf
{
	/// <summary>
	/// Writers and readers for keys 391 to 566: each field in ascending number, in
	/// the encoding protobuf-net gives its declared type (scalars as varints or fixed, nested messages as
	/// length-prefixed sub-items, enums by number, lists one header per element).
	/// </summary>
	public sealed partial class GarnoLor : global::ProtoBuf.Meta.TypeModel
	{
		// Key 391: Belsavel.Puzzle.SaveEditedLevelDataMessage.
		private static global::Belsavel.Puzzle.SaveEditedLevelDataMessage Read(global::Belsavel.Puzzle.SaveEditedLevelDataMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Puzzle.SaveEditedLevelDataMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token538 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.API.RequestMessage item538 = Read(obj.RequestMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token538, source);
					obj.RequestMessage = item538;
					continue;
				}
				case 2:
				{
					obj.levelId = source.ReadInt32();
					continue;
				}
				case 3:
				{
					obj.levelJson = global::ProtoBuf.ProtoReader.AppendBytes(null, source);
					continue;
				}
				case 4:
				{
					obj.name = source.ReadString();
					continue;
				}
				case 5:
				{
					obj.comments = source.ReadString();
					continue;
				}
				case 6:
				{
					obj.resourceAmount = source.ReadInt32();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Puzzle.SaveEditedLevelDataMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 472: Belsavel.Core.GameContext.UserInfoMessage.
		private static global::Belsavel.Core.GameContext.UserInfoMessage Read(global::Belsavel.Core.GameContext.UserInfoMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Core.GameContext.UserInfoMessage();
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
					obj.mobId = source.ReadString();
					continue;
				}
				case 3:
				{
					obj.name = source.ReadString();
					continue;
				}
				case 4:
				{
					obj.accountName = source.ReadString();
					continue;
				}
				case 5:
				{
					obj.level = source.ReadInt32();
					continue;
				}
				case 6:
				{
					obj.experience_DEPRECATED = source.ReadInt32();
					continue;
				}
				case 7:
				{
					obj.energy = source.ReadInt32();
					continue;
				}
				case 8:
				{
					obj.maxEnergy = source.ReadInt32();
					continue;
				}
				case 9:
				{
					obj.cash = source.ReadInt32();
					continue;
				}
				case 10:
				{
					obj.cash2 = source.ReadInt32();
					continue;
				}
				case 11:
				{
					obj.favorAmount = source.ReadInt32();
					continue;
				}
				case 12:
				{
					obj.facebookId = source.ReadString();
					continue;
				}
				case 13:
				{
					obj.avatar = source.ReadString();
					continue;
				}
				case 14:
				{
					global::ProtoBuf.SubItemToken token539 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.GameContext.UserProgressMessage item539 = Read(obj.progress, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token539, source);
					obj.progress = item539;
					continue;
				}
				case 15:
				{
					global::ProtoBuf.SubItemToken token540 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.GameContext.UserSettingsMessage item540 = Read(obj.settings, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token540, source);
					obj.settings = item540;
					continue;
				}
				case 16:
				{
					obj.serverTime = source.ReadInt32();
					continue;
				}
				case 17:
				{
					obj.energyLastCheckpoint = source.ReadInt32();
					continue;
				}
				case 18:
				{
					obj.happiness = source.ReadInt32();
					continue;
				}
				case 19:
				{
					global::System.Collections.Generic.List<string> list541 = obj.unlockedItemIds ?? new global::System.Collections.Generic.List<string>();
					int fieldNumber542 = source.FieldNumber;
					do
					{
						list541.Add(source.ReadString());
					} while (source.TryReadFieldHeader(fieldNumber542));
					obj.unlockedItemIds = list541;
					continue;
				}
				case 20:
				{
					obj.cashLastCheckpoint = source.ReadInt64();
					continue;
				}
				case 21:
				{
					obj.isPayer = source.ReadBoolean();
					continue;
				}
				case 22:
				{
					obj.source = source.ReadInt32();
					continue;
				}
				case 23:
				{
					obj.experience = source.ReadInt64();
					continue;
				}
				case 24:
				{
					obj.lastPurchaseTime = source.ReadInt32();
					continue;
				}
				case 25:
				{
					obj.createdTime = source.ReadInt64();
					continue;
				}
				case 50:
				{
					obj.isTestingUser = source.ReadBoolean();
					continue;
				}
				case 100:
				{
					obj.receivedFbInitialLoginBonus = source.ReadBoolean();
					continue;
				}
				case 101:
				{
					obj.loggedInToFbAtLeastOnce = source.ReadBoolean();
					continue;
				}
				case 110:
				{
					obj.interstitialAdsNextAvailableTimestamp = source.ReadInt64();
					continue;
				}
				case 111:
				{
					obj.interstitialAdsLastSeenDayTimestamp = source.ReadInt64();
					continue;
				}
				case 112:
				{
					obj.interstitialAdsViewCountToday = source.ReadInt32();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Core.GameContext.UserInfoMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 515: Belsavel.Game.AppUserInfoMessage.
		private static global::Belsavel.Game.AppUserInfoMessage Read(global::Belsavel.Game.AppUserInfoMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Game.AppUserInfoMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token543 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.GameContext.UserInfoMessage item543 = Read(obj.userInfo, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token543, source);
					obj.userInfo = item543;
					continue;
				}
				case 2:
				{
					global::ProtoBuf.SubItemToken token544 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.GameContext.PuzzleUserInfoMessage item544 = Read(obj.puzzleUserInfo, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token544, source);
					obj.puzzleUserInfo = item544;
					continue;
				}
				case 3:
				{
					obj.numberOfTimesDeclinedFBConnect = source.ReadInt32();
					continue;
				}
				case 4:
				{
					global::ProtoBuf.SubItemToken token545 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Game.ThirdPartyUserDataMessage item545 = Read(obj.thirdPartyUserData, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token545, source);
					obj.thirdPartyUserData = item545;
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Game.AppUserInfoMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 561: Belsavel.Game.TileToPrefabMapMessage.
		private static global::Belsavel.Game.TileToPrefabMapMessage Read(global::Belsavel.Game.TileToPrefabMapMessage obj, global::ProtoBuf.ProtoReader source)
		{
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (obj == null)
				{
					obj = new global::Belsavel.Game.TileToPrefabMapMessage();
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					global::ProtoBuf.SubItemToken token546 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage item546 = Read(obj.normalTiles, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token546, source);
					obj.normalTiles = item546;
					continue;
				}
				case 2:
				{
					global::ProtoBuf.SubItemToken token547 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage item547 = Read(obj.rowBlasterTiles, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token547, source);
					obj.rowBlasterTiles = item547;
					continue;
				}
				case 3:
				{
					global::ProtoBuf.SubItemToken token548 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage item548 = Read(obj.columnBlasterTiles, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token548, source);
					obj.columnBlasterTiles = item548;
					continue;
				}
				case 4:
				{
					global::ProtoBuf.SubItemToken token549 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage item549 = Read(obj.crossBlasterTiles, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token549, source);
					obj.crossBlasterTiles = item549;
					continue;
				}
				case 5:
				{
					global::ProtoBuf.SubItemToken token550 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage item550 = Read(obj.bombTiles, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token550, source);
					obj.bombTiles = item550;
					continue;
				}
				case 6:
				{
					obj.typeDestroyerTile = source.ReadString();
					continue;
				}
				case 7:
				{
					global::ProtoBuf.SubItemToken token551 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage item551 = Read(obj.propertyTiles, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token551, source);
					obj.propertyTiles = item551;
					continue;
				}
				case 8:
				{
					global::ProtoBuf.SubItemToken token552 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage item552 = Read(obj.blasterExplodeArmParticles, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token552, source);
					obj.blasterExplodeArmParticles = item552;
					continue;
				}
				case 9:
				{
					global::ProtoBuf.SubItemToken token553 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage item553 = Read(obj.blasterExplodeCenterParticles, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token553, source);
					obj.blasterExplodeCenterParticles = item553;
					continue;
				}
				case 10:
				{
					global::ProtoBuf.SubItemToken token554 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage item554 = Read(obj.bombExplodeParticles, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token554, source);
					obj.bombExplodeParticles = item554;
					continue;
				}
				case 11:
				{
					global::ProtoBuf.SubItemToken token555 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage item555 = Read(obj.blasterSquishCenterParticles, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token555, source);
					obj.blasterSquishCenterParticles = item555;
					continue;
				}
				case 12:
				{
					global::ProtoBuf.SubItemToken token556 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage item556 = Read(obj.vortexColoredTiles, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token556, source);
					obj.vortexColoredTiles = item556;
					continue;
				}
				case 13:
				{
					global::ProtoBuf.SubItemToken token557 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage item557 = Read(obj.vortexTileSlotPropertyTiles, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token557, source);
					obj.vortexTileSlotPropertyTiles = item557;
					continue;
				}
				case 14:
				{
					global::ProtoBuf.SubItemToken token558 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage item558 = Read(obj.blasterTileMaterial, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token558, source);
					obj.blasterTileMaterial = item558;
					continue;
				}
				case 15:
				{
					obj.blasterTilePrefabName = source.ReadString();
					continue;
				}
				case 16:
				{
					global::ProtoBuf.SubItemToken token559 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage item559 = Read(obj.bombTileMaterial, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token559, source);
					obj.bombTileMaterial = item559;
					continue;
				}
				case 17:
				{
					obj.bombTilePrefabName = source.ReadString();
					continue;
				}
				default:
					source.SkipField();
					continue;
				}
			}
			if (obj == null)
			{
				obj = new global::Belsavel.Game.TileToPrefabMapMessage();
				global::ProtoBuf.ProtoReader.NoteObject(obj, source);
			}
			return obj;
		}

		// Key 330: Belsavel.Test.PerformanceTestResultsMessage.
		private static void Write(global::Belsavel.Test.PerformanceTestResultsMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Test.PerformanceTestResultsMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Test.PerformanceTestResultsMessage), ((object)obj).GetType());
			}
			string v560 = obj.testCaseId;
			if (v560 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v560, dest);
			}
			global::Belsavel.PerformanceTracking.ChangeEvents.LoadTimeEventMessage v561 = obj.loadTimeMessage;
			if (v561 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token562 = global::ProtoBuf.ProtoWriter.StartSubItem(v561, dest);
				Write(v561, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token562, dest);
			}
			global::Belsavel.Test.ObjectLoggerResultsMessage v563 = obj.objectLoggerResultsMessage;
			if (v563 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token564 = global::ProtoBuf.ProtoWriter.StartSubItem(v563, dest);
				Write(v563, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token564, dest);
			}
			global::Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage v565 = obj.fpsMessage;
			if (v565 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token566 = global::ProtoBuf.ProtoWriter.StartSubItem(v565, dest);
				Write(v565, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token566, dest);
			}
			global::Belsavel.PerformanceTracking.ChangeEvents.StallSampleMessage v567 = obj.stallsMessage;
			if (v567 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token568 = global::ProtoBuf.ProtoWriter.StartSubItem(v567, dest);
				Write(v567, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token568, dest);
			}
			global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage v569 = obj.dialogShowTimeMessage;
			if (v569 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token570 = global::ProtoBuf.ProtoWriter.StartSubItem(v569, dest);
				Write(v569, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token570, dest);
			}
			double v571 = obj.memoryUseDelta;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed64, dest);
			global::ProtoBuf.ProtoWriter.WriteDouble(v571, dest);
		}

		// Key 343: Belsavel.Ads.PromotionAdMenuMessage.
		private static void Write(global::Belsavel.Ads.PromotionAdMenuMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Ads.PromotionAdMenuMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Ads.PromotionAdMenuMessage), ((object)obj).GetType());
			}
			global::Belsavel.Ads.PromotionAdMenuItemMessage[] v572 = obj.ads;
			if (v572 != null)
			{
				foreach (global::Belsavel.Ads.PromotionAdMenuItemMessage e573 in v572)
				{
					if (e573 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token574 = global::ProtoBuf.ProtoWriter.StartSubItem(e573, dest);
					Write(e573, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token574, dest);
				}
			}
			int v575 = obj.animationRepeatDelay;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v575, dest);
			float v576 = obj.nextFrameInterval;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(v576, dest);
			string[] v577 = obj.animationFrames;
			if (v577 != null)
			{
				foreach (string e578 in v577)
				{
					if (e578 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(e578, dest);
				}
			}
		}

		// Key 379: Belsavel.RewardedVideoAds.RewardedVideoAdsConfigMessage.
		private static void Write(global::Belsavel.RewardedVideoAds.RewardedVideoAdsConfigMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.RewardedVideoAds.RewardedVideoAdsConfigMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.RewardedVideoAds.RewardedVideoAdsConfigMessage), ((object)obj).GetType());
			}
			string v579 = obj.appId;
			if (v579 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v579, dest);
			}
			string v580 = obj.clientSecurityToken;
			if (v580 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v580, dest);
			}
			string v581 = obj.userId;
			if (v581 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v581, dest);
			}
			int v582 = obj.bucketId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v582, dest);
			int v583 = obj.conditionGroupId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v583, dest);
			global::System.Collections.Generic.List<global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage> v584 = obj.limiter;
			if (v584 != null)
			{
				foreach (global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage e585 in v584)
				{
					if (e585 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token586 = global::ProtoBuf.ProtoWriter.StartSubItem(e585, dest);
					Write(e585, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token586, dest);
				}
			}
			global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceIdToSequenceDictionaryMessage v587 = obj.sequences;
			if (v587 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token588 = global::ProtoBuf.ProtoWriter.StartSubItem(v587, dest);
				Write(v587, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token588, dest);
			}
			global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceDictionaryMessage v589 = obj.placements;
			if (v589 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token590 = global::ProtoBuf.ProtoWriter.StartSubItem(v589, dest);
				Write(v589, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token590, dest);
			}
		}

		// Key 419: Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage.
		private static void Write(global::Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage), ((object)obj).GetType());
			}
			global::Belsavel.Core.API.RequestMessage v591 = obj.RequestMessage;
			if (v591 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token592 = global::ProtoBuf.ProtoWriter.StartSubItem(v591, dest);
				Write(v591, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token592, dest);
			}
			global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage v593 = obj.socialIds;
			if (v593 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token594 = global::ProtoBuf.ProtoWriter.StartSubItem(v593, dest);
				Write(v593, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token594, dest);
			}
			string v595 = obj.apiVersion;
			if (v595 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v595, dest);
			}
		}

		// Key 478: Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDataMessage.
		private static void Write(global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDataMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDataMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDataMessage), ((object)obj).GetType());
			}
			int v596 = obj.placementId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v596, dest);
			int v597 = obj.balance;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v597, dest);
		}

		// Key 566: Belsavel.Game.TutorialComponentDialogMessage.
		private static void Write(global::Belsavel.Game.TutorialComponentDialogMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Game.TutorialComponentDialogMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.TutorialComponentDialogMessage), ((object)obj).GetType());
			}
			global::Belsavel.Game.TutorialContentType v598 = obj.contentType;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32((int)v598, dest);
			int v599 = obj.portraitX;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v599, dest);
			int v600 = obj.portraitY;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v600, dest);
			int v601 = obj.retinaPortraitX;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v601, dest);
			int v602 = obj.retinaPortraitY;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v602, dest);
			int v603 = obj.tabletLandscapeX;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v603, dest);
			int v604 = obj.tabletLandscapeY;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v604, dest);
			int v605 = obj.tabletPortraitX;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v605, dest);
			int v606 = obj.tabletPortraitY;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v606, dest);
			string v607 = obj.text;
			if (v607 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v607, dest);
			}
			string v608 = obj.headerText;
			if (v608 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v608, dest);
			}
			string v609 = obj.dialogVideo;
			if (v609 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v609, dest);
			}
			global::System.Collections.Generic.List<string> v610 = obj.dialogSequenceImages;
			if (v610 != null)
			{
				foreach (string e611 in v610)
				{
					if (e611 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(e611, dest);
				}
			}
		}
	}
}
