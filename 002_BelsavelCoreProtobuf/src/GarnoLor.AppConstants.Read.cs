/*
 * Decodes a protobuf stream into an AppConstantsMessage, merging into an existing object when one
 * is passed in, as one of the Read overloads of the GarnoLor type model. A single loop takes field
 * headers from the shared ProtoReader and dispatches on the field number to a scalar read, a
 * nested read, a repeated-field loop or a skip. Nested messages are decoded by calling other Read
 * overloads of this partial class with the same reader, bracketed by StartSubItem and EndSubItem.
 * The reader's position and its length limits are therefore the state that all these calls share
 * and advance in turn. Besides the field number, the only local kept across iterations holds the
 * last decoded device tier.
 */
namespace Belsavel.Core.Protobuf
{
  using System;
  using System.Collections.Generic;
  
  
  public sealed partial class GarnoLor : global::ProtoBuf.Meta.TypeModel
  {
    /// <summary>
    /// This merges every field found in source into instance and returns the result. A null
    /// instance is created on the first field, or at the end if there were none, so the return
    /// value is never null. Fields may arrive in any order. Scalars take the last value read,
    /// nested messages are merged into the existing object, and lists are appended to.
    /// </summary>
    private static global::Belsavel.Game.AppConstantsMessage Read(global::Belsavel.Game.AppConstantsMessage instance, global::ProtoBuf.ProtoReader source)
    {
      // This is declared outside the loop and is only assigned inside the field 10 branch. Each
      // field 10 overwrites deviceTier with the tier just decoded.
      global::Belsavel.Core.AssetQuality value3 = default(global::Belsavel.Core.AssetQuality);
      // The if/else chain below compares num against each known field number in ascending order,
      // with no switch or lookup table. Field 91 is therefore reached only after 88 failed tests.
      // A new branch can go anywhere in the chain, but if two branches test the same number, only
      // the first of them can ever run.
      int num;
      // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
      // loop. Any positive value is a field number to dispatch on.
      for (; (num = source.ReadFieldHeader()) > 0; )
      {
        // Each number tested here is the wire tag of one member. If a number is changed, data
        // written with the old tag lands in a different member or falls through to SkipField.
        if (num == 1)
        {
          // Every branch creates the instance on demand and registers it with NoteObject before
          // reading anything else. The reader therefore knows about the object before any nested
          // read starts. Keep this step ahead of the read in any new branch.
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          // A nested message is length-prefixed. StartSubItem limits the reader to that length,
          // and the token must be passed unchanged to the matching EndSubItem. A missing or
          // mismatched EndSubItem leaves the reader positioned wrongly for every following field.
          // The current nested object is passed in, so a second occurrence of field 1 merges into
          // it rather than replacing it.
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
          // The Read called here is a different overload, chosen at compile time by the static
          // type of instance.sharedConstants. It reads from the same source inside the length
          // limit that StartSubItem has just set.
          global::Belsavel.Core.AppConstants.SharedConstantsMessage sharedConstants = Read(instance.sharedConstants, source);
          // EndSubItem lifts the nested length limit again. Without it, the next ReadFieldHeader
          // in this loop would still be bounded by the nested message and would report its end
          // instead of the next AppConstantsMessage field.
          global::ProtoBuf.ProtoReader.EndSubItem(token, source);
          // The nested value is assigned only when it is non-null, so an existing nested object is
          // never cleared by this read.
          if ((object) sharedConstants != null)
            instance.sharedConstants = sharedConstants;
        }
        else if (num == 2)
        {
          // Field 2 is the first of many plain int32 fields. ReadInt32 decodes the value according
          // to the wire type in the header just read, so the branch itself does no type check.
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          // Scalar fields are plain overwrites. If a number appears twice, the later value wins
          // and the earlier one is lost.
          instance.leaderboardCacheTime = source.ReadInt32();
        }
        else if (num == 3)
        {
          // In nested branches, creating the instance before StartSubItem also matters because the
          // call below reads instance.tilePrefabs. With a null instance, that member access would
          // throw before any bytes were read.
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
          // As with field 1, the current tilePrefabs object is handed to its overload. A second
          // field 3 block is therefore decoded on top of the first rather than into a blank
          // object.
          global::Belsavel.Game.TileToPrefabMapMessage tilePrefabs = Read(instance.tilePrefabs, source);
          global::ProtoBuf.ProtoReader.EndSubItem(token, source);
          // If the overload returns null, the previous reference stays in place. When there was no
          // prior object, the property stays null.
          if ((object) tilePrefabs != null)
            instance.tilePrefabs = tilePrefabs;
        }
        else if (num == 4)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          // The item id is stored exactly as read. No check is made here that it refers to
          // anything, so zero and negative values are kept.
          instance.energyRefillItemId = source.ReadInt32();
        }
        else if (num == 5)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          // energyRecoveryTime is taken as a raw int32 with no unit conversion or range check. Its
          // unit is whatever the code that reads the property assumes.
          instance.energyRecoveryTime = source.ReadInt32();
        }
        else if (num == 6)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          // Fields 4, 5 and 6 are independent branches. If the data holds only some of them, the
          // others keep the values the instance already had.
          instance.energyIncrement = source.ReadInt32();
        }
        else if (num == 7)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
          // IntToIntDictionaryMessage is named without a namespace and resolves by normal C#
          // lookup from Belsavel.Core.Protobuf. Field 81 decodes into a separate object through
          // the same overload.
          IntToIntDictionaryMessage scores = Read(instance.scores, source);
          global::ProtoBuf.ProtoReader.EndSubItem(token, source);
          if ((object) scores != null)
            instance.scores = scores;
        }
        else if (num == 8)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          // If field 8 is absent from the data, the flag keeps the value the instance held before
          // this call. For a newly created instance, that is whatever its constructor left there.
          instance.autoLoginSocialPlatform = source.ReadBoolean();
        }
        else if (num == 9)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
          // This method never looks inside the string dictionary for field 9. Any handling of
          // duplicate keys across two field 9 blocks happens, if at all, in its own Read overload.
          StringToStringDictionaryMessage qualityTieredAssets = Read(instance.qualityTieredAssets, source);
          global::ProtoBuf.ProtoReader.EndSubItem(token, source);
          if ((object) qualityTieredAssets != null)
            instance.qualityTieredAssets = qualityTieredAssets;
        }
        else if (num == 10)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          // num1 keeps the raw wire number, so the default branch can pass the exact unmapped
          // value to ThrowEnumException.
          int num1;
          // Wire numbers are mapped to AssetQuality members explicitly, 0 through 3. Reordering or
          // renumbering the enum members does not change what a given number means here. A new
          // tier needs its own case, or its number falls through to the default branch.
          switch (num1 = source.ReadInt32())
          {
            // Example: a wire value of 2 matches case 2 and stores (AssetQuality)2 in value3. A
            // wire value of 7 matches no case and reaches the default branch.
            case 0:
              value3 = ((global::Belsavel.Core.AssetQuality)(0));
              break;
            case 1:
              value3 = ((global::Belsavel.Core.AssetQuality)(1));
              break;
            case 2:
              value3 = ((global::Belsavel.Core.AssetQuality)(2));
              break;
            case 3:
              value3 = ((global::Belsavel.Core.AssetQuality)(3));
              break;
            default:
              // An unmapped number is reported through ThrowEnumException rather than being cast
              // into the enum.
              source.ThrowEnumException(typeof (global::Belsavel.Core.AssetQuality), num1);
              break;
          }
          // If several field 10 entries appear, only the last decoded tier remains in deviceTier.
          instance.deviceTier = value3;
        }
        else if (num == 11)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
          // Field 11 follows the same nested pattern. Its sub-item token is a local of this branch
          // only, so tokens from different nested fields cannot be paired with the wrong
          // EndSubItem.
          global::Belsavel.Game.LocalNotificationConstantsMessage localNotificationConstants = Read(instance.localNotificationConstants, source);
          global::ProtoBuf.ProtoReader.EndSubItem(token, source);
          if ((object) localNotificationConstants != null)
            instance.localNotificationConstants = localNotificationConstants;
        }
        else if (num == 12)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          List<global::Belsavel.Game.LocalNotificationMessage> localNotifications;
          // The existing list, if any, is extended in place rather than replaced. For example, a
          // list already holding 2 notifications that meets 3 more entries ends up with 5.
          List<global::Belsavel.Game.LocalNotificationMessage> originalLocalNotifications = localNotifications = instance.localNotifications;
          // A list is created only once data for field 12 actually arrives. A message without
          // field 12 leaves the property exactly as it was, null or not.
          if (localNotifications == null)
            localNotifications = new List<global::Belsavel.Game.LocalNotificationMessage>();
          // The field number is captured so TryReadFieldHeader only takes the next header when it
          // repeats this same field. This lets consecutive entries be read in one pass. A header
          // for any other field is left in place for the outer loop to dispatch. If entries of
          // field 12 come back later, after other fields, this branch runs again and keeps
          // appending to the same list.
          int binaryIdx = source.FieldNumber;
          // The do-while reads the first element with no check, because the outer loop's
          // ReadFieldHeader has already consumed its header. Example: headers 12, 12, 12, 13 give
          // three passes here. TryReadFieldHeader then meets 13, the loop ends, and the outer
          // ReadFieldHeader returns 13 next.
          do
          {
            // Each element is its own length-prefixed sub-item, so every pass opens and closes a
            // token of its own.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
            // Unlike the single nested fields, each list element is read into a new object,
            // because null is passed. Elements are never merged into earlier entries. A duplicate
            // notification therefore becomes a second list entry.
            global::Belsavel.Game.LocalNotificationMessage localNotification = Read((global::Belsavel.Game.LocalNotificationMessage) null, source);
            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
            // Elements are appended in wire order, after any entries the list already held.
            localNotifications.Add(localNotification);
          }
          while (source.TryReadFieldHeader(binaryIdx));
          // Reference equality tells whether the list was created above. An existing list was
          // filled in place and needs no assignment. A fresh list is written back to the instance
          // only in the case where the property was null.
          List<global::Belsavel.Game.LocalNotificationMessage> newLocalNotifications = originalLocalNotifications == localNotifications ? (List<global::Belsavel.Game.LocalNotificationMessage>) null : localNotifications;
          if (newLocalNotifications != null)
            instance.localNotifications = newLocalNotifications;
        }
        else if (num == 13)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          // Fields 13 and 14 are plain overwrites like field 2. Nothing here links field 13 to the
          // nested Facebook settings decoded under field 15.
          instance.facebookInitialLoginBonusFavor = source.ReadInt32();
        }
        else if (num == 14)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          instance.giftItemId = source.ReadInt32();
        }
        else if (num == 15)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
          // facebookDialogConstants is merged through its own overload in the same way as field 1.
          global::Belsavel.Game.FacebookDialogConstantsMessage facebookDialogConstants = Read(instance.facebookDialogConstants, source);
          global::ProtoBuf.ProtoReader.EndSubItem(token, source);
          if ((object) facebookDialogConstants != null)
            instance.facebookDialogConstants = facebookDialogConstants;
        }
        else if (num == 16)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          // extraMovesItemId is a single int32. The price schedule for extra moves is a separate
          // nested field, 81, and is not touched here.
          instance.extraMovesItemId = source.ReadInt32();
        }
        else if (num == 17)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          // boostSlotsMaxCount is stored as read, and zero or negative counts are accepted. Any
          // bounds are left to the code that uses the property.
          instance.boostSlotsMaxCount = source.ReadInt32();
        }
        else if (num == 18)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          instance.maxGiftsAcceptedPerDay = source.ReadInt32();
        }
        else if (num == 19)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          // The refresh intervals in fields 19 and 20 are raw int32 values. This reader fixes no
          // unit for them.
          instance.newsRefreshInterval = source.ReadInt32();
        }
        else if (num == 20)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          instance.groupDataRefreshInterval = source.ReadInt32();
        }
        else if (num == 21)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
          // bigText uses IntToStringDictionaryMessage, the same type as itemIconMapping in field
          // 53. Both fields decode through one overload, but into separate objects.
          IntToStringDictionaryMessage bigText = Read(instance.bigText, source);
          global::ProtoBuf.ProtoReader.EndSubItem(token, source);
          if ((object) bigText != null)
            instance.bigText = bigText;
        }
        else if (num == 22)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          instance.disableFBInvites = source.ReadBoolean();
        }
        else if (num == 23)
        {
          // Field 23 is a length-prefixed string. Protobuf strings are UTF-8, and ReadString
          // decodes those bytes into a .NET string.
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          // Only a non-null string replaces saleProductId. A null read leaves the current value as
          // it was.
          string str = source.ReadString();
          if (str != null)
            instance.saleProductId = str;
        }
        else if (num == 24)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          instance.saleDialogCooldown = source.ReadInt32();
        }
        else if (num == 25)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          // minPackageDownloadLevel is a plain int32 overwrite. The repeated fields that follow
          // are the ones that append instead of overwriting.
          instance.minPackageDownloadLevel = source.ReadInt32();
        }
        else if (num == 26)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          List<string> loadingScreenImages;
          List<string> originalLoadingScreenImages = loadingScreenImages = instance.loadingScreenImages;
          if (loadingScreenImages == null)
            loadingScreenImages = new List<string>();
          // The field number is captured as in field 12. String entries have no sub-item token,
          // because ReadString consumes each entry's own length prefix.
          int binaryIdx = source.FieldNumber;
          // Strings are appended in wire order. Duplicate names are kept as separate entries.
          do
            loadingScreenImages.Add(source.ReadString());
          while (source.TryReadFieldHeader(binaryIdx));
          // Example: with a null list on entry and two image names on the wire, the original
          // reference is null and the new list holds 2 entries. The two references differ, so the
          // new list is assigned.
          List<string> newLoadingScreenImages = originalLoadingScreenImages == loadingScreenImages ? (List<string>) null : loadingScreenImages;
          if (newLoadingScreenImages != null)
            instance.loadingScreenImages = newLoadingScreenImages;
        }
        else if (num == 27)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          instance.disableUpsellFBIncentivization = source.ReadBoolean();
        }
        else if (num == 28)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          instance.minLevelForQuests = source.ReadInt32();
        }
        else if (num == 29)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          instance.minLevelForReplayKit = source.ReadInt32();
        }
        else if (num == 30)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
          // animations is merged into the existing object through its own overload, in the same
          // way as field 1.
          global::Belsavel.Game.AnimationsMessage animations = Read(instance.animations, source);
          global::ProtoBuf.ProtoReader.EndSubItem(token, source);
          if ((object) animations != null)
            instance.animations = animations;
        }
        else if (num == 31)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          // The two mining row counts in fields 31 and 32 are read independently. No relation
          // between them is checked here.
          instance.miningMinScrollPreventingRowsAtBottom = source.ReadInt32();
        }
        else if (num == 32)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          instance.miningMinScrollRows = source.ReadInt32();
        }
        else if (num == 33)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          // Fields 33 through 41, and several later ones, are floats. ReadSingle reads the value
          // as the header's wire type says, normally a 4-byte Fixed32.
          instance.defaultDeformRadius = source.ReadSingle();
        }
        else if (num == 34)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          instance.matchDeformRadius = source.ReadSingle();
        }
        else if (num == 35)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          instance.bombDeformRadius = source.ReadSingle();
        }
        else if (num == 36)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          instance.lineBlastDeformRadius = source.ReadSingle();
        }
        else if (num == 37)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          instance.swapDeformRadius = source.ReadSingle();
        }
        else if (num == 38)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          // The radius fields 33 to 37 and the magnitude fields 38 to 41 are each read on their
          // own. Nothing in this reader pairs a radius with a magnitude.
          instance.defaultDeformMagnitude = source.ReadSingle();
        }
        else if (num == 39)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          instance.matchDeformMagnitude = source.ReadSingle();
        }
        else if (num == 40)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          instance.bombDeformMagnitude = source.ReadSingle();
        }
        else if (num == 41)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          instance.swapDeformMagnitude = source.ReadSingle();
        }
        else if (num == 42)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          List<string> fakeLeaderboardNames;
          List<string> originalFakeLeaderboardNames = fakeLeaderboardNames = instance.fakeLeaderboardNames;
          if (fakeLeaderboardNames == null)
            fakeLeaderboardNames = new List<string>();
          // Strings can only be written one per header, never packed, so unlike fields 43 and 67
          // this branch has no WireType check.
          int binaryIdx = source.FieldNumber;
          do
            fakeLeaderboardNames.Add(source.ReadString());
          while (source.TryReadFieldHeader(binaryIdx));
          List<string> newFakeLeaderboardNames = originalFakeLeaderboardNames == fakeLeaderboardNames ? (List<string>) null : fakeLeaderboardNames;
          if (newFakeLeaderboardNames != null)
            instance.fakeLeaderboardNames = newFakeLeaderboardNames;
        }
        else if (num == 43)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          // fakeLeaderboardMultipliers lives in a list separate from fakeLeaderboardNames. This
          // reader does not check that the two lists end up the same length.
          List<float> multipliers;
          List<float> originalMultipliers = multipliers = instance.fakeLeaderboardMultipliers;
          if (multipliers == null)
            multipliers = new List<float>();
          // A repeated float may arrive in either encoding, so both are accepted. A String wire
          // type means packed: one length-prefixed block of 4-byte values. For example, a block
          // length of 12 yields 3 floats. Any other wire type means each float carries its own
          // field header, and those are collected in the loop below.
          if (source.WireType != global::ProtoBuf.WireType.String)
          {
            // Unpacked example: three field 43 headers in a row each carry one float. The outer
            // loop consumed the first header, and TryReadFieldHeader takes the next two.
            int binaryIdx = source.FieldNumber;
            do
              multipliers.Add(source.ReadSingle());
            while (source.TryReadFieldHeader(binaryIdx));
          }
          else
          {
            // A packed block is length-delimited like a nested message, so it uses the same
            // StartSubItem and EndSubItem pairing to bound the reads.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
            // HasSubValue returns false once the packed block's length is consumed, so the loop
            // reads exactly as many 4-byte values as the block holds.
            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Fixed32, source))
              multipliers.Add(source.ReadSingle());
            // Closing the token puts the outer limit back before control returns to the field
            // loop. Missing it would bound every later field by the packed block's end.
            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
          }
          List<float> newMultipliers = originalMultipliers == multipliers ? (List<float>) null : multipliers;
          if (newMultipliers != null)
            instance.fakeLeaderboardMultipliers = newMultipliers;
        }
        else if (num == 44)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          // infiniteEnergyItemId is another raw item id, stored without any check against other
          // fields.
          instance.infiniteEnergyItemId = source.ReadInt32();
        }
        else if (num == 45)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          // defaultVortexCount is a plain int32 overwrite, and any value, including negative ones,
          // is kept.
          instance.defaultVortexCount = source.ReadInt32();
        }
        else if (num == 46)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
          global::Belsavel.Game.ThirdPartyConstantsMessage thirdPartyConstants = Read(instance.thirdPartyConstants, source);
          global::ProtoBuf.ProtoReader.EndSubItem(token, source);
          if ((object) thirdPartyConstants != null)
            instance.thirdPartyConstants = thirdPartyConstants;
        }
        else if (num == 47)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
          // idleAnimationProbabilities uses StringToIntDictionaryMessage, the same type as
          // objectPoolLimits in field 65, decoded into its own object.
          StringToIntDictionaryMessage idleAnimationProbabilities = Read(instance.idleAnimationProbabilities, source);
          global::ProtoBuf.ProtoReader.EndSubItem(token, source);
          if ((object) idleAnimationProbabilities != null)
            instance.idleAnimationProbabilities = idleAnimationProbabilities;
        }
        else if (num == 48)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          instance.butterflyMoveRestoreCount = source.ReadInt32();
        }
        else if (num == 49)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          // gateVisibleLevelDistance is a plain int32. A later occurrence of field 49 replaces an
          // earlier one.
          instance.gateVisibleLevelDistance = source.ReadInt32();
        }
        else if (num == 50)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
          // targetScoresOverride is an IntToIntArrayDictionaryMessage. Its inner arrays are
          // decoded entirely by that type's overload, inside this sub-item.
          IntToIntArrayDictionaryMessage targetScoresOverride = Read(instance.targetScoresOverride, source);
          global::ProtoBuf.ProtoReader.EndSubItem(token, source);
          if ((object) targetScoresOverride != null)
            instance.targetScoresOverride = targetScoresOverride;
        }
        else if (num == 51)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          instance.eventsEnabled = source.ReadBoolean();
        }
        else if (num == 52)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          // levelCompleteMusicDelay is a float, not an int like most timing fields here, so it is
          // read with ReadSingle.
          instance.levelCompleteMusicDelay = source.ReadSingle();
        }
        else if (num == 53)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
          // itemIconMapping shares its message type with bigText in field 21, but the two fields
          // never write into the same object.
          IntToStringDictionaryMessage itemIconMapping = Read(instance.itemIconMapping, source);
          global::ProtoBuf.ProtoReader.EndSubItem(token, source);
          if ((object) itemIconMapping != null)
            instance.itemIconMapping = itemIconMapping;
        }
        else if (num == 54)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          instance.replayEventLevelCooldown = source.ReadInt32();
        }
        else if (num == 55)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          // Fields 54 to 60, and later 71 and 72, are replay event settings read as separate int32
          // values. No ordering or consistency between them is enforced here.
          instance.replayEventMinLevel = source.ReadInt32();
        }
        else if (num == 56)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          instance.replayEventLowestReplayLevel = source.ReadInt32();
        }
        else if (num == 57)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          instance.replayEventNumberOfPreviousLevelsInForceAddWindow = source.ReadInt32();
        }
        else if (num == 58)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          instance.replayEventNumberOfLevelsToForceAdd = source.ReadInt32();
        }
        else if (num == 59)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          instance.replayEventMaxWindow = source.ReadInt32();
        }
        else if (num == 60)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          instance.replayEventMaxNumberOfReplayLevels = source.ReadInt32();
        }
        else if (num == 61)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          // The proportion is read as a float and stored unclamped. Values outside 0 to 1 pass
          // through unchanged.
          instance.replayEventProportionOfEligibleLevels = source.ReadSingle();
        }
        else if (num == 62)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          instance.useOutOfEnergyPromotion = source.ReadBoolean();
        }
        else if (num == 63)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          // The out-of-energy flags in fields 62, 63 and 64 are separate booleans. Each keeps its
          // earlier value when its own field is absent.
          instance.outOfEnergyPromotionOnMap = source.ReadBoolean();
        }
        else if (num == 64)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          instance.outOfEnergyBundlePackDisplayEnabled = source.ReadBoolean();
        }
        else if (num == 65)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
          // objectPoolLimits is a string-to-int dictionary merged through its overload, like field
          // 47.
          StringToIntDictionaryMessage objectPoolLimits = Read(instance.objectPoolLimits, source);
          global::ProtoBuf.ProtoReader.EndSubItem(token, source);
          if ((object) objectPoolLimits != null)
            instance.objectPoolLimits = objectPoolLimits;
        }
        else if (num == 66)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          // maxSecondsToWaitForBoardLoading is stored as read, so a zero or negative wait is
          // accepted by this reader.
          instance.maxSecondsToWaitForBoardLoading = source.ReadInt32();
        }
        else if (num == 67)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          List<int> replayEventLevelBlacklist;
          List<int> originalReplayEventLevelBlacklist = replayEventLevelBlacklist = instance.replayEventLevelBlacklist;
          if (replayEventLevelBlacklist == null)
            replayEventLevelBlacklist = new List<int>();
          // The int list accepts the same two encodings as the float list above. Here the packed
          // block holds varints, not fixed-width values. The element count can therefore only be
          // found by reading until the block ends, not from its length.
          if (source.WireType != global::ProtoBuf.WireType.String)
          {
            // Unpacked example: each blocked level arrives with its own field 67 header and its
            // own varint.
            int binaryIdx = source.FieldNumber;
            do
              replayEventLevelBlacklist.Add(source.ReadInt32());
            while (source.TryReadFieldHeader(binaryIdx));
          }
          else
          {
            // Packed example: a block of length 3 that holds the one-byte varints for 5, 6 and 7
            // yields three entries, appended in that order.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
            // Each element is a varint of variable size, so HasSubValue is checked before every
            // read until the packed block is used up. A negative int32 takes ten bytes in the
            // standard varint encoding, so small block lengths do not imply small counts.
            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
              replayEventLevelBlacklist.Add(source.ReadInt32());
            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
          }
          List<int> newReplayEventLevelBlacklist = originalReplayEventLevelBlacklist == replayEventLevelBlacklist ? (List<int>) null : replayEventLevelBlacklist;
          if (newReplayEventLevelBlacklist != null)
            instance.replayEventLevelBlacklist = newReplayEventLevelBlacklist;
        }
        else if (num == 68)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          // nameChangePriceIncrement is a plain int32 overwrite, independent of the repeated
          // fields around it.
          instance.nameChangePriceIncrement = source.ReadInt32();
        }
        else if (num == 71)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          instance.replayEventWeek = source.ReadInt32();
        }
        else if (num == 72)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          instance.replayEventInitialTokenBonus = source.ReadInt32();
        }
        else if (num == 73)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          // This probability, like the proportion in field 61, is a float stored unclamped.
          instance.replayEventProbabilityOfNextLevelBeingReplayEventLevel = source.ReadSingle();
        }
        else if (num == 74)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          instance.shouldBlockIfWorldNotDownloaded = source.ReadBoolean();
        }
        else if (num == 75)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          // The two garbage collection flags in fields 75 and 76 are read independently. Either
          // can be set without the other.
          instance.periodicGarbageCollectionEnabled = source.ReadBoolean();
        }
        else if (num == 76)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          instance.memoryWarningGarbageCollectionEnabled = source.ReadBoolean();
        }
        else if (num == 77)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          // numberOfLevelsBetweenPNAuthPrompt is a plain int32. Zero is stored like any other
          // value.
          instance.numberOfLevelsBetweenPNAuthPrompt = source.ReadInt32();
        }
        else if (num == 78)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          instance.shouldPromptPNAuthAtStartOfSession = source.ReadBoolean();
        }
        else if (num == 79)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          // The two tutorial ids in fields 79 and 80 are raw int32 values, not checked against any
          // tutorial data here.
          instance.kingOfTheHillWorldMapTutorialId = source.ReadInt32();
        }
        else if (num == 80)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          instance.kingOfTheHillSpecialWorldTutorialId = source.ReadInt32();
        }
        else if (num == 81)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
          // extraMovesPriceSchedule reuses IntToIntDictionaryMessage, as field 7 does, but is
          // decoded into its own object.
          IntToIntDictionaryMessage extraMovesPriceSchedule = Read(instance.extraMovesPriceSchedule, source);
          global::ProtoBuf.ProtoReader.EndSubItem(token, source);
          if ((object) extraMovesPriceSchedule != null)
            instance.extraMovesPriceSchedule = extraMovesPriceSchedule;
        }
        else if (num == 82)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          instance.minLevelToShowPNPrompt = source.ReadInt32();
        }
        else if (num == 83)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          instance.shouldTrackFailuresOnMap = source.ReadBoolean();
        }
        else if (num == 84)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          // Fields 84 and 85 hold a maximum and a minimum level. This reader does not check that
          // the minimum is below the maximum.
          instance.maxLevelForLiveReplayKit = source.ReadInt32();
        }
        else if (num == 85)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          instance.minLevelForLiveReplayKit = source.ReadInt32();
        }
        else if (num == 86)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          // A single boolean overwrite. A later field 86 in the same data replaces an earlier one.
          instance.globalEventExitConfirmationDoNotShowAgainButtonEnabled = source.ReadBoolean();
        }
        else if (num == 87)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          // This is the only field read as a 64-bit integer. Reading it with ReadInt32 would
          // reject or truncate thresholds above the int range.
          instance.globalEventUseBMKFormatPointThreshold = source.ReadInt64();
        }
        else if (num == 88)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          // numSlotsPerFrameForFindingSuggestedTiles is stored as read, with no range check.
          instance.numSlotsPerFrameForFindingSuggestedTiles = source.ReadInt32();
        }
        else if (num == 89)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
          // GrantsItemForIapMessage comes from another namespace but is decoded with the same
          // token pairing and non-null assignment as every other nested field.
          global::Belsavel.CurrencyShop.GrantsItemForIapMessage grantsIapItemMapping = Read(instance.grantsIapItemMapping, source);
          global::ProtoBuf.ProtoReader.EndSubItem(token, source);
          if ((object) grantsIapItemMapping != null)
            instance.grantsIapItemMapping = grantsIapItemMapping;
        }
        else if (num == 90)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          // The reminder duration and the daily cap in fields 90 and 91 are independent int32
          // overwrites.
          instance.noAdsPurchaseReminderDuration = source.ReadInt32();
        }
        else if (num == 91)
        {
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          instance.noAdsPurchaseReminderCapPerDay = source.ReadInt32();
        }
        else
        {
          // Field numbers without a branch, including 69, 70 and anything above 91, are skipped
          // whatever their wire type. Data from newer writers can therefore still be read. The
          // instance is still created here, so a message holding only unknown fields gives a
          // non-null result.
          if ((object) instance == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
          // SkipField uses the wire type from the header to tell how much to skip, including a
          // whole length-prefixed block for unknown nested data.
          source.SkipField();
        }
      }
      // An empty message, or one whose first header ends the loop, still produces a new default
      // instance instead of returning null.
      if ((object) instance == null)
        global::ProtoBuf.ProtoReader.NoteObject((object) (instance = new global::Belsavel.Game.AppConstantsMessage()), source);
      // When a non-null instance was passed in, the same reference comes back with the decoded
      // fields merged into it. A new object is returned only when instance was null.
      return instance;
    }
  }
}
