/*
 * Hand-written protobuf-net serialization for two game message types, kept as part of the GarnoLor
 * type model: a reader that builds or fills a SocialPlatformMessage, and a writer that encodes a
 * SpecialWorldEventMessage. The reader loops over field headers until the current message ends. It
 * creates the target object when it first needs one and delegates field 2 to the dictionary reader
 * overload. The writer emits fields in ascending field-number order. For each nested message it
 * brackets a call to the matching Write overload of this class between StartSubItem and
 * EndSubItem, so every sub-message is framed as a length-delimited field.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Belsavel.Core.Protobuf {
    public sealed partial class GarnoLor : TypeModel {
		/// <summary>
		/// Merges wire data into value when it is non-null, otherwise allocates one; field 1 is
		/// read as globalLeaderboardId, field 2 as the nested worldLeaderboardIds, and any other
		/// field number is skipped, so the method never returns null.
		/// </summary>
		private static Belsavel.Game.SocialPlatformMessage Read(Belsavel.Game.SocialPlatformMessage value, global::ProtoBuf.ProtoReader reader) {
			int num;
			// ReadFieldHeader yields 0 at the end of the current message or sub-item, which ends
			// the loop; the field number is kept in num for the branch tests below.
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				if (num != 1)
				{
					if (num != 2)
					{
						// Every branch repeats this lazy creation, so the object exists as soon as
						// any field arrives, even an unknown one, and is registered with the
						// reader before its fields are filled.
						if (value == null)
						{
							value = new Belsavel.Game.SocialPlatformMessage();
							ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						// SkipField consumes the unknown field's payload according to its wire
						// type, keeping the reader positioned at the next header; without it the
						// loop would misread payload bytes as headers.
						reader.SkipField();
					}
					else
					{
						if (value == null)
						{
							value = new Belsavel.Game.SocialPlatformMessage();
							ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						// The current dictionary is handed to the nested Read overload so that a
						// repeated field 2 can add to what is already there rather than always
						// starting from scratch.
						IntToStringDictionaryMessage intToStringDictionaryMessage = value.worldLeaderboardIds;
						// StartSubItem reads the length prefix and limits the reader to that
						// sub-message; EndSubItem must follow with the same token to restore the
						// outer limit, or the outer loop would stop early or overrun.
						SubItemToken token = ProtoReader.StartSubItem(reader);
						IntToStringDictionaryMessage intToStringDictionaryMessage2 = Read(intToStringDictionaryMessage, reader);
						ProtoReader.EndSubItem(token, reader);
						IntToStringDictionaryMessage intToStringDictionaryMessage3;
						// The result is only stored when non-null, so a null return leaves the
						// earlier dictionary in place.
						if ((intToStringDictionaryMessage3 = intToStringDictionaryMessage2) != null)
						{
							value.worldLeaderboardIds = intToStringDictionaryMessage3;
						}
					}
				}
				else
				{
					if (value == null)
					{
						value = new Belsavel.Game.SocialPlatformMessage();
						ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					// If field 1 appears more than once, each occurrence overwrites the previous
					// one, so the last value wins; a null string leaves the old value.
					string text = reader.ReadString();
					if (text != null)
					{
						value.globalLeaderboardId = text;
					}
				}
			}
			// A message with no fields at all, such as a zero-length sub-item, still produces a
			// fresh, registered instance here.
			if (value == null)
			{
				value = new Belsavel.Game.SocialPlatformMessage();
				ProtoBuf.ProtoReader.NoteObject(value, reader);
			}
			return value;
		}

		/// <summary>
		/// Serializes every field of a SpecialWorldEventMessage in field-number order: nested
		/// messages and strings are omitted when null, while ints and bools are always written,
		/// even when zero or false.
		/// </summary>
		private static void Write(Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage value, ProtoBuf.ProtoWriter writer) {
			// Only the exact type is accepted; a subclass instance is rejected, because this
			// writer knows only the declared fields and would silently drop any extra ones.
			if (((object)value).GetType() != typeof(Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage), ((object)value).GetType());
			}
			{
				Belsavel.LimitedTimeEvents.LimitedTimeEventMessage eventMessage = value.eventMessage;
				if (eventMessage != null)
				{
					// Nested messages use WireType.String (length-delimited); StartSubItem and
					// EndSubItem frame the bytes written between them with their length, so the
					// two calls must stay paired around the Write call.
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(eventMessage, writer);
					Write(eventMessage, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
				// Each task becomes its own field-2 entry with its own header, as a repeated,
				// unpacked field; a null or empty list writes nothing at all.
				List<Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventTaskMessage> tasks = value.tasks;
				if (tasks != null)
				{
					List<Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventTaskMessage>.Enumerator enumerator = tasks.GetEnumerator();
					while (enumerator.MoveNext())
					{
						Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventTaskMessage current = enumerator.Current;
						ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
						SubItemToken token2 = ProtoWriter.StartSubItem(current, writer);
						Write(current, writer);
						ProtoWriter.EndSubItem(token2, writer);
					}
				}
				// Int fields have no null or default check, so a value of 0 is still encoded:
				// field 3 with value 0 becomes the tag byte (3<<3)|0 = 24 followed by a single 0
				// byte, two bytes in all. A negative int32 takes the full ten-byte varint under
				// the protobuf encoding.
				int minSecondsToDisplayEvent = value.minSecondsToDisplayEvent;
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(minSecondsToDisplayEvent, writer);
				int dialogPopupCooldown = value.dialogPopupCooldown;
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(dialogPopupCooldown, writer);
				int almostExpiredThreshold = value.almostExpiredThreshold;
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteInt32(almostExpiredThreshold, writer);
				int secondsForOfflineSuccess = value.secondsForOfflineSuccess;
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteInt32(secondsForOfflineSuccess, writer);
				int eventPostExpiredThreshold = value.eventPostExpiredThreshold;
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
				ProtoWriter.WriteInt32(eventPostExpiredThreshold, writer);
				// String fields are tested only against null, so an empty string is still written,
				// as the tag plus a zero length byte.
				string eventExpiredLong = value.eventExpiredLong;
				if (eventExpiredLong != null)
				{
					ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
					ProtoWriter.WriteString(eventExpiredLong, writer);
				}
				string eventExpiredHeader = value.eventExpiredHeader;
				if (eventExpiredHeader != null)
				{
					ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
					ProtoWriter.WriteString(eventExpiredHeader, writer);
				}
				string eventCompletedHeader = value.eventCompletedHeader;
				if (eventCompletedHeader != null)
				{
					ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
					ProtoWriter.WriteString(eventCompletedHeader, writer);
				}
				string eventCompleted = value.eventCompleted;
				if (eventCompleted != null)
				{
					ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
					ProtoWriter.WriteString(eventCompleted, writer);
				}
				string eventCompletedOffline = value.eventCompletedOffline;
				if (eventCompletedOffline != null)
				{
					ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
					ProtoWriter.WriteString(eventCompletedOffline, writer);
				}
				string eventIntro = value.eventIntro;
				if (eventIntro != null)
				{
					ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
					ProtoWriter.WriteString(eventIntro, writer);
				}
				string eventIntroHeader = value.eventIntroHeader;
				if (eventIntroHeader != null)
				{
					ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
					ProtoWriter.WriteString(eventIntroHeader, writer);
				}
				string eventExpiring = value.eventExpiring;
				if (eventExpiring != null)
				{
					ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
					ProtoWriter.WriteString(eventExpiring, writer);
				}
				// From field 16 onward, tags need two varint bytes: (16<<3)|2 = 130 exceeds 127,
				// whereas field 15 gives 122 and fits in one byte.
				string eventExpiringHeader = value.eventExpiringHeader;
				if (eventExpiringHeader != null)
				{
					ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
					ProtoWriter.WriteString(eventExpiringHeader, writer);
				}
				string eventLockedHeader = value.eventLockedHeader;
				if (eventLockedHeader != null)
				{
					ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
					ProtoWriter.WriteString(eventLockedHeader, writer);
				}
				string eventLockedDescription = value.eventLockedDescription;
				if (eventLockedDescription != null)
				{
					ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
					ProtoWriter.WriteString(eventLockedDescription, writer);
				}
				string rewardsDescription = value.rewardsDescription;
				if (rewardsDescription != null)
				{
					ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
					ProtoWriter.WriteString(rewardsDescription, writer);
				}
				string eventConnectionHeader = value.eventConnectionHeader;
				if (eventConnectionHeader != null)
				{
					ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
					ProtoWriter.WriteString(eventConnectionHeader, writer);
				}
				string regionImage = value.regionImage;
				if (regionImage != null)
				{
					ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
					ProtoWriter.WriteString(regionImage, writer);
				}
				// favorRewards sits between string fields but follows the same unconditional rule
				// as the other ints.
				int favorRewards = value.favorRewards;
				ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
				ProtoWriter.WriteInt32(favorRewards, writer);
				string eventConnectToGainPrizeImage = value.eventConnectToGainPrizeImage;
				if (eventConnectToGainPrizeImage != null)
				{
					ProtoWriter.WriteFieldHeader(23, WireType.String, writer);
					ProtoWriter.WriteString(eventConnectToGainPrizeImage, writer);
				}
				string eventCompleteLeftImage = value.eventCompleteLeftImage;
				if (eventCompleteLeftImage != null)
				{
					ProtoWriter.WriteFieldHeader(24, WireType.String, writer);
					ProtoWriter.WriteString(eventCompleteLeftImage, writer);
				}
				string eventCompleteRightImage = value.eventCompleteRightImage;
				if (eventCompleteRightImage != null)
				{
					ProtoWriter.WriteFieldHeader(25, WireType.String, writer);
					ProtoWriter.WriteString(eventCompleteRightImage, writer);
				}
				string eventLockedImage = value.eventLockedImage;
				if (eventLockedImage != null)
				{
					ProtoWriter.WriteFieldHeader(26, WireType.String, writer);
					ProtoWriter.WriteString(eventLockedImage, writer);
				}
				string eventExpiredImage = value.eventExpiredImage;
				if (eventExpiredImage != null)
				{
					ProtoWriter.WriteFieldHeader(27, WireType.String, writer);
					ProtoWriter.WriteString(eventExpiredImage, writer);
				}
				string eventExpiringImage = value.eventExpiringImage;
				if (eventExpiringImage != null)
				{
					ProtoWriter.WriteFieldHeader(28, WireType.String, writer);
					ProtoWriter.WriteString(eventExpiringImage, writer);
				}
				string eventTimerBackgroundImage = value.eventTimerBackgroundImage;
				if (eventTimerBackgroundImage != null)
				{
					ProtoWriter.WriteFieldHeader(29, WireType.String, writer);
					ProtoWriter.WriteString(eventTimerBackgroundImage, writer);
				}
				string rewardImage = value.rewardImage;
				if (rewardImage != null)
				{
					ProtoWriter.WriteFieldHeader(30, WireType.String, writer);
					ProtoWriter.WriteString(rewardImage, writer);
				}
				string iconImage = value.iconImage;
				if (iconImage != null)
				{
					ProtoWriter.WriteFieldHeader(31, WireType.String, writer);
					ProtoWriter.WriteString(iconImage, writer);
				}
				string rewardSuccessDescription = value.rewardSuccessDescription;
				if (rewardSuccessDescription != null)
				{
					ProtoWriter.WriteFieldHeader(32, WireType.String, writer);
					ProtoWriter.WriteString(rewardSuccessDescription, writer);
				}
				// Booleans are written as a varint of 0 or 1, unconditionally, so false also
				// appears on the wire.
				bool isIconAnimated = value.isIconAnimated;
				ProtoWriter.WriteFieldHeader(33, WireType.Variant, writer);
				ProtoWriter.WriteBoolean(isIconAnimated, writer);
				string exitIconImage = value.exitIconImage;
				if (exitIconImage != null)
				{
					ProtoWriter.WriteFieldHeader(34, WireType.String, writer);
					ProtoWriter.WriteString(exitIconImage, writer);
				}
				bool isExitIconAnimated = value.isExitIconAnimated;
				ProtoWriter.WriteFieldHeader(35, WireType.Variant, writer);
				ProtoWriter.WriteBoolean(isExitIconAnimated, writer);
				string exitIconPrefabName = value.exitIconPrefabName;
				if (exitIconPrefabName != null)
				{
					ProtoWriter.WriteFieldHeader(36, WireType.String, writer);
					ProtoWriter.WriteString(exitIconPrefabName, writer);
				}
				string enterIconPrefabName = value.enterIconPrefabName;
				if (enterIconPrefabName != null)
				{
					ProtoWriter.WriteFieldHeader(37, WireType.String, writer);
					ProtoWriter.WriteString(enterIconPrefabName, writer);
				}
				// Field 38 nests a reward list message using the same length-delimited framing as
				// eventMessage.
				Belsavel.Puzzle.PuzzleItemRewardListMessage rewardListMessage = value.rewardListMessage;
				if (rewardListMessage != null)
				{
					ProtoWriter.WriteFieldHeader(38, WireType.String, writer);
					SubItemToken token3 = ProtoWriter.StartSubItem(rewardListMessage, writer);
					Write(rewardListMessage, writer);
					ProtoWriter.EndSubItem(token3, writer);
				}
				string eventStartDialogPrefabName = value.eventStartDialogPrefabName;
				if (eventStartDialogPrefabName != null)
				{
					ProtoWriter.WriteFieldHeader(39, WireType.String, writer);
					ProtoWriter.WriteString(eventStartDialogPrefabName, writer);
				}
				string eventExpiringDialogPrefabName = value.eventExpiringDialogPrefabName;
				if (eventExpiringDialogPrefabName != null)
				{
					ProtoWriter.WriteFieldHeader(40, WireType.String, writer);
					ProtoWriter.WriteString(eventExpiringDialogPrefabName, writer);
				}
				string eventExpiredDialogPrefabName = value.eventExpiredDialogPrefabName;
				if (eventExpiredDialogPrefabName != null)
				{
					ProtoWriter.WriteFieldHeader(41, WireType.String, writer);
					ProtoWriter.WriteString(eventExpiredDialogPrefabName, writer);
				}
				// Field 42 nests the FAQ list message in the same way; the title that goes with it
				// follows as plain string field 43.
				Belsavel.UI.DisplayInfoHelpListMessage eventFAQInfoListMessage = value.eventFAQInfoListMessage;
				if (eventFAQInfoListMessage != null)
				{
					ProtoWriter.WriteFieldHeader(42, WireType.String, writer);
					SubItemToken token4 = ProtoWriter.StartSubItem(eventFAQInfoListMessage, writer);
					Write(eventFAQInfoListMessage, writer);
					ProtoWriter.EndSubItem(token4, writer);
				}
				string eventFAQTitle = value.eventFAQTitle;
				if (eventFAQTitle != null)
				{
					ProtoWriter.WriteFieldHeader(43, WireType.String, writer);
					ProtoWriter.WriteString(eventFAQTitle, writer);
				}
				// Field numbers jump from 43 to 50 here and later to 100. A reader must use these
				// exact numbers, because the wire format carries numbers, not names.
				string communityBasketImage = value.communityBasketImage;
				if (communityBasketImage != null)
				{
					ProtoWriter.WriteFieldHeader(50, WireType.String, writer);
					ProtoWriter.WriteString(communityBasketImage, writer);
				}
				string leaderboardHeaderImage = value.leaderboardHeaderImage;
				if (leaderboardHeaderImage != null)
				{
					ProtoWriter.WriteFieldHeader(51, WireType.String, writer);
					ProtoWriter.WriteString(leaderboardHeaderImage, writer);
				}
				string teamImage = value.teamImage;
				if (teamImage != null)
				{
					ProtoWriter.WriteFieldHeader(52, WireType.String, writer);
					ProtoWriter.WriteString(teamImage, writer);
				}
				string motdTeamImage = value.motdTeamImage;
				if (motdTeamImage != null)
				{
					ProtoWriter.WriteFieldHeader(53, WireType.String, writer);
					ProtoWriter.WriteString(motdTeamImage, writer);
				}
				string motdPersonalImage = value.motdPersonalImage;
				if (motdPersonalImage != null)
				{
					ProtoWriter.WriteFieldHeader(54, WireType.String, writer);
					ProtoWriter.WriteString(motdPersonalImage, writer);
				}
				string motdLeaderboardImage = value.motdLeaderboardImage;
				if (motdLeaderboardImage != null)
				{
					ProtoWriter.WriteFieldHeader(55, WireType.String, writer);
					ProtoWriter.WriteString(motdLeaderboardImage, writer);
				}
				string motdCommunityImage = value.motdCommunityImage;
				if (motdCommunityImage != null)
				{
					ProtoWriter.WriteFieldHeader(56, WireType.String, writer);
					ProtoWriter.WriteString(motdCommunityImage, writer);
				}
				// For field 100 the tag is (100<<3)|2 = 802, encoded as the two varint bytes 0xA2
				// 0x06; fields 100 to 105 are all nullable strings.
				string kohRewardCharacterImage = value.kohRewardCharacterImage;
				if (kohRewardCharacterImage != null)
				{
					ProtoWriter.WriteFieldHeader(100, WireType.String, writer);
					ProtoWriter.WriteString(kohRewardCharacterImage, writer);
				}
				string kohCharacterImage = value.kohCharacterImage;
				if (kohCharacterImage != null)
				{
					ProtoWriter.WriteFieldHeader(101, WireType.String, writer);
					ProtoWriter.WriteString(kohCharacterImage, writer);
				}
				string kohNewKingBackgroundImage = value.kohNewKingBackgroundImage;
				if (kohNewKingBackgroundImage != null)
				{
					ProtoWriter.WriteFieldHeader(102, WireType.String, writer);
					ProtoWriter.WriteString(kohNewKingBackgroundImage, writer);
				}
				string kohEventEndImage = value.kohEventEndImage;
				if (kohEventEndImage != null)
				{
					ProtoWriter.WriteFieldHeader(103, WireType.String, writer);
					ProtoWriter.WriteString(kohEventEndImage, writer);
				}
				string kohCharacterWinImage = value.kohCharacterWinImage;
				if (kohCharacterWinImage != null)
				{
					ProtoWriter.WriteFieldHeader(104, WireType.String, writer);
					ProtoWriter.WriteString(kohCharacterWinImage, writer);
				}
				string kohCharacterLoseImage = value.kohCharacterLoseImage;
				if (kohCharacterLoseImage != null)
				{
					ProtoWriter.WriteFieldHeader(105, WireType.String, writer);
					ProtoWriter.WriteString(kohCharacterLoseImage, writer);
				}
			}
		}
    }
}
