namespace Belsavel.Core.Protobuf
{
	/// <summary>
	/// Readers for keys 391, 472, 515 and 561 and writers for keys 330, 343, 379, 419, 478 and 566, the
	/// halves the other pieces lack: each field in ascending number, in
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
					global::ProtoBuf.SubItemToken token742 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.API.RequestMessage item742 = Read(obj.RequestMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token742, source);
					obj.RequestMessage = item742;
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
					global::ProtoBuf.SubItemToken token743 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.GameContext.UserProgressMessage item743 = Read(obj.progress, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token743, source);
					obj.progress = item743;
					continue;
				}
				case 15:
				{
					global::ProtoBuf.SubItemToken token744 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.GameContext.UserSettingsMessage item744 = Read(obj.settings, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token744, source);
					obj.settings = item744;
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
					global::System.Collections.Generic.List<string> list745 = obj.unlockedItemIds ?? new global::System.Collections.Generic.List<string>();
					int fieldNumber746 = source.FieldNumber;
					do
					{
						list745.Add(source.ReadString());
					} while (source.TryReadFieldHeader(fieldNumber746));
					obj.unlockedItemIds = list745;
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
					global::ProtoBuf.SubItemToken token747 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.GameContext.UserInfoMessage item747 = Read(obj.userInfo, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token747, source);
					obj.userInfo = item747;
					continue;
				}
				case 2:
				{
					global::ProtoBuf.SubItemToken token748 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.GameContext.PuzzleUserInfoMessage item748 = Read(obj.puzzleUserInfo, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token748, source);
					obj.puzzleUserInfo = item748;
					continue;
				}
				case 3:
				{
					obj.numberOfTimesDeclinedFBConnect = source.ReadInt32();
					continue;
				}
				case 4:
				{
					global::ProtoBuf.SubItemToken token749 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Game.ThirdPartyUserDataMessage item749 = Read(obj.thirdPartyUserData, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token749, source);
					obj.thirdPartyUserData = item749;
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
					global::ProtoBuf.SubItemToken token750 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage item750 = Read(obj.normalTiles, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token750, source);
					obj.normalTiles = item750;
					continue;
				}
				case 2:
				{
					global::ProtoBuf.SubItemToken token751 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage item751 = Read(obj.rowBlasterTiles, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token751, source);
					obj.rowBlasterTiles = item751;
					continue;
				}
				case 3:
				{
					global::ProtoBuf.SubItemToken token752 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage item752 = Read(obj.columnBlasterTiles, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token752, source);
					obj.columnBlasterTiles = item752;
					continue;
				}
				case 4:
				{
					global::ProtoBuf.SubItemToken token753 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage item753 = Read(obj.crossBlasterTiles, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token753, source);
					obj.crossBlasterTiles = item753;
					continue;
				}
				case 5:
				{
					global::ProtoBuf.SubItemToken token754 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage item754 = Read(obj.bombTiles, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token754, source);
					obj.bombTiles = item754;
					continue;
				}
				case 6:
				{
					obj.typeDestroyerTile = source.ReadString();
					continue;
				}
				case 7:
				{
					global::ProtoBuf.SubItemToken token755 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage item755 = Read(obj.propertyTiles, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token755, source);
					obj.propertyTiles = item755;
					continue;
				}
				case 8:
				{
					global::ProtoBuf.SubItemToken token756 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage item756 = Read(obj.blasterExplodeArmParticles, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token756, source);
					obj.blasterExplodeArmParticles = item756;
					continue;
				}
				case 9:
				{
					global::ProtoBuf.SubItemToken token757 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage item757 = Read(obj.blasterExplodeCenterParticles, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token757, source);
					obj.blasterExplodeCenterParticles = item757;
					continue;
				}
				case 10:
				{
					global::ProtoBuf.SubItemToken token758 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage item758 = Read(obj.bombExplodeParticles, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token758, source);
					obj.bombExplodeParticles = item758;
					continue;
				}
				case 11:
				{
					global::ProtoBuf.SubItemToken token759 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage item759 = Read(obj.blasterSquishCenterParticles, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token759, source);
					obj.blasterSquishCenterParticles = item759;
					continue;
				}
				case 12:
				{
					global::ProtoBuf.SubItemToken token760 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage item760 = Read(obj.vortexColoredTiles, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token760, source);
					obj.vortexColoredTiles = item760;
					continue;
				}
				case 13:
				{
					global::ProtoBuf.SubItemToken token761 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage item761 = Read(obj.vortexTileSlotPropertyTiles, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token761, source);
					obj.vortexTileSlotPropertyTiles = item761;
					continue;
				}
				case 14:
				{
					global::ProtoBuf.SubItemToken token762 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage item762 = Read(obj.blasterTileMaterial, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token762, source);
					obj.blasterTileMaterial = item762;
					continue;
				}
				case 15:
				{
					obj.blasterTilePrefabName = source.ReadString();
					continue;
				}
				case 16:
				{
					global::ProtoBuf.SubItemToken token763 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					global::Belsavel.Core.Protobuf.IntToStringDictionaryMessage item763 = Read(obj.bombTileMaterial, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token763, source);
					obj.bombTileMaterial = item763;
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
			string v764 = obj.testCaseId;
			if (v764 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v764, dest);
			}
			global::Belsavel.PerformanceTracking.ChangeEvents.LoadTimeEventMessage v765 = obj.loadTimeMessage;
			if (v765 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token766 = global::ProtoBuf.ProtoWriter.StartSubItem(v765, dest);
				Write(v765, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token766, dest);
			}
			global::Belsavel.Test.ObjectLoggerResultsMessage v767 = obj.objectLoggerResultsMessage;
			if (v767 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token768 = global::ProtoBuf.ProtoWriter.StartSubItem(v767, dest);
				Write(v767, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token768, dest);
			}
			global::Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage v769 = obj.fpsMessage;
			if (v769 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token770 = global::ProtoBuf.ProtoWriter.StartSubItem(v769, dest);
				Write(v769, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token770, dest);
			}
			global::Belsavel.PerformanceTracking.ChangeEvents.StallSampleMessage v771 = obj.stallsMessage;
			if (v771 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token772 = global::ProtoBuf.ProtoWriter.StartSubItem(v771, dest);
				Write(v771, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token772, dest);
			}
			global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage v773 = obj.dialogShowTimeMessage;
			if (v773 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token774 = global::ProtoBuf.ProtoWriter.StartSubItem(v773, dest);
				Write(v773, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token774, dest);
			}
			double v775 = obj.memoryUseDelta;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed64, dest);
			global::ProtoBuf.ProtoWriter.WriteDouble(v775, dest);
		}

		// Key 343: Belsavel.Ads.PromotionAdMenuMessage.
		private static void Write(global::Belsavel.Ads.PromotionAdMenuMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Ads.PromotionAdMenuMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Ads.PromotionAdMenuMessage), ((object)obj).GetType());
			}
			global::Belsavel.Ads.PromotionAdMenuItemMessage[] v776 = obj.ads;
			if (v776 != null)
			{
				foreach (global::Belsavel.Ads.PromotionAdMenuItemMessage e777 in v776)
				{
					if (e777 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token778 = global::ProtoBuf.ProtoWriter.StartSubItem(e777, dest);
					Write(e777, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token778, dest);
				}
			}
			int v779 = obj.animationRepeatDelay;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v779, dest);
			float v780 = obj.nextFrameInterval;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(v780, dest);
			string[] v781 = obj.animationFrames;
			if (v781 != null)
			{
				foreach (string e782 in v781)
				{
					if (e782 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(e782, dest);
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
			string v783 = obj.appId;
			if (v783 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v783, dest);
			}
			string v784 = obj.clientSecurityToken;
			if (v784 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v784, dest);
			}
			string v785 = obj.userId;
			if (v785 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v785, dest);
			}
			int v786 = obj.bucketId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v786, dest);
			int v787 = obj.conditionGroupId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v787, dest);
			global::System.Collections.Generic.List<global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage> v788 = obj.limiter;
			if (v788 != null)
			{
				foreach (global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage e789 in v788)
				{
					if (e789 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token790 = global::ProtoBuf.ProtoWriter.StartSubItem(e789, dest);
					Write(e789, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token790, dest);
				}
			}
			global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceIdToSequenceDictionaryMessage v791 = obj.sequences;
			if (v791 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token792 = global::ProtoBuf.ProtoWriter.StartSubItem(v791, dest);
				Write(v791, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token792, dest);
			}
			global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceDictionaryMessage v793 = obj.placements;
			if (v793 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token794 = global::ProtoBuf.ProtoWriter.StartSubItem(v793, dest);
				Write(v793, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token794, dest);
			}
		}

		// Key 419: Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage.
		private static void Write(global::Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.SocialSignOn.SocialUserProfileRequestMessage), ((object)obj).GetType());
			}
			global::Belsavel.Core.API.RequestMessage v795 = obj.RequestMessage;
			if (v795 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token796 = global::ProtoBuf.ProtoWriter.StartSubItem(v795, dest);
				Write(v795, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token796, dest);
			}
			global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage v797 = obj.socialIds;
			if (v797 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token798 = global::ProtoBuf.ProtoWriter.StartSubItem(v797, dest);
				Write(v797, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token798, dest);
			}
			string v799 = obj.apiVersion;
			if (v799 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v799, dest);
			}
		}

		// Key 478: Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDataMessage.
		private static void Write(global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDataMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDataMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDataMessage), ((object)obj).GetType());
			}
			int v800 = obj.placementId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v800, dest);
			int v801 = obj.balance;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v801, dest);
		}

		// Key 566: Belsavel.Game.TutorialComponentDialogMessage.
		private static void Write(global::Belsavel.Game.TutorialComponentDialogMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Game.TutorialComponentDialogMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.TutorialComponentDialogMessage), ((object)obj).GetType());
			}
			global::Belsavel.Game.TutorialContentType v802 = obj.contentType;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32((int)v802, dest);
			int v803 = obj.portraitX;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v803, dest);
			int v804 = obj.portraitY;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v804, dest);
			int v805 = obj.retinaPortraitX;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v805, dest);
			int v806 = obj.retinaPortraitY;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v806, dest);
			int v807 = obj.tabletLandscapeX;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v807, dest);
			int v808 = obj.tabletLandscapeY;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v808, dest);
			int v809 = obj.tabletPortraitX;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v809, dest);
			int v810 = obj.tabletPortraitY;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(v810, dest);
			string v811 = obj.text;
			if (v811 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v811, dest);
			}
			string v812 = obj.headerText;
			if (v812 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v812, dest);
			}
			string v813 = obj.dialogVideo;
			if (v813 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(v813, dest);
			}
			global::System.Collections.Generic.List<string> v814 = obj.dialogSequenceImages;
			if (v814 != null)
			{
				foreach (string e815 in v814)
				{
					if (e815 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(e815, dest);
				}
			}
		}
	}
}
