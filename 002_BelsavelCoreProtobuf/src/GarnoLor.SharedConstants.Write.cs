/*
 * Serializes a SharedConstantsMessage into protocol-buffer wire format through a ProtoWriter, as
 * one static Write overload on the GarnoLor type model partial class. The method copies each
 * member of the message into a local, writes a field header with a fixed field number and wire
 * type, then writes the value, keeping ascending field-number order from start to end. Strings,
 * string collections and nested dictionary messages are skipped when null. Every bool, int, long,
 * float and the enum is written on every call. Nested messages are passed to other Write overloads
 * between a StartSubItem and EndSubItem pair, all on the same writer.
 */
namespace Belsavel.Core.Protobuf
{
    using global::System;
    using global::ProtoBuf;
    using global::ProtoBuf.Meta;
    using System.Collections.Generic;
    
    
    sealed public partial class GarnoLor : TypeModel
    {
        /// <summary>
        /// The caller passes a writer already positioned where this message's fields belong, and
        /// this method neither opens nor closes any framing for the message itself. When the
        /// message sits inside another one, the enclosing StartSubItem and EndSubItem pair frames
        /// it. A protobuf tag is (fieldNumber &lt;&lt; 3) | wireType written as a varint. The
        /// largest number here, 954, gives 7634, which is below 16384, so every tag this method
        /// writes takes one or two bytes.
        /// </summary>
        static void Write(global::Belsavel.Core.AppConstants.SharedConstantsMessage value, ProtoWriter writer)
        {
            // The exact type comparison is stricter than an is-check: an instance of any class
            // derived from SharedConstantsMessage fails it and goes to ThrowUnexpectedSubtype, so
            // only the exact class gets past this line. Calling GetType() on a null reference
            // throws NullReferenceException, so value must be non-null. In both failure cases
            // nothing has been written to the writer yet.
            if (value.GetType() != typeof(global::Belsavel.Core.AppConstants.SharedConstantsMessage)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.AppConstants.SharedConstantsMessage), value.GetType());
            // A null string is left out entirely, so a decoder sees field 1 as absent rather than
            // empty. An empty string is still written, as the tag followed by a zero length.
            // Worked example: field 1 with wire type String gives (1 << 3) | 2 = 10, the single
            // byte 0x0A, followed by the UTF-8 byte length as a varint and then the bytes.
            String var_helpUrl = value.helpUrl;
            if (var_helpUrl != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(var_helpUrl, writer);
            }
            String var_backgroundPrefab = value.backgroundPrefab;
            if (var_backgroundPrefab != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(var_backgroundPrefab, writer);
            }
            // Fields 3 to 10 repeat the null-skip pattern, each with its own fixed number. A
            // decoder matches values by these numbers, not by position. Moving a block changes the
            // byte order but not the decoded result; changing a number changes which member the
            // value lands in.
            String var_questRewardIconCash = value.questRewardIconCash;
            if (var_questRewardIconCash != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(var_questRewardIconCash, writer);
            }
            String var_questRewardIconCash2 = value.questRewardIconCash2;
            if (var_questRewardIconCash2 != null)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(var_questRewardIconCash2, writer);
            }
            String var_questRewardIconExp = value.questRewardIconExp;
            if (var_questRewardIconExp != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                ProtoWriter.WriteString(var_questRewardIconExp, writer);
            }
            String var_questRewardIconFavor = value.questRewardIconFavor;
            if (var_questRewardIconFavor != null)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                ProtoWriter.WriteString(var_questRewardIconFavor, writer);
            }
            String var_questRewardIconFood = value.questRewardIconFood;
            if (var_questRewardIconFood != null)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                ProtoWriter.WriteString(var_questRewardIconFood, writer);
            }
            String var_questRewardIconStars = value.questRewardIconStars;
            if (var_questRewardIconStars != null)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                ProtoWriter.WriteString(var_questRewardIconStars, writer);
            }
            String var_questRewardIconEnergy = value.questRewardIconEnergy;
            if (var_questRewardIconEnergy != null)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                ProtoWriter.WriteString(var_questRewardIconEnergy, writer);
            }
            String var_questRewardIconExpansion = value.questRewardIconExpansion;
            if (var_questRewardIconExpansion != null)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                ProtoWriter.WriteString(var_questRewardIconExpansion, writer);
            }
            // Value-type members have no presence check, so they reach the wire even when false or
            // zero. For field 11, the tag is (11 << 3) | 0 = 88 (0x58), and WriteBoolean writes 0
            // or 1 as a varint. A false value therefore still costs two bytes: 0x58 0x00.
            bool var_performanceTrackingEnabled = value.performanceTrackingEnabled;
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(var_performanceTrackingEnabled, writer);
            String var_androidPublicKey = value.androidPublicKey;
            if (var_androidPublicKey != null)
            {
                ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
                ProtoWriter.WriteString(var_androidPublicKey, writer);
            }
            // Same unconditional bool pattern as field 11. Field 13's tag is (13 << 3) | 0 = 104,
            // still a single byte.
            bool var_disableBugsnag = value.disableBugsnag;
            ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(var_disableBugsnag, writer);
            String var_androidProjectId = value.androidProjectId;
            if (var_androidProjectId != null)
            {
                ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
                ProtoWriter.WriteString(var_androidProjectId, writer);
            }
            // Field 15 is the last number whose tag fits in one byte: (15 << 3) | 0 = 120. From
            // field 16 on, tags exceed 127 and take two varint bytes. For example, field 16 with
            // wire type String gives 130, encoded as 0x82 0x01.
            bool var_checkStorageCapacityForLoot = value.checkStorageCapacityForLoot;
            ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(var_checkStorageCapacityForLoot, writer);
            // Fields 16 to 19 are null-skipped strings like fields 3 to 10, but each header here
            // costs two bytes.
            String var_interactiveRewardIconCash = value.interactiveRewardIconCash;
            if (var_interactiveRewardIconCash != null)
            {
                ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
                ProtoWriter.WriteString(var_interactiveRewardIconCash, writer);
            }
            String var_interactiveRewardIconCash2 = value.interactiveRewardIconCash2;
            if (var_interactiveRewardIconCash2 != null)
            {
                ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
                ProtoWriter.WriteString(var_interactiveRewardIconCash2, writer);
            }
            String var_interactiveRewardIconExp = value.interactiveRewardIconExp;
            if (var_interactiveRewardIconExp != null)
            {
                ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
                ProtoWriter.WriteString(var_interactiveRewardIconExp, writer);
            }
            String var_interactiveRewardIconFavor = value.interactiveRewardIconFavor;
            if (var_interactiveRewardIconFavor != null)
            {
                ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
                ProtoWriter.WriteString(var_interactiveRewardIconFavor, writer);
            }
            // Nested messages use wire type String, which is length-delimited. By C# overload
            // resolution, the Write call below goes to this class's overload for
            // IntToIntDictionaryMessage, not back into this method. The tag for field 20 is (20 <<
            // 3) | 2 = 162, encoded as 0xA2 0x01.
            IntToIntDictionaryMessage var_proratedFertilizeCostParameters = value.proratedFertilizeCostParameters;
            if (var_proratedFertilizeCostParameters != null)
            {
                ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
                // StartSubItem returns a token that the matching EndSubItem must receive. The
                // inner Write must sit between the two so the nested message's length prefix
                // covers exactly its bytes. The sub-item is closed before the next field's header,
                // which keeps field 21 outside the nested message.
                SubItemToken token_proratedFertilizeCostParameters = ProtoWriter.StartSubItem(var_proratedFertilizeCostParameters, writer);
                Write(var_proratedFertilizeCostParameters, writer);
                ProtoWriter.EndSubItem(token_proratedFertilizeCostParameters, writer);
            }
            bool var_useCurvedProratedFertilizeCost = value.useCurvedProratedFertilizeCost;
            ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(var_useCurvedProratedFertilizeCost, writer);
            // WriteInt32 emits a varint of 1 to 5 bytes for non-negative values. For example, 300
            // becomes 0xAC 0x02. A negative int32 is sign-extended to 64 bits in protobuf varint
            // encoding and takes ten bytes. This rule applies to every int32 field in this method.
            int var_timedOutLoginDelay = value.timedOutLoginDelay;
            ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_timedOutLoginDelay, writer);
            // A separate message type, written through its own overload with the same sub-item
            // framing as field 20. A null member leaves field 23 out completely.
            global::Belsavel.Core.AppConstants.TrackingPreferenceMessage var_trackingPreference = value.trackingPreference;
            if (var_trackingPreference != null)
            {
                ProtoWriter.WriteFieldHeader(23, WireType.String, writer);
                SubItemToken token_trackingPreference = ProtoWriter.StartSubItem(var_trackingPreference, writer);
                Write(var_trackingPreference, writer);
                ProtoWriter.EndSubItem(token_trackingPreference, writer);
            }
            String var_crossPromoQuestThumbnailImagePath = value.crossPromoQuestThumbnailImagePath;
            if (var_crossPromoQuestThumbnailImagePath != null)
            {
                ProtoWriter.WriteFieldHeader(24, WireType.String, writer);
                ProtoWriter.WriteString(var_crossPromoQuestThumbnailImagePath, writer);
            }
            // The repeated strings are written unpacked: each element gets its own field-25 header
            // and value, in list order. For example, ["a", "b"] yields two field-25 entries. A
            // null list and an empty list both produce no field-25 entries, so a decoder cannot
            // tell them apart.
            List<String> var_fontsDowngradeLanguages = value.fontsDowngradeLanguages;
            if (var_fontsDowngradeLanguages != null)
            {
                foreach (String fontsDowngradeLanguage in var_fontsDowngradeLanguages)
                {
                    ProtoWriter.WriteFieldHeader(25, WireType.String, writer);
                    ProtoWriter.WriteString(fontsDowngradeLanguage, writer);
                }
            }
            bool var_downgradeFontsIfMissingCharacters = value.downgradeFontsIfMissingCharacters;
            ProtoWriter.WriteFieldHeader(26, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(var_downgradeFontsIfMissingCharacters, writer);
            // Dictionary members of type StringToStringDictionaryMessage at fields 27, 30, 62, 300
            // and 404 all go through the same overload. A change to that overload changes the
            // bytes of all five. Field 27's tag is (27 << 3) | 2 = 218, encoded as 0xDA 0x01.
            StringToStringDictionaryMessage var_qualityTieredAssets = value.qualityTieredAssets;
            if (var_qualityTieredAssets != null)
            {
                ProtoWriter.WriteFieldHeader(27, WireType.String, writer);
                SubItemToken token_qualityTieredAssets = ProtoWriter.StartSubItem(var_qualityTieredAssets, writer);
                Write(var_qualityTieredAssets, writer);
                ProtoWriter.EndSubItem(token_qualityTieredAssets, writer);
            }
            // The header is written before the switch. If deviceTier falls outside the four listed
            // underlying values, ThrowEnumException is reached after the field-28 tag is already
            // in the writer. Each accepted case writes the enum's underlying number. For example,
            // a value of 2 produces the tag 0xE0 0x01 followed by 0x02.
            ProtoWriter.WriteFieldHeader(28, WireType.Variant, writer);
            // Enum values are mapped to numbers case by case, not cast. An AssetQuality value with
            // any underlying number other than 0, 1, 2 or 3 lands in the default branch, including
            // a member added to the enum later.
            switch (value.deviceTier)
            {
                case ((global::Belsavel.Core.AssetQuality)(0)): ProtoWriter.WriteInt32(0, writer); break;
                case ((global::Belsavel.Core.AssetQuality)(1)): ProtoWriter.WriteInt32(1, writer); break;
                case ((global::Belsavel.Core.AssetQuality)(2)): ProtoWriter.WriteInt32(2, writer); break;
                case ((global::Belsavel.Core.AssetQuality)(3)): ProtoWriter.WriteInt32(3, writer); break;
                default: ProtoWriter.ThrowEnumException(writer, value.deviceTier); break;
            }
            // Fields 29 to 40 alternate between int32 and bool, all written unconditionally. Zero
            // and false still appear on the wire.
            int var_targetFrameRate = value.targetFrameRate;
            ProtoWriter.WriteFieldHeader(29, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_targetFrameRate, writer);
            // Uses the same string-to-string dictionary overload as field 27, under field number
            // 30.
            StringToStringDictionaryMessage var_audioFileForAction = value.audioFileForAction;
            if (var_audioFileForAction != null)
            {
                ProtoWriter.WriteFieldHeader(30, WireType.String, writer);
                SubItemToken token_audioFileForAction = ProtoWriter.StartSubItem(var_audioFileForAction, writer);
                Write(var_audioFileForAction, writer);
                ProtoWriter.EndSubItem(token_audioFileForAction, writer);
            }
            int var_antiAliasing = value.antiAliasing;
            ProtoWriter.WriteFieldHeader(31, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_antiAliasing, writer);
            int var_minLevelForShareSheet = value.minLevelForShareSheet;
            ProtoWriter.WriteFieldHeader(32, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_minLevelForShareSheet, writer);
            bool var_shouldShowShareSheet = value.shouldShowShareSheet;
            ProtoWriter.WriteFieldHeader(33, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(var_shouldShowShareSheet, writer);
            bool var_useAsyncLoading = value.useAsyncLoading;
            ProtoWriter.WriteFieldHeader(34, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(var_useAsyncLoading, writer);
            // Fields 35 and 36 are written as plain int32 varints. No units or limits are applied
            // to these values here.
            int var_cacheMaximumAvailableDiskSpace = value.cacheMaximumAvailableDiskSpace;
            ProtoWriter.WriteFieldHeader(35, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_cacheMaximumAvailableDiskSpace, writer);
            int var_cacheExpirationDelay = value.cacheExpirationDelay;
            ProtoWriter.WriteFieldHeader(36, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_cacheExpirationDelay, writer);
            bool var_shouldLNConvertUnicodePointToUTF8 = value.shouldLNConvertUnicodePointToUTF8;
            ProtoWriter.WriteFieldHeader(37, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(var_shouldLNConvertUnicodePointToUTF8, writer);
            int var_maxDailyBonusCount = value.maxDailyBonusCount;
            ProtoWriter.WriteFieldHeader(38, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_maxDailyBonusCount, writer);
            // The two failure-threshold ints at fields 39 and 40 are written unconditionally, so a
            // threshold of 0 is sent explicitly rather than omitted.
            int var_totalPrefabLoadFailureTrackingThreshold = value.totalPrefabLoadFailureTrackingThreshold;
            ProtoWriter.WriteFieldHeader(39, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_totalPrefabLoadFailureTrackingThreshold, writer);
            int var_distinctPrefabLoadFailureTrackingThreshold = value.distinctPrefabLoadFailureTrackingThreshold;
            ProtoWriter.WriteFieldHeader(40, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_distinctPrefabLoadFailureTrackingThreshold, writer);
            // Numbering jumps from 40 to 45 here, so field numbers 41 to 44 never appear in this
            // output. This string is a different member from the deviceTier enum at field 28 and
            // is null-skipped like the other strings.
            String var_deviceLODTier = value.deviceLODTier;
            if (var_deviceLODTier != null)
            {
                ProtoWriter.WriteFieldHeader(45, WireType.String, writer);
                ProtoWriter.WriteString(var_deviceLODTier, writer);
            }
            bool var_useAssetLODs = value.useAssetLODs;
            ProtoWriter.WriteFieldHeader(46, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(var_useAssetLODs, writer);
            int var_minLevelForReplayKit = value.minLevelForReplayKit;
            ProtoWriter.WriteFieldHeader(47, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_minLevelForReplayKit, writer);
            int var_diskSpaceTrackingInterval = value.diskSpaceTrackingInterval;
            ProtoWriter.WriteFieldHeader(48, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_diskSpaceTrackingInterval, writer);
            int var_socialPlatformAuthenticateTimeOut = value.socialPlatformAuthenticateTimeOut;
            ProtoWriter.WriteFieldHeader(49, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_socialPlatformAuthenticateTimeOut, writer);
            bool var_shouldTrackFailures = value.shouldTrackFailures;
            ProtoWriter.WriteFieldHeader(50, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(var_shouldTrackFailures, writer);
            bool var_shouldAlwaysTrackPrefabLoaderFailure = value.shouldAlwaysTrackPrefabLoaderFailure;
            ProtoWriter.WriteFieldHeader(51, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(var_shouldAlwaysTrackPrefabLoaderFailure, writer);
            int var_loadAssetTrackingTimeout = value.loadAssetTrackingTimeout;
            ProtoWriter.WriteFieldHeader(52, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_loadAssetTrackingTimeout, writer);
            // Numbering skips 53: field 52 is followed directly by field 54, so 53 never appears
            // in this output.
            bool var_trackUserApplicationQuitEnabled = value.trackUserApplicationQuitEnabled;
            ProtoWriter.WriteFieldHeader(54, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(var_trackUserApplicationQuitEnabled, writer);
            int var_trackUserApplicationQuitMovesLeft = value.trackUserApplicationQuitMovesLeft;
            ProtoWriter.WriteFieldHeader(55, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_trackUserApplicationQuitMovesLeft, writer);
            int var_drawCallTrackingInterval = value.drawCallTrackingInterval;
            ProtoWriter.WriteFieldHeader(56, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_drawCallTrackingInterval, writer);
            bool var_shouldUseNotificationPreauthorizationDialog = value.shouldUseNotificationPreauthorizationDialog;
            ProtoWriter.WriteFieldHeader(57, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(var_shouldUseNotificationPreauthorizationDialog, writer);
            bool var_shouldAlwaysPromptForNotificationPermissions = value.shouldAlwaysPromptForNotificationPermissions;
            ProtoWriter.WriteFieldHeader(58, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(var_shouldAlwaysPromptForNotificationPermissions, writer);
            bool var_shouldTrackMemoryWarnings = value.shouldTrackMemoryWarnings;
            ProtoWriter.WriteFieldHeader(59, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(var_shouldTrackMemoryWarnings, writer);
            // Floats use wire type Fixed32, so the header is always followed by exactly four
            // bytes: the IEEE 754 single in little-endian order. For example, 0.5f becomes 00 00
            // 00 3F. A value of 0f still writes four zero bytes after the tag.
            float var_deviceRotationDelay = value.deviceRotationDelay;
            ProtoWriter.WriteFieldHeader(60, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(var_deviceRotationDelay, writer);
            // Written only when non-null, as a plain length-delimited string under field 61, like
            // the other string members.
            String var_adjustAppToken = value.adjustAppToken;
            if (var_adjustAppToken != null)
            {
                ProtoWriter.WriteFieldHeader(61, WireType.String, writer);
                ProtoWriter.WriteString(var_adjustAppToken, writer);
            }
            // Uses the same string-to-string dictionary framing and overload as fields 27 and 30.
            StringToStringDictionaryMessage var_adjustEventsToTrack = value.adjustEventsToTrack;
            if (var_adjustEventsToTrack != null)
            {
                ProtoWriter.WriteFieldHeader(62, WireType.String, writer);
                SubItemToken token_adjustEventsToTrack = ProtoWriter.StartSubItem(var_adjustEventsToTrack, writer);
                Write(var_adjustEventsToTrack, writer);
                ProtoWriter.EndSubItem(token_adjustEventsToTrack, writer);
            }
            bool var_disableLogOfflineCache = value.disableLogOfflineCache;
            ProtoWriter.WriteFieldHeader(63, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(var_disableLogOfflineCache, writer);
            // Fields 63 to 65 are unconditional bool and int32 values. Field 65 is the last number
            // before the jump to 100.
            int var_maxOfflineLogFiles = value.maxOfflineLogFiles;
            ProtoWriter.WriteFieldHeader(64, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_maxOfflineLogFiles, writer);
            int var_performanceTrackerFlushInterval = value.performanceTrackerFlushInterval;
            ProtoWriter.WriteFieldHeader(65, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_performanceTrackerFlushInterval, writer);
            // Numbering jumps from 65 to 100, and later to 200, 300, 400 and beyond. Each group is
            // still written in ascending order, so the whole method's output stays sorted by field
            // number.
            int var_fbInvitableFriendRefreshDelay = value.fbInvitableFriendRefreshDelay;
            ProtoWriter.WriteFieldHeader(100, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_fbInvitableFriendRefreshDelay, writer);
            bool var_facebookInitialLoginBonusEnabled = value.facebookInitialLoginBonusEnabled;
            ProtoWriter.WriteFieldHeader(101, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(var_facebookInitialLoginBonusEnabled, writer);
            String var_fbPermissions = value.fbPermissions;
            if (var_fbPermissions != null)
            {
                ProtoWriter.WriteFieldHeader(102, WireType.String, writer);
                ProtoWriter.WriteString(var_fbPermissions, writer);
            }
            String var_fbFieldsRequested = value.fbFieldsRequested;
            if (var_fbFieldsRequested != null)
            {
                ProtoWriter.WriteFieldHeader(103, WireType.String, writer);
                ProtoWriter.WriteString(var_fbFieldsRequested, writer);
            }
            int var_fbFriendsPlayingGameRefreshDelay = value.fbFriendsPlayingGameRefreshDelay;
            ProtoWriter.WriteFieldHeader(104, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_fbFriendsPlayingGameRefreshDelay, writer);
            String var_fbAppInviteAppLinkUrl = value.fbAppInviteAppLinkUrl;
            if (var_fbAppInviteAppLinkUrl != null)
            {
                ProtoWriter.WriteFieldHeader(105, WireType.String, writer);
                ProtoWriter.WriteString(var_fbAppInviteAppLinkUrl, writer);
            }
            String var_fbAppInvitePreviewImageUrl = value.fbAppInvitePreviewImageUrl;
            if (var_fbAppInvitePreviewImageUrl != null)
            {
                ProtoWriter.WriteFieldHeader(106, WireType.String, writer);
                ProtoWriter.WriteString(var_fbAppInvitePreviewImageUrl, writer);
            }
            // Uses the IntToStringDictionaryMessage overload, the same one used again for field
            // 823. The tag for field 200 is (200 << 3) | 2 = 1602, encoded as 0xC2 0x0C.
            IntToStringDictionaryMessage var_boardPositionFinderMap = value.boardPositionFinderMap;
            if (var_boardPositionFinderMap != null)
            {
                ProtoWriter.WriteFieldHeader(200, WireType.String, writer);
                SubItemToken token_boardPositionFinderMap = ProtoWriter.StartSubItem(var_boardPositionFinderMap, writer);
                Write(var_boardPositionFinderMap, writer);
                ProtoWriter.EndSubItem(token_boardPositionFinderMap, writer);
            }
            StringToStringDictionaryMessage var_localizationDeviceFontMap = value.localizationDeviceFontMap;
            if (var_localizationDeviceFontMap != null)
            {
                ProtoWriter.WriteFieldHeader(300, WireType.String, writer);
                SubItemToken token_localizationDeviceFontMap = ProtoWriter.StartSubItem(var_localizationDeviceFontMap, writer);
                Write(var_localizationDeviceFontMap, writer);
                ProtoWriter.EndSubItem(token_localizationDeviceFontMap, writer);
            }
            // Unlike the lists at fields 25 and 500, this array's items are null-checked one by
            // one. Null items are dropped and the rest keep their order, so {"a", null, "b"}
            // yields two field-301 entries, "a" then "b". A null array writes nothing.
            String[] var_additionalFontAssets = value.additionalFontAssets;
            if (var_additionalFontAssets != null)
            {
                foreach (var item in var_additionalFontAssets)
                {
                    if (item != null)
                    {
                        ProtoWriter.WriteFieldHeader(301, WireType.String, writer);
                        ProtoWriter.WriteString(item, writer);
                    }
                }
            }
            bool var_shouldLoadAdditionalFontAssetsBeforeGameStart = value.shouldLoadAdditionalFontAssetsBeforeGameStart;
            ProtoWriter.WriteFieldHeader(302, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(var_shouldLoadAdditionalFontAssetsBeforeGameStart, writer);
            bool var_socialSignOnEnabled = value.socialSignOnEnabled;
            ProtoWriter.WriteFieldHeader(400, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(var_socialSignOnEnabled, writer);
            bool var_shouldSignoutOfAllNetworks = value.shouldSignoutOfAllNetworks;
            ProtoWriter.WriteFieldHeader(401, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(var_shouldSignoutOfAllNetworks, writer);
            // Uses the StringToIntDictionaryMessage overload. Of the dictionary members written
            // here, only field 402 has that type.
            StringToIntDictionaryMessage var_socialSignOnSuppressMessages = value.socialSignOnSuppressMessages;
            if (var_socialSignOnSuppressMessages != null)
            {
                ProtoWriter.WriteFieldHeader(402, WireType.String, writer);
                SubItemToken token_socialSignOnSuppressMessages = ProtoWriter.StartSubItem(var_socialSignOnSuppressMessages, writer);
                Write(var_socialSignOnSuppressMessages, writer);
                ProtoWriter.EndSubItem(token_socialSignOnSuppressMessages, writer);
            }
            bool var_automaticLoginToGameCenter = value.automaticLoginToGameCenter;
            ProtoWriter.WriteFieldHeader(403, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(var_automaticLoginToGameCenter, writer);
            StringToStringDictionaryMessage var_socialSignOnNetworkDisplayNames = value.socialSignOnNetworkDisplayNames;
            if (var_socialSignOnNetworkDisplayNames != null)
            {
                ProtoWriter.WriteFieldHeader(404, WireType.String, writer);
                SubItemToken token_socialSignOnNetworkDisplayNames = ProtoWriter.StartSubItem(var_socialSignOnNetworkDisplayNames, writer);
                Write(var_socialSignOnNetworkDisplayNames, writer);
                ProtoWriter.EndSubItem(token_socialSignOnNetworkDisplayNames, writer);
            }
            String var_socialSignOnApiVersion = value.socialSignOnApiVersion;
            if (var_socialSignOnApiVersion != null)
            {
                ProtoWriter.WriteFieldHeader(405, WireType.String, writer);
                ProtoWriter.WriteString(var_socialSignOnApiVersion, writer);
            }
            // Written unpacked in list order, the same as field 25. Each element becomes its own
            // field-500 entry, and a null or empty list writes none.
            List<String> var_assetBundlesToUnload = value.assetBundlesToUnload;
            if (var_assetBundlesToUnload != null)
            {
                foreach (String assetBundlesToUnload in var_assetBundlesToUnload)
                {
                    ProtoWriter.WriteFieldHeader(500, WireType.String, writer);
                    ProtoWriter.WriteString(assetBundlesToUnload, writer);
                }
            }
            // The currency ids at fields 600 to 604 are written unconditionally, so an id of 0 is
            // still present, for example 0xC0 0x25 0x00 for field 600.
            int var_cashCurrencyId = value.cashCurrencyId;
            ProtoWriter.WriteFieldHeader(600, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_cashCurrencyId, writer);
            int var_favorCurrencyId = value.favorCurrencyId;
            ProtoWriter.WriteFieldHeader(601, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_favorCurrencyId, writer);
            int var_cash2CurrencyId = value.cash2CurrencyId;
            ProtoWriter.WriteFieldHeader(602, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_cash2CurrencyId, writer);
            int var_socialPointsCurrencyId = value.socialPointsCurrencyId;
            ProtoWriter.WriteFieldHeader(603, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_socialPointsCurrencyId, writer);
            int var_foodCurrencyId = value.foodCurrencyId;
            ProtoWriter.WriteFieldHeader(604, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_foodCurrencyId, writer);
            // Fields 700 and 701 use the same IntToIntDictionaryMessage overload as field 20, so a
            // change to that overload's output changes all three fields. Each is framed in its own
            // sub-item.
            IntToIntDictionaryMessage var_replayEventDemotions = value.replayEventDemotions;
            if (var_replayEventDemotions != null)
            {
                ProtoWriter.WriteFieldHeader(700, WireType.String, writer);
                SubItemToken token_replayEventDemotions = ProtoWriter.StartSubItem(var_replayEventDemotions, writer);
                Write(var_replayEventDemotions, writer);
                ProtoWriter.EndSubItem(token_replayEventDemotions, writer);
            }
            IntToIntDictionaryMessage var_replayEventPromotions = value.replayEventPromotions;
            if (var_replayEventPromotions != null)
            {
                ProtoWriter.WriteFieldHeader(701, WireType.String, writer);
                SubItemToken token_replayEventPromotions = ProtoWriter.StartSubItem(var_replayEventPromotions, writer);
                Write(var_replayEventPromotions, writer);
                ProtoWriter.EndSubItem(token_replayEventPromotions, writer);
            }
            // Fields 750 to 753 are unconditional int32 values. Any timing units are not set by
            // this method.
            int var_rewardedVideoAdsRequestCooldown = value.rewardedVideoAdsRequestCooldown;
            ProtoWriter.WriteFieldHeader(750, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_rewardedVideoAdsRequestCooldown, writer);
            int var_rewardedVideoAdsRequestTimeout = value.rewardedVideoAdsRequestTimeout;
            ProtoWriter.WriteFieldHeader(751, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_rewardedVideoAdsRequestTimeout, writer);
            int var_rewardedVideoAdsPlayTimeout = value.rewardedVideoAdsPlayTimeout;
            ProtoWriter.WriteFieldHeader(752, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_rewardedVideoAdsPlayTimeout, writer);
            int var_rewardedVideoAdsMultitaskTimeout = value.rewardedVideoAdsMultitaskTimeout;
            ProtoWriter.WriteFieldHeader(753, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_rewardedVideoAdsMultitaskTimeout, writer);
            // Fields 760 to 772 mix bools and int32 values, all written unconditionally. The bools
            // always cost three bytes each: a two-byte tag plus one value byte.
            bool var_interstitialAdsEnabled = value.interstitialAdsEnabled;
            ProtoWriter.WriteFieldHeader(760, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(var_interstitialAdsEnabled, writer);
            bool var_onlyShowInterstitialToNonPayers = value.onlyShowInterstitialToNonPayers;
            ProtoWriter.WriteFieldHeader(761, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(var_onlyShowInterstitialToNonPayers, writer);
            int var_minTimeUntilNextInterstitialAdInSeconds = value.minTimeUntilNextInterstitialAdInSeconds;
            ProtoWriter.WriteFieldHeader(762, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_minTimeUntilNextInterstitialAdInSeconds, writer);
            int var_interstitialAdsPlayAttempts = value.interstitialAdsPlayAttempts;
            ProtoWriter.WriteFieldHeader(763, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_interstitialAdsPlayAttempts, writer);
            int var_interstitialAdsRequestTimeout = value.interstitialAdsRequestTimeout;
            ProtoWriter.WriteFieldHeader(764, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_interstitialAdsRequestTimeout, writer);
            int var_interstitialAdsRequestCooldown = value.interstitialAdsRequestCooldown;
            ProtoWriter.WriteFieldHeader(765, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_interstitialAdsRequestCooldown, writer);
            int var_interstitialAdsShowTimeout = value.interstitialAdsShowTimeout;
            ProtoWriter.WriteFieldHeader(766, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_interstitialAdsShowTimeout, writer);
            int var_minLevelForInterstitialAds = value.minLevelForInterstitialAds;
            ProtoWriter.WriteFieldHeader(767, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_minLevelForInterstitialAds, writer);
            int var_interstitialAdsPlacement = value.interstitialAdsPlacement;
            ProtoWriter.WriteFieldHeader(768, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_interstitialAdsPlacement, writer);
            int var_interstitialAdsSuppressDuration = value.interstitialAdsSuppressDuration;
            ProtoWriter.WriteFieldHeader(769, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_interstitialAdsSuppressDuration, writer);
            int var_minStoreProductPriceTierToRemoveInterstitialAds = value.minStoreProductPriceTierToRemoveInterstitialAds;
            ProtoWriter.WriteFieldHeader(770, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_minStoreProductPriceTierToRemoveInterstitialAds, writer);
            bool var_showNoAdsBanner = value.showNoAdsBanner;
            ProtoWriter.WriteFieldHeader(771, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(var_showNoAdsBanner, writer);
            int var_interstitialAdsDayCap = value.interstitialAdsDayCap;
            ProtoWriter.WriteFieldHeader(772, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_interstitialAdsDayCap, writer);
            // Repeated ints are written unpacked, each element with its own two-byte tag: (800 <<
            // 3) | 0 = 6400, encoded as 0x80 0x32. For example, [100, 250] writes 0x80 0x32 0x64
            // and then 0x80 0x32 0xFA 0x01. A null or empty list writes nothing.
            List<int> var_kingOfTheHillLeaderboardPointDelimiters = value.kingOfTheHillLeaderboardPointDelimiters;
            if (var_kingOfTheHillLeaderboardPointDelimiters != null)
            {
                foreach (int kingOfTheHillLeaderboardPointDelimiter in var_kingOfTheHillLeaderboardPointDelimiters)
                {
                    ProtoWriter.WriteFieldHeader(800, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(kingOfTheHillLeaderboardPointDelimiter, writer);
                }
            }
            int var_kingOfTheHillMatchmakerPollingTimeout = value.kingOfTheHillMatchmakerPollingTimeout;
            ProtoWriter.WriteFieldHeader(801, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_kingOfTheHillMatchmakerPollingTimeout, writer);
            int var_kingOfTheHillLeaderboardMinRefreshInterval = value.kingOfTheHillLeaderboardMinRefreshInterval;
            ProtoWriter.WriteFieldHeader(802, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_kingOfTheHillLeaderboardMinRefreshInterval, writer);
            int var_kingOfTheHillDethronementPollInterval = value.kingOfTheHillDethronementPollInterval;
            ProtoWriter.WriteFieldHeader(803, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_kingOfTheHillDethronementPollInterval, writer);
            int var_minPointsRequiredForReceivingKingOfTheHillRewards = value.minPointsRequiredForReceivingKingOfTheHillRewards;
            ProtoWriter.WriteFieldHeader(804, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_minPointsRequiredForReceivingKingOfTheHillRewards, writer);
            bool var_shouldSkipRanksForTiesInKingOfTheHillLeaderboard = value.shouldSkipRanksForTiesInKingOfTheHillLeaderboard;
            ProtoWriter.WriteFieldHeader(805, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(var_shouldSkipRanksForTiesInKingOfTheHillLeaderboard, writer);
            // Same unpacked repeated-int pattern as field 800, here under field 806.
            List<int> var_globalEventLeaderboardUserPointDelimiters = value.globalEventLeaderboardUserPointDelimiters;
            if (var_globalEventLeaderboardUserPointDelimiters != null)
            {
                foreach (int globalEventLeaderboardUserPointDelimiter in var_globalEventLeaderboardUserPointDelimiters)
                {
                    ProtoWriter.WriteFieldHeader(806, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(globalEventLeaderboardUserPointDelimiter, writer);
                }
            }
            // WriteInt64 keeps wire type Variant, with the same seven-bits-per-byte rule as int32.
            // A long value can use up to ten bytes, and a negative value always uses ten. Fields
            // 807 and 808 differ from their int neighbours only in which write method is called.
            long var_globalEventMatchmakerPollingTimeout = value.globalEventMatchmakerPollingTimeout;
            ProtoWriter.WriteFieldHeader(807, WireType.Variant, writer);
            ProtoWriter.WriteInt64(var_globalEventMatchmakerPollingTimeout, writer);
            long var_globalEventLeaderboardMinRefreshInterval = value.globalEventLeaderboardMinRefreshInterval;
            ProtoWriter.WriteFieldHeader(808, WireType.Variant, writer);
            ProtoWriter.WriteInt64(var_globalEventLeaderboardMinRefreshInterval, writer);
            int var_globalEventMaxDisplayRank = value.globalEventMaxDisplayRank;
            ProtoWriter.WriteFieldHeader(809, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_globalEventMaxDisplayRank, writer);
            bool var_shouldSkipRanksForTiesInGlobalEventLeaderboard = value.shouldSkipRanksForTiesInGlobalEventLeaderboard;
            ProtoWriter.WriteFieldHeader(810, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(var_shouldSkipRanksForTiesInGlobalEventLeaderboard, writer);
            bool var_isMembershipPurchasingEnabled = value.isMembershipPurchasingEnabled;
            ProtoWriter.WriteFieldHeader(820, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(var_isMembershipPurchasingEnabled, writer);
            int var_numberOfActiveMemberships = value.numberOfActiveMemberships;
            ProtoWriter.WriteFieldHeader(821, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_numberOfActiveMemberships, writer);
            // Field 822 is a single null-skipped string. Field 823, which follows, is a separate
            // dictionary member written as a nested message.
            String var_membershipProductIdentifierTemplate = value.membershipProductIdentifierTemplate;
            if (var_membershipProductIdentifierTemplate != null)
            {
                ProtoWriter.WriteFieldHeader(822, WireType.String, writer);
                ProtoWriter.WriteString(var_membershipProductIdentifierTemplate, writer);
            }
            // Uses the same int-to-string dictionary overload as field 200, under field number
            // 823.
            IntToStringDictionaryMessage var_membershipProductIdentifierTemplateByType = value.membershipProductIdentifierTemplateByType;
            if (var_membershipProductIdentifierTemplateByType != null)
            {
                ProtoWriter.WriteFieldHeader(823, WireType.String, writer);
                SubItemToken token_membershipProductIdentifierTemplateByType = ProtoWriter.StartSubItem(var_membershipProductIdentifierTemplateByType, writer);
                Write(var_membershipProductIdentifierTemplateByType, writer);
                ProtoWriter.EndSubItem(token_membershipProductIdentifierTemplateByType, writer);
            }
            int var_newsPollingInterval = value.newsPollingInterval;
            ProtoWriter.WriteFieldHeader(850, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_newsPollingInterval, writer);
            bool var_destroyDecorationNodeSpecifierAfterNodeLoaded = value.destroyDecorationNodeSpecifierAfterNodeLoaded;
            ProtoWriter.WriteFieldHeader(900, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(var_destroyDecorationNodeSpecifierAfterNodeLoaded, writer);
            // The long value is written even when 0. Field 901 then produces the tag 0xA8 0x38
            // followed by 0x00.
            long var_scheduledClientCacheResetTimestamp = value.scheduledClientCacheResetTimestamp;
            ProtoWriter.WriteFieldHeader(901, WireType.Variant, writer);
            ProtoWriter.WriteInt64(var_scheduledClientCacheResetTimestamp, writer);
            // Fields 950 to 953 are unconditional bool and int32 values. The width and height are
            // written as plain int32 varints, with no check that they are positive.
            bool var_matchReferenceResolution = value.matchReferenceResolution;
            ProtoWriter.WriteFieldHeader(950, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(var_matchReferenceResolution, writer);
            int var_referenceResolutionWidth = value.referenceResolutionWidth;
            ProtoWriter.WriteFieldHeader(951, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_referenceResolutionWidth, writer);
            int var_referenceResolutionHeight = value.referenceResolutionHeight;
            ProtoWriter.WriteFieldHeader(952, WireType.Variant, writer);
            ProtoWriter.WriteInt32(var_referenceResolutionHeight, writer);
            bool var_matchToReferenceResolutionHeight = value.matchToReferenceResolutionHeight;
            ProtoWriter.WriteFieldHeader(953, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(var_matchToReferenceResolutionHeight, writer);
            // The last field is a Fixed32 float, like field 60. Protocol buffers put no terminator
            // after the last field. Where this message ends is set by the enclosing sub-item's
            // length prefix, or by where the caller stops reading.
            float var_minDownsizePercentage = value.minDownsizePercentage;
            ProtoWriter.WriteFieldHeader(954, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(var_minDownsizePercentage, writer);
        }
    }
}
