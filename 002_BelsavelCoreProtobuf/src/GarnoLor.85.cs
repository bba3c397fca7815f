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
					global::ProtoBuf.SubItemToken token731 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.API.RequestMessage item731 = Read(obj.RequestMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token731, source);
					obj.RequestMessage = item731;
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
					global::ProtoBuf.SubItemToken token732 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.GameContext.UserProgressMessage item732 = Read(obj.progress, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token732, source);
					obj.progress = item732;
					continue;
				}
				case 15:
				{
					global::ProtoBuf.SubItemToken token733 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.GameContext.UserSettingsMessage item733 = Read(obj.settings, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token733, source);
					obj.settings = item733;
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
					global::System.Collections.Generic.List<string> list734 = obj.unlockedItemIds ?? new global::System.Collections.Generic.List<string>();
					int fieldNumber735 = source.FieldNumber;
					do
					{
						list734.Add(source.ReadString());
					} while (source.TryReadFieldHeader(fieldNumber735));
					obj.unlockedItemIds = list734;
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
					global::ProtoBuf.SubItemToken token736 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.GameContext.UserInfoMessage item736 = Read(obj.userInfo, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token736, source);
					obj.userInfo = item736;
					continue;
				}
				case 2:
				{
					global::ProtoBuf.SubItemToken token737 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.GameContext.PuzzleUserInfoMessage item737 = Read(obj.puzzleUserInfo, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token737, source);
					obj.puzzleUserInfo = item737;
					continue;
				}
				case 3:
				{
					obj.numberOfTimesDeclinedFBConnect = source.ReadInt32();
					continue;
				}
				case 4:
				{
					global::ProtoBuf.SubItemToken token738 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Game.ThirdPartyUserDataMessage item738 = Read(obj.thirdPartyUserData, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token738, source);
					obj.thirdPartyUserData = item738;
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
					global::ProtoBuf.SubItemToken token739 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage item739 = Read(obj.normalTiles, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token739, source);
					obj.normalTiles = item739;
					continue;
				}
				case 2:
				{
					global::ProtoBuf.SubItemToken token740 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage item740 = Read(obj.rowBlasterTiles, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token740, source);
					obj.rowBlasterTiles = item740;
					continue;
				}
				case 3:
				{
					global::ProtoBuf.SubItemToken token741 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage item741 = Read(obj.columnBlasterTiles, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token741, source);
					obj.columnBlasterTiles = item741;
					continue;
				}
				case 4:
				{
					global::ProtoBuf.SubItemToken token742 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage item742 = Read(obj.crossBlasterTiles, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token742, source);
					obj.crossBlasterTiles = item742;
					continue;
				}
				case 5:
				{
					global::ProtoBuf.SubItemToken token743 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage item743 = Read(obj.bombTiles, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token743, source);
					obj.bombTiles = item743;
					continue;
				}
				case 6:
				{
					obj.typeDestroyerTile = source.ReadString();
					continue;
				}
				case 7:
				{
					global::ProtoBuf.SubItemToken token744 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage item744 = Read(obj.propertyTiles, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token744, source);
					obj.propertyTiles = item744;
					continue;
				}
				case 8:
				{
					global::ProtoBuf.SubItemToken token745 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage item745 = Read(obj.blasterExplodeArmParticles, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token745, source);
					obj.blasterExplodeArmParticles = item745;
					continue;
				}
				case 9:
				{
					global::ProtoBuf.SubItemToken token746 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage item746 = Read(obj.blasterExplodeCenterParticles, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token746, source);
					obj.blasterExplodeCenterParticles = item746;
					continue;
				}
				case 10:
				{
					global::ProtoBuf.SubItemToken token747 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage item747 = Read(obj.bombExplodeParticles, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token747, source);
					obj.bombExplodeParticles = item747;
					continue;
				}
				case 11:
				{
					global::ProtoBuf.SubItemToken token748 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage item748 = Read(obj.blasterSquishCenterParticles, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token748, source);
					obj.blasterSquishCenterParticles = item748;
					continue;
				}
				case 12:
				{
					global::ProtoBuf.SubItemToken token749 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage item749 = Read(obj.vortexColoredTiles, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token749, source);
					obj.vortexColoredTiles = item749;
					continue;
				}
				case 13:
				{
					global::ProtoBuf.SubItemToken token750 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage item750 = Read(obj.vortexTileSlotPropertyTiles, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token750, source);
					obj.vortexTileSlotPropertyTiles = item750;
					continue;
				}
				case 14:
				{
					global::ProtoBuf.SubItemToken token751 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage item751 = Read(obj.blasterTileMaterial, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token751, source);
					obj.blasterTileMaterial = item751;
					continue;
				}
				case 15:
				{
					obj.blasterTilePrefabName = source.ReadString();
					continue;
				}
				case 16:
				{
					global::ProtoBuf.SubItemToken token752 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage item752 = Read(obj.bombTileMaterial, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token752, source);
					obj.bombTileMaterial = item752;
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
			string v753 = obj.testCaseId;
			if (v753 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v753, dest);
			}
			global::Belsavel.PerformanceTracking.ChangeEvents.LoadTimeEventMessage v754 = obj.loadTimeMessage;
			if (v754 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token755 = global::ProtoBuf.ProtoWriter.StartSubItem(v754, dest);
				Write(v754, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token755, dest);
			}
			global::Belsavel.Test.ObjectLoggerResultsMessage v756 = obj.objectLoggerResultsMessage;
			if (v756 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token757 = global::ProtoBuf.ProtoWriter.StartSubItem(v756, dest);
				Write(v756, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token757, dest);
			}
			global::Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage v758 = obj.fpsMessage;
			if (v758 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token759 = global::ProtoBuf.ProtoWriter.StartSubItem(v758, dest);
				Write(v758, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token759, dest);
			}
			global::Belsavel.PerformanceTracking.ChangeEvents.StallSampleMessage v760 = obj.stallsMessage;
			if (v760 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token761 = global::ProtoBuf.ProtoWriter.StartSubItem(v760, dest);
				Write(v760, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token761, dest);
			}
			global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage v762 = obj.dialogShowTimeMessage;
			if (v762 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token763 = global::ProtoBuf.ProtoWriter.StartSubItem(v762, dest);
				Write(v762, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token763, dest);
			}
			double v764 = obj.memoryUseDelta;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed64, dest);
			global::ProtoBuf.ProtoWriter.WriteDouble(v764, dest);
		}

		// Key 343: Belsavel.Ads.PromotionAdMenuMessage.
		private static void Write(global::Belsavel.Ads.PromotionAdMenuMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Ads.PromotionAdMenuMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Ads.PromotionAdMenuMessage), ((object)obj).GetType());
			}
			global::Belsavel.Ads.PromotionAdMenuItemMessage[] v765 = obj.ads;
			if (v765 != null)
			{
				foreach (global::Belsavel.Ads.PromotionAdMenuItemMessage e766 in v765)
				{
					if (e766 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token767 = global::ProtoBuf.ProtoWriter.StartSubItem(e766, dest);
					Write(e766, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token767, dest);
				}
			}
			int v768 = obj.animationRepeatDelay;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v768, dest);
			float v769 = obj.nextFrameInterval;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(v769, dest);
			string[] v770 = obj.animationFrames;
			if (v770 != null)
			{
				foreach (string e771 in v770)
				{
					if (e771 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(e771, dest);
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
			string v772 = obj.appId;
			if (v772 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v772, dest);
			}
			string v773 = obj.clientSecurityToken;
			if (v773 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v773, dest);
			}
			string v774 = obj.userId;
			if (v774 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v774, dest);
			}
			int v775 = obj.bucketId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v775, dest);
			int v776 = obj.conditionGroupId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v776, dest);
			global::System.Collections.Generic.List<global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage> v777 = obj.limiter;
			if (v777 != null)
			{
				foreach (global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage e778 in v777)
				{
					if (e778 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token779 = global::ProtoBuf.ProtoWriter.StartSubItem(e778, dest);
					Write(e778, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token779, dest);
				}
			}
			global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceIdToSequenceDictionaryMessage v780 = obj.sequences;
			if (v780 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token781 = global::ProtoBuf.ProtoWriter.StartSubItem(v780, dest);
				Write(v780, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token781, dest);
			}
			global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceDictionaryMessage v782 = obj.placements;
			if (v782 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token783 = global::ProtoBuf.ProtoWriter.StartSubItem(v782, dest);
				Write(v782, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token783, dest);
			}
		}

		// Key 419: Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage.
		private static void Write(global::Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage), ((object)obj).GetType());
			}
			global::Belsavel.Core.API.RequestMessage v784 = obj.RequestMessage;
			if (v784 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token785 = global::ProtoBuf.ProtoWriter.StartSubItem(v784, dest);
				Write(v784, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token785, dest);
			}
			global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage v786 = obj.socialIds;
			if (v786 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token787 = global::ProtoBuf.ProtoWriter.StartSubItem(v786, dest);
				Write(v786, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token787, dest);
			}
			string v788 = obj.apiVersion;
			if (v788 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v788, dest);
			}
		}

		// Key 478: Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDataMessage.
		private static void Write(global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDataMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDataMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDataMessage), ((object)obj).GetType());
			}
			int v789 = obj.placementId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v789, dest);
			int v790 = obj.balance;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v790, dest);
		}

		// Key 566: Belsavel.Game.TutorialComponentDialogMessage.
		private static void Write(global::Belsavel.Game.TutorialComponentDialogMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Game.TutorialComponentDialogMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.TutorialComponentDialogMessage), ((object)obj).GetType());
			}
			global::Belsavel.Game.TutorialContentType v791 = obj.contentType;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32((int)v791, dest);
			int v792 = obj.portraitX;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v792, dest);
			int v793 = obj.portraitY;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v793, dest);
			int v794 = obj.retinaPortraitX;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v794, dest);
			int v795 = obj.retinaPortraitY;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v795, dest);
			int v796 = obj.tabletLandscapeX;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v796, dest);
			int v797 = obj.tabletLandscapeY;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v797, dest);
			int v798 = obj.tabletPortraitX;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v798, dest);
			int v799 = obj.tabletPortraitY;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v799, dest);
			string v800 = obj.text;
			if (v800 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v800, dest);
			}
			string v801 = obj.headerText;
			if (v801 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v801, dest);
			}
			string v802 = obj.dialogVideo;
			if (v802 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v802, dest);
			}
			global::System.Collections.Generic.List<string> v803 = obj.dialogSequenceImages;
			if (v803 != null)
			{
				foreach (string e804 in v803)
				{
					if (e804 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(e804, dest);
				}
			}
		}
	}
}
