/*
 * Converts six message types to and from the protobuf wire format through protobuf-net's
 * ProtoReader and ProtoWriter, adding to GarnoLor's other partial pieces. The four Read methods
 * loop over field headers until the reader reports the end of the current message or sub-item.
 * They create the target object only when the first header arrives, and they skip field numbers
 * they don't handle. Each Write method first rejects subclasses, then writes fields in ascending
 * number. It leaves out null references and null list elements but always writes value-type
 * fields, even when they are zero. Nested messages on both sides are wrapped in
 * StartSubItem/EndSubItem pairs and handled by the matching overload of Read or Write elsewhere in
 * this class.
 */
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
			// A header value of zero or less means the reader has reached the end of the enclosing
			// sub-item or of the stream, so the loop ends there and the method returns whatever it
			// has built.
			int num;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				// The object is created lazily, only once a field arrives, so a caller-supplied
				// instance is merged into rather than replaced.
				if (obj == null)
				{
					obj = new global::Belsavel.Puzzle.SaveEditedLevelDataMessage();
					// Registers the new instance with the reader so reference-tracked data
					// elsewhere in the stream can point back to it; it must happen before any
					// nested read that could refer to it.
					global::ProtoBuf.ProtoReader.NoteObject(obj, source);
				}
				switch (num)
				{
				case 1:
				{
					// The token limits the reader to the length prefix of this nested message, so
					// the nested Read loop stops at its end rather than running into the outer
					// fields.
					global::ProtoBuf.SubItemToken token742 = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// Passing the current RequestMessage merges incoming fields into it; if it is
					// null, the nested reader creates a fresh instance.
					global::Belsavel.Core.API.RequestMessage item742 = Read(obj.RequestMessage, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token742, source);
					// The assignment is needed because the nested Read may have created a new
					// object when obj.RequestMessage was null.
					obj.RequestMessage = item742;
					continue;
				}
				case 2:
				{
					// Varint-encoded int32; a later occurrence of field 2 overwrites this value,
					// which matches the protobuf rule that the last scalar wins.
					obj.levelId = source.ReadInt32();
					continue;
				}
				case 3:
				{
					// Passing null as the existing buffer makes each occurrence of field 3 produce
					// a new array, so a repeated field 3 replaces the earlier bytes instead of
					// concatenating them.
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
				// Unknown field numbers are consumed according to their wire type and then
				// dropped, so newer senders with extra fields can still be read.
				default:
					source.SkipField();
					continue;
				}
			}
			// Reached only for an empty message with no fields at all; creating the object here
			// means the method never returns null.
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
			// Same loop shape as the reader above; fields can arrive in any order and each case
			// just overwrites the matching member.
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
					// Progress and settings are read as length-prefixed sub-messages and merged
					// into any existing instances, the same way as RequestMessage in the reader
					// above.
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
					// Reusing the existing list means values from separate, non-adjacent runs of
					// field 19 accumulate; a new list is made only when the member is null.
					global::System.Collections.Generic.List<string> list745 = obj.unlockedItemIds ?? new global::System.Collections.Generic.List<string>();
					// The field number is captured before reading so the loop can pick up the next
					// element only when its header repeats this exact number.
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
					// Read as a 64-bit varint; values beyond the int32 range would not fit the
					// int32 fields nearby.
					obj.cashLastCheckpoint = source.ReadInt64();
					continue;
				}
				case 21:
				{
					// A varint where any non-zero value counts as true.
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
				// Field numbers jump from 25 to 50, 100 and 110; numbers in the gaps fall to the
				// default case and are skipped.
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
					// Skipping keeps the reader aligned on the next header even when the field's
					// wire type is one this method never expects.
					source.SkipField();
					continue;
				}
			}
			// An empty UserInfoMessage still yields a non-null object, so callers such as the
			// reader for AppUserInfoMessage below always get an instance back.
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
					// Uses the UserInfoMessage reader defined above, merging into the existing
					// userInfo if one is already set.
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
					// Like the other nested fields, the sub-item token has to be closed with
					// EndSubItem before the assignment so the reader returns to the outer
					// message's bounds.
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
			// Gives an empty AppUserInfoMessage the same non-null guarantee as the other readers.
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
					// Every nested field in this message uses the same
					// IntToStringDictionaryMessage reader, merging into whatever dictionary
					// message is already in the member.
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
					// Fields 6, 15 and 17 are plain strings read directly, not sub-items, so they
					// need no token.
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
			// As in the other readers, an input with no fields still produces a fresh
			// TileToPrefabMapMessage.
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
			// The check is for exact type equality, so an instance of a derived class throws
			// rather than being written with only the base fields.
			if (((object)obj).GetType() != typeof(global::Belsavel.Test.PerformanceTestResultsMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Test.PerformanceTestResultsMessage), ((object)obj).GetType());
			}
			string testCaseId = obj.testCaseId;
			// A null string is left out entirely, so a reader will see the field as absent rather
			// than as an empty string.
			if (testCaseId != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(testCaseId, dest);
			}
			global::Belsavel.PerformanceTracking.ChangeEvents.LoadTimeEventMessage loadTimeMessage = obj.loadTimeMessage;
			if (loadTimeMessage != null)
			{
				// The String wire type is protobuf's length-delimited type, used here for a nested
				// message as well as for text.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				// StartSubItem reserves room for the length prefix, and EndSubItem fills it in
				// once the nested Write has finished.
				global::ProtoBuf.SubItemToken token766 = global::ProtoBuf.ProtoWriter.StartSubItem(loadTimeMessage, dest);
				Write(loadTimeMessage, dest);
				// Tokens have to be ended in the reverse order they were started, so this closes
				// the sub-item before the next field header is written.
				global::ProtoBuf.ProtoWriter.EndSubItem(token766, dest);
			}
			global::Belsavel.Test.ObjectLoggerResultsMessage objectLoggerResultsMessage = obj.objectLoggerResultsMessage;
			if (objectLoggerResultsMessage != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token768 = global::ProtoBuf.ProtoWriter.StartSubItem(objectLoggerResultsMessage, dest);
				Write(objectLoggerResultsMessage, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token768, dest);
			}
			global::Belsavel.PerformanceTracking.ChangeEvents.FPSSampleMessage fpsMessage = obj.fpsMessage;
			if (fpsMessage != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token770 = global::ProtoBuf.ProtoWriter.StartSubItem(fpsMessage, dest);
				Write(fpsMessage, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token770, dest);
			}
			global::Belsavel.PerformanceTracking.ChangeEvents.StallSampleMessage stallsMessage = obj.stallsMessage;
			if (stallsMessage != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token772 = global::ProtoBuf.ProtoWriter.StartSubItem(stallsMessage, dest);
				Write(stallsMessage, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token772, dest);
			}
			global::Belsavel.PerformanceTracking.ChangeEvents.DialogShowTimeMessage dialogShowTimeMessage = obj.dialogShowTimeMessage;
			if (dialogShowTimeMessage != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token774 = global::ProtoBuf.ProtoWriter.StartSubItem(dialogShowTimeMessage, dest);
				Write(dialogShowTimeMessage, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token774, dest);
			}
			// Written on every call, even when the value is 0.0, as a header plus eight fixed
			// bytes in IEEE 754 double layout.
			double memoryUseDelta = obj.memoryUseDelta;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed64, dest);
			global::ProtoBuf.ProtoWriter.WriteDouble(memoryUseDelta, dest);
		}

		// Key 343: Belsavel.Ads.PromotionAdMenuMessage.
		private static void Write(global::Belsavel.Ads.PromotionAdMenuMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Ads.PromotionAdMenuMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Ads.PromotionAdMenuMessage), ((object)obj).GetType());
			}
			global::Belsavel.Ads.PromotionAdMenuItemMessage[] ads = obj.ads;
			if (ads != null)
			{
				foreach (global::Belsavel.Ads.PromotionAdMenuItemMessage e777 in ads)
				{
					// Null elements are skipped silently, so for ads of {a, null, b} only two
					// field-1 entries are written, and reading them back gives a two-element list.
					if (e777 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token778 = global::ProtoBuf.ProtoWriter.StartSubItem(e777, dest);
					Write(e777, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token778, dest);
				}
			}
			int animationRepeatDelay = obj.animationRepeatDelay;
			// Written even when zero; a negative int32 as a varint is sign-extended and takes ten
			// bytes on the wire.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(animationRepeatDelay, dest);
			float nextFrameInterval = obj.nextFrameInterval;
			// A float goes out as four fixed bytes, which is why the header uses Fixed32 rather
			// than Variant.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(nextFrameInterval, dest);
			string[] animationFrames = obj.animationFrames;
			if (animationFrames != null)
			{
				// Each string gets its own field-4 header instead of a packed block, and null
				// strings are dropped, as with the ads array.
				foreach (string e782 in animationFrames)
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
			string appId = obj.appId;
			if (appId != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(appId, dest);
			}
			string clientSecurityToken = obj.clientSecurityToken;
			if (clientSecurityToken != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(clientSecurityToken, dest);
			}
			string userId = obj.userId;
			if (userId != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(userId, dest);
			}
			// BucketId and conditionGroupId are written unconditionally, unlike the three string
			// fields before them.
			int bucketId = obj.bucketId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(bucketId, dest);
			int conditionGroupId = obj.conditionGroupId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(conditionGroupId, dest);
			global::System.Collections.Generic.List<global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage> limiter = obj.limiter;
			if (limiter != null)
			{
				// Each non-null limiter becomes its own length-prefixed field-6 entry, written by
				// the overload for RewardedVideoAdsLimiterMessage.
				foreach (global::Belsavel.RewardedVideoAds.RewardedVideoAdsLimiterMessage e789 in limiter)
				{
					if (e789 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token790 = global::ProtoBuf.ProtoWriter.StartSubItem(e789, dest);
					Write(e789, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token790, dest);
				}
			}
			// Fields 7 and 8 are single nested dictionary messages and are left out when null.
			global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardSequenceIdToSequenceDictionaryMessage sequences = obj.sequences;
			if (sequences != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token792 = global::ProtoBuf.ProtoWriter.StartSubItem(sequences, dest);
				Write(sequences, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token792, dest);
			}
			global::Belsavel.RewardedVideoAds.RewardedVideoAdsRewardPlacementToSequenceDictionaryMessage placements = obj.placements;
			if (placements != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token794 = global::ProtoBuf.ProtoWriter.StartSubItem(placements, dest);
				Write(placements, dest);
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
			// RequestMessage is written with the same overload used for field 1 of other request
			// messages, as its own length-prefixed sub-item.
			global::Belsavel.Core.API.RequestMessage requestMessage = obj.RequestMessage;
			if (requestMessage != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token796 = global::ProtoBuf.ProtoWriter.StartSubItem(requestMessage, dest);
				Write(requestMessage, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token796, dest);
			}
			// SocialIds is a StringToStringDictionaryMessage wrapped as a sub-item, not a native
			// protobuf map.
			global::Belsavel.Core.Protobuf.StringToStringDictionaryMessage socialIds = obj.socialIds;
			if (socialIds != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token798 = global::ProtoBuf.ProtoWriter.StartSubItem(socialIds, dest);
				Write(socialIds, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token798, dest);
			}
			string apiVersion = obj.apiVersion;
			if (apiVersion != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(apiVersion, dest);
			}
		}

		// Key 478: Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDataMessage.
		private static void Write(global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDataMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDataMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.RewardedVideoAds.UserRewardedVideoAdsRewardPlacementDataMessage), ((object)obj).GetType());
			}
			// Both fields are always written, so placementId 3 with balance 0 yields four bytes:
			// header 0x08, value 0x03, header 0x10, value 0x00.
			int placementId = obj.placementId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(placementId, dest);
			int balance = obj.balance;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(balance, dest);
		}

		// Key 566: Belsavel.Game.TutorialComponentDialogMessage.
		private static void Write(global::Belsavel.Game.TutorialComponentDialogMessage obj, global::ProtoBuf.ProtoWriter dest)
		{
			if (((object)obj).GetType() != typeof(global::Belsavel.Game.TutorialComponentDialogMessage))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.TutorialComponentDialogMessage), ((object)obj).GetType());
			}
			// The enum is cast to its integer value and written as an int32 varint, so the wire
			// carries the number and not the name.
			global::Belsavel.Game.TutorialContentType contentType = obj.contentType;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32((int)contentType, dest);
			int portraitX = obj.portraitX;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(portraitX, dest);
			int portraitY = obj.portraitY;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(portraitY, dest);
			int retinaPortraitX = obj.retinaPortraitX;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(retinaPortraitX, dest);
			int retinaPortraitY = obj.retinaPortraitY;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(retinaPortraitY, dest);
			int tabletLandscapeX = obj.tabletLandscapeX;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(tabletLandscapeX, dest);
			int tabletLandscapeY = obj.tabletLandscapeY;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(tabletLandscapeY, dest);
			int tabletPortraitX = obj.tabletPortraitX;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(tabletPortraitX, dest);
			int tabletPortraitY = obj.tabletPortraitY;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(tabletPortraitY, dest);
			// From field 10 on, strings are optional on the wire: a null text, headerText or
			// dialogVideo leaves no bytes at all.
			string text = obj.text;
			if (text != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(text, dest);
			}
			string headerText = obj.headerText;
			if (headerText != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(headerText, dest);
			}
			string dialogVideo = obj.dialogVideo;
			if (dialogVideo != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.ProtoWriter.WriteString(dialogVideo, dest);
			}
			global::System.Collections.Generic.List<string> dialogSequenceImages = obj.dialogSequenceImages;
			if (dialogSequenceImages != null)
			{
				// Each non-null image name is written as a separate field-13 entry in list order;
				// null entries are left out.
				foreach (string e815 in dialogSequenceImages)
				{
					if (e815 == null) continue;
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(e815, dest);
				}
			}
		}
	}
}
