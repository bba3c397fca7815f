/*
 * Serializes an AppConstantsMessage into protobuf wire format through a protobuf-net ProtoWriter.
 * It writes the fields as tag/value pairs in ascending field-number order, from 1 through 91.
 * Scalars are written unconditionally and reference fields only when non-null. Each nested message
 * is wrapped in a length-delimited sub-item, and its body comes from another Write overload of
 * this partial class, picked by the field's static type. The writer is the only shared state: each
 * value must come straight after its own header, and each StartSubItem must be closed by its
 * EndSubItem before the next outer header.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Belsavel.Core.Protobuf
{
	public sealed partial class GarnoLor : global::ProtoBuf.Meta.TypeModel
	{
		/// <summary>
		/// Writes only the message body, with no outer header or length of its own. A caller that
		/// nests this message must bracket the call with a header and StartSubItem/EndSubItem, the
		/// same way this method brackets each of its own children.
		/// </summary>
		private static void Write(global::Belsavel.Game.AppConstantsMessage message, global::ProtoBuf.ProtoWriter writer)
		{
			// The exact type comparison rejects every subclass instance, since only the fields
			// listed below would reach the wire and any extra state would be lost. A null message
			// fails here already, because GetType is called on it.
			if (message.GetType() != typeof(global::Belsavel.Game.AppConstantsMessage)) { TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.AppConstantsMessage), message.GetType()); }
			// A null nested object skips both header and body, so the field is simply absent. A
			// non-null object always produces a header and a sub-item, whatever its own Write
			// emits.
			if(message.sharedConstants != null)
			{
				// WireType.String is the length-delimited wire type, used for nested messages as
				// well as text. The tag for field 1 is (1 << 3) | 2 = 10, a single byte 0x0A.
				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				// The token pairs this StartSubItem with the EndSubItem two lines down. The nested
				// body is written in between, and its length is settled only when EndSubItem runs.
				// Header, start, body and end must therefore stay in this order, with no other
				// field written inside the bracket.
				var tok = ProtoWriter.StartSubItem(message.sharedConstants, writer);
				Write(message.sharedConstants, writer);
				ProtoWriter.EndSubItem(tok, writer);
			}
			// Scalars carry no default check, so a zero is still written. For example, a
			// leaderboardCacheTime of 300 gives the tag (2 << 3) | 0 = 0x10, followed by the
			// varint 0xAC 0x02, since 300 = 44 + 2 × 128.
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			// Under protobuf varint rules, a negative int32 is sign-extended to 64 bits and takes
			// ten bytes. Negative values in any Int32 field here are accepted, just long on the
			// wire.
			ProtoWriter.WriteInt32(message.leaderboardCacheTime, writer);
			if(message.tilePrefabs != null)
			{
				ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				var tok = ProtoWriter.StartSubItem(message.tilePrefabs, writer);
				Write(message.tilePrefabs, writer);
				ProtoWriter.EndSubItem(tok, writer);
			}
			ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.energyRefillItemId, writer);
			ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.energyRecoveryTime, writer);
			ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.energyIncrement, writer);
			if(message.scores != null)
			{
				ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
				var tok = ProtoWriter.StartSubItem(message.scores, writer);
				Write(message.scores, writer);
				ProtoWriter.EndSubItem(tok, writer);
			}
			ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
			// WriteBoolean encodes false as 0 and true as 1, each as a one-byte varint.
			ProtoWriter.WriteBoolean(message.autoLoginSocialPlatform, writer);
			if(message.qualityTieredAssets != null)
			{
				ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
				var tok = ProtoWriter.StartSubItem(message.qualityTieredAssets, writer);
				Write(message.qualityTieredAssets, writer);
				ProtoWriter.EndSubItem(tok, writer);
			}
			ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
			// Only the four AssetQuality values 0 to 3 are accepted, and each is written as its
			// own number. Any other value cast into the enum reaches ThrowEnumException, so
			// serialization stops midway, after fields 1 to 9 and the field-10 header are already
			// in the writer.
			switch(message.deviceTier)
			{
			case ((global::Belsavel.Core.AssetQuality)(0)): ProtoWriter.WriteInt32(0, writer); break;
			case ((global::Belsavel.Core.AssetQuality)(1)): ProtoWriter.WriteInt32(1, writer); break;
			case ((global::Belsavel.Core.AssetQuality)(2)): ProtoWriter.WriteInt32(2, writer); break;
			case ((global::Belsavel.Core.AssetQuality)(3)): ProtoWriter.WriteInt32(3, writer); break;
			default: ProtoWriter.ThrowEnumException(writer, message.deviceTier); break;
			}
			if(message.localNotificationConstants != null)
			{
				ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
				var tok = ProtoWriter.StartSubItem(message.localNotificationConstants, writer);
				Write(message.localNotificationConstants, writer);
				ProtoWriter.EndSubItem(tok, writer);
			}
			// A null list and an empty list both write nothing, so a reader cannot tell them
			// apart.
			if(message.localNotifications != null)
			{
				// This repeated field is written unpacked. Each element gets its own field-12
				// header and sub-item, so three notifications yield three consecutive field-12
				// entries.
				global::System.Collections.Generic.List<global::Belsavel.Game.LocalNotificationMessage> list = message.localNotifications;
				// The list is enumerated directly, so changing it while this loop runs makes the
				// List enumerator throw InvalidOperationException.
				foreach(global::Belsavel.Game.LocalNotificationMessage i in list)
				{
					ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
					var tok = ProtoWriter.StartSubItem(i, writer);
					Write(i, writer);
					ProtoWriter.EndSubItem(tok, writer);
				}
			}
			// Ascending order holds across field kinds, so fields 13 and 14 follow all the
			// field-12 elements, not just the first one.
			ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.facebookInitialLoginBonusFavor, writer);
			ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.giftItemId, writer);
			if(message.facebookDialogConstants != null)
			{
				ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
				var tok = ProtoWriter.StartSubItem(message.facebookDialogConstants, writer);
				Write(message.facebookDialogConstants, writer);
				ProtoWriter.EndSubItem(tok, writer);
			}
			ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.extraMovesItemId, writer);
			ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.boostSlotsMaxCount, writer);
			ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.maxGiftsAcceptedPerDay, writer);
			ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.newsRefreshInterval, writer);
			ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.groupDataRefreshInterval, writer);
			if(message.bigText != null)
			{
				ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.String, writer);
				var tok = ProtoWriter.StartSubItem(message.bigText, writer);
				Write(message.bigText, writer);
				ProtoWriter.EndSubItem(tok, writer);
			}
			ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteBoolean(message.disableFBInvites, writer);
			// WriteString encodes the text as UTF-8 behind a varint length prefix. A null
			// saleProductId omits field 23, while an empty string is still written as a header
			// plus a zero length.
			if(message.saleProductId != null)
			{
				ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.String, writer);
				ProtoWriter.WriteString(message.saleProductId, writer);
			}
			ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.saleDialogCooldown, writer);
			ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.minPackageDownloadLevel, writer);
			// Same unpacked pattern as field 12, but each element is a plain string with its own
			// field-26 header.
			if(message.loadingScreenImages != null)
			{
				global::System.Collections.Generic.List<string> list = message.loadingScreenImages;
				foreach(string i in list)
				{
					ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.String, writer);
					ProtoWriter.WriteString(i, writer);
				}
			}
			ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteBoolean(message.disableUpsellFBIncentivization, writer);
			ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.minLevelForQuests, writer);
			ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.minLevelForReplayKit, writer);
			if(message.animations != null)
			{
				ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.String, writer);
				var tok = ProtoWriter.StartSubItem(message.animations, writer);
				Write(message.animations, writer);
				ProtoWriter.EndSubItem(tok, writer);
			}
			ProtoWriter.WriteFieldHeader(31, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.miningMinScrollPreventingRowsAtBottom, writer);
			ProtoWriter.WriteFieldHeader(32, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.miningMinScrollRows, writer);
			// WriteSingle writes four little-endian IEEE 754 bytes after the Fixed32 header, for
			// any value including zero. Field numbers from 16 upward need two-byte tags: field 33
			// gives (33 << 3) | 5 = 269, encoded as 0x8D 0x02.
			ProtoWriter.WriteFieldHeader(33, global::ProtoBuf.WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(message.defaultDeformRadius, writer);
			ProtoWriter.WriteFieldHeader(34, global::ProtoBuf.WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(message.matchDeformRadius, writer);
			ProtoWriter.WriteFieldHeader(35, global::ProtoBuf.WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(message.bombDeformRadius, writer);
			ProtoWriter.WriteFieldHeader(36, global::ProtoBuf.WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(message.lineBlastDeformRadius, writer);
			ProtoWriter.WriteFieldHeader(37, global::ProtoBuf.WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(message.swapDeformRadius, writer);
			ProtoWriter.WriteFieldHeader(38, global::ProtoBuf.WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(message.defaultDeformMagnitude, writer);
			ProtoWriter.WriteFieldHeader(39, global::ProtoBuf.WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(message.matchDeformMagnitude, writer);
			ProtoWriter.WriteFieldHeader(40, global::ProtoBuf.WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(message.bombDeformMagnitude, writer);
			ProtoWriter.WriteFieldHeader(41, global::ProtoBuf.WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(message.swapDeformMagnitude, writer);
			// The names list and the multipliers list below are written as two separate repeated
			// fields. Nothing here checks that they have the same length.
			if(message.fakeLeaderboardNames != null)
			{
				global::System.Collections.Generic.List<string> list = message.fakeLeaderboardNames;
				foreach(string i in list)
				{
					ProtoWriter.WriteFieldHeader(42, global::ProtoBuf.WireType.String, writer);
					ProtoWriter.WriteString(i, writer);
				}
			}
			if(message.fakeLeaderboardMultipliers != null)
			{
				global::System.Collections.Generic.List<float> list = message.fakeLeaderboardMultipliers;
				// Each float costs a two-byte tag, (43 << 3) | 5 = 349 encoded as 0xDD 0x02, plus
				// four data bytes. Five multipliers therefore take 5 × 6 = 30 bytes.
				foreach(float i in list)
				{
					ProtoWriter.WriteFieldHeader(43, global::ProtoBuf.WireType.Fixed32, writer);
					ProtoWriter.WriteSingle(i, writer);
				}
			}
			ProtoWriter.WriteFieldHeader(44, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.infiniteEnergyItemId, writer);
			ProtoWriter.WriteFieldHeader(45, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.defaultVortexCount, writer);
			// The nested fields 46, 47, 50, 53, 65, 81 and 89 follow the same null-skip and
			// sub-item bracket as field 1.
			if(message.thirdPartyConstants != null)
			{
				ProtoWriter.WriteFieldHeader(46, global::ProtoBuf.WireType.String, writer);
				var tok = ProtoWriter.StartSubItem(message.thirdPartyConstants, writer);
				Write(message.thirdPartyConstants, writer);
				ProtoWriter.EndSubItem(tok, writer);
			}
			if(message.idleAnimationProbabilities != null)
			{
				ProtoWriter.WriteFieldHeader(47, global::ProtoBuf.WireType.String, writer);
				var tok = ProtoWriter.StartSubItem(message.idleAnimationProbabilities, writer);
				Write(message.idleAnimationProbabilities, writer);
				ProtoWriter.EndSubItem(tok, writer);
			}
			ProtoWriter.WriteFieldHeader(48, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.butterflyMoveRestoreCount, writer);
			ProtoWriter.WriteFieldHeader(49, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.gateVisibleLevelDistance, writer);
			if(message.targetScoresOverride != null)
			{
				ProtoWriter.WriteFieldHeader(50, global::ProtoBuf.WireType.String, writer);
				var tok = ProtoWriter.StartSubItem(message.targetScoresOverride, writer);
				Write(message.targetScoresOverride, writer);
				ProtoWriter.EndSubItem(tok, writer);
			}
			ProtoWriter.WriteFieldHeader(51, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteBoolean(message.eventsEnabled, writer);
			ProtoWriter.WriteFieldHeader(52, global::ProtoBuf.WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(message.levelCompleteMusicDelay, writer);
			if(message.itemIconMapping != null)
			{
				ProtoWriter.WriteFieldHeader(53, global::ProtoBuf.WireType.String, writer);
				var tok = ProtoWriter.StartSubItem(message.itemIconMapping, writer);
				Write(message.itemIconMapping, writer);
				ProtoWriter.EndSubItem(tok, writer);
			}
			ProtoWriter.WriteFieldHeader(54, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.replayEventLevelCooldown, writer);
			ProtoWriter.WriteFieldHeader(55, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.replayEventMinLevel, writer);
			ProtoWriter.WriteFieldHeader(56, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.replayEventLowestReplayLevel, writer);
			ProtoWriter.WriteFieldHeader(57, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.replayEventNumberOfPreviousLevelsInForceAddWindow, writer);
			ProtoWriter.WriteFieldHeader(58, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.replayEventNumberOfLevelsToForceAdd, writer);
			ProtoWriter.WriteFieldHeader(59, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.replayEventMaxWindow, writer);
			ProtoWriter.WriteFieldHeader(60, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.replayEventMaxNumberOfReplayLevels, writer);
			ProtoWriter.WriteFieldHeader(61, global::ProtoBuf.WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(message.replayEventProportionOfEligibleLevels, writer);
			ProtoWriter.WriteFieldHeader(62, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteBoolean(message.useOutOfEnergyPromotion, writer);
			ProtoWriter.WriteFieldHeader(63, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteBoolean(message.outOfEnergyPromotionOnMap, writer);
			ProtoWriter.WriteFieldHeader(64, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteBoolean(message.outOfEnergyBundlePackDisplayEnabled, writer);
			// Any of these nested Write calls can throw on its own content, for example on an enum
			// out of range. The bytes already written for earlier fields then stay in the writer.
			if(message.objectPoolLimits != null)
			{
				ProtoWriter.WriteFieldHeader(65, global::ProtoBuf.WireType.String, writer);
				var tok = ProtoWriter.StartSubItem(message.objectPoolLimits, writer);
				Write(message.objectPoolLimits, writer);
				ProtoWriter.EndSubItem(tok, writer);
			}
			ProtoWriter.WriteFieldHeader(66, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.maxSecondsToWaitForBoardLoading, writer);
			// Repeated int32 values are written one per header. Field 67 has the tag (67 << 3) | 0
			// = 536, encoded as 0x98 0x04, so even a small element like 5 takes three bytes.
			if(message.replayEventLevelBlacklist != null)
			{
				global::System.Collections.Generic.List<int> list = message.replayEventLevelBlacklist;
				foreach(int i in list)
				{
					ProtoWriter.WriteFieldHeader(67, global::ProtoBuf.WireType.Variant, writer);
					ProtoWriter.WriteInt32(i, writer);
				}
			}
			// After field 68 the numbering jumps to 71, so this method never writes fields 69 or
			// 70.
			ProtoWriter.WriteFieldHeader(68, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.nameChangePriceIncrement, writer);
			// Field 71 gets the tag (71 << 3) | 0 = 568, encoded as 0xB8 0x04, still two bytes as
			// for every field up to 2047.
			ProtoWriter.WriteFieldHeader(71, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.replayEventWeek, writer);
			ProtoWriter.WriteFieldHeader(72, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.replayEventInitialTokenBonus, writer);
			ProtoWriter.WriteFieldHeader(73, global::ProtoBuf.WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(message.replayEventProbabilityOfNextLevelBeingReplayEventLevel, writer);
			ProtoWriter.WriteFieldHeader(74, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteBoolean(message.shouldBlockIfWorldNotDownloaded, writer);
			ProtoWriter.WriteFieldHeader(75, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteBoolean(message.periodicGarbageCollectionEnabled, writer);
			ProtoWriter.WriteFieldHeader(76, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteBoolean(message.memoryWarningGarbageCollectionEnabled, writer);
			ProtoWriter.WriteFieldHeader(77, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.numberOfLevelsBetweenPNAuthPrompt, writer);
			ProtoWriter.WriteFieldHeader(78, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteBoolean(message.shouldPromptPNAuthAtStartOfSession, writer);
			ProtoWriter.WriteFieldHeader(79, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.kingOfTheHillWorldMapTutorialId, writer);
			ProtoWriter.WriteFieldHeader(80, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.kingOfTheHillSpecialWorldTutorialId, writer);
			if(message.extraMovesPriceSchedule != null)
			{
				ProtoWriter.WriteFieldHeader(81, global::ProtoBuf.WireType.String, writer);
				var tok = ProtoWriter.StartSubItem(message.extraMovesPriceSchedule, writer);
				Write(message.extraMovesPriceSchedule, writer);
				ProtoWriter.EndSubItem(tok, writer);
			}
			ProtoWriter.WriteFieldHeader(82, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.minLevelToShowPNPrompt, writer);
			ProtoWriter.WriteFieldHeader(83, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteBoolean(message.shouldTrackFailuresOnMap, writer);
			ProtoWriter.WriteFieldHeader(84, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.maxLevelForLiveReplayKit, writer);
			ProtoWriter.WriteFieldHeader(85, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.minLevelForLiveReplayKit, writer);
			ProtoWriter.WriteFieldHeader(86, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteBoolean(message.globalEventExitConfirmationDoNotShowAgainButtonEnabled, writer);
			ProtoWriter.WriteFieldHeader(87, global::ProtoBuf.WireType.Variant, writer);
			// WriteInt64 uses the same varint scheme with a 64-bit value. A threshold of 1,000,000
			// takes three bytes (0xC0 0x84 0x3D), and negative values take ten.
			ProtoWriter.WriteInt64(message.globalEventUseBMKFormatPointThreshold, writer);
			ProtoWriter.WriteFieldHeader(88, global::ProtoBuf.WireType.Variant, writer);
			// Like every Int32 scalar here, the value goes out as written, with no range check.
			// Zero or negative counts reach the wire unchanged.
			ProtoWriter.WriteInt32(message.numSlotsPerFrameForFindingSuggestedTiles, writer);
			if(message.grantsIapItemMapping != null)
			{
				ProtoWriter.WriteFieldHeader(89, global::ProtoBuf.WireType.String, writer);
				var tok = ProtoWriter.StartSubItem(message.grantsIapItemMapping, writer);
				Write(message.grantsIapItemMapping, writer);
				ProtoWriter.EndSubItem(tok, writer);
			}
			// Fields 90 and 91 close the message, and the order of fields here sets the byte
			// layout. Any new field should go in by number so the ascending order is kept.
			ProtoWriter.WriteFieldHeader(90, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.noAdsPurchaseReminderDuration, writer);
			// Field 91 has the tag (91 << 3) | 0 = 728, encoded as 0xD8 0x05. After this the
			// method returns without flushing or ending anything, so closing the sub-item or
			// finishing the stream is left to the caller that owns the writer.
			ProtoWriter.WriteFieldHeader(91, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(message.noAdsPurchaseReminderCapPerDay, writer);
		}
	}
}
