/*
 * Reads a SharedConstantsMessage from a protobuf-net ProtoReader by taking field headers one at a
 * time and switching on the field number. The single Read method fills the instance it is given,
 * or creates one the first time any field arrives and registers it with the reader through
 * NoteObject. Scalar fields overwrite their member. Nested dictionary-style messages go to the
 * Read overload for their own type, inside a StartSubItem/EndSubItem pair. Repeated fields append
 * to whatever the instance already holds, field numbers without a case are skipped, and the method
 * returns a non-null instance whenever it finishes without throwing.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Belsavel.Core.Protobuf
{
    public sealed partial class GarnoLor : TypeModel
    {
        /// <summary>
        /// Merges the message at the reader's position into obj, or into a new instance when obj is
        /// null, and returns the instance that received the fields. A caller that passes an
        /// existing instance gets that same object back, mutated in place: fields present in the
        /// stream replace old values and repeated fields grow. The reader must be at the start of
        /// the message body. When this message is nested, the caller opens the sub-item first, as
        /// the nested cases below do for other types.
        /// </summary>
        private static Belsavel.Core.AppConstants.SharedConstantsMessage Read(Belsavel.Core.AppConstants.SharedConstantsMessage obj, ProtoReader reader)
        {
            // Holds the decoded value for field 28 only. It is declared at method scope and starts
            // at the zero value of AssetQuality, so the enum switch can assign it in one branch
            // and the compiler still sees it as definitely assigned when it is copied into
            // deviceTier.
            Belsavel.Core.AssetQuality tempEnum = default(Belsavel.Core.AssetQuality);
            // Receives the current field number from the header just read. Zero or less ends the
            // loop.
            int num;
            // ReadFieldHeader gives the next field number, or zero when the current message or
            // sub-item has no more data, so the loop body runs once per field in stream order.
            // Fields may come in any order and a number may repeat. For scalar fields the last
            // occurrence wins, for example field 29 sent twice with 30 then 60 leaves
            // targetFrameRate at 60.
            while((num = reader.ReadFieldHeader()) > 0)
            {
                // Scratch slot shared by every string case in this iteration. It is assigned
                // before each use, so no value carries over between fields.
                string tempValue;
                // Each handled case ends with continue, which goes straight to the next header.
                // Only field numbers with no matching case leave the switch and reach the skip
                // code after it.
                switch(num)
                {
                    // Field 1 shows the pattern that every string case through field 822 repeats:
                    // make sure obj exists, read one string, and store it only if the result is
                    // non-null.
                    case 1:
                        // The instance is created lazily, at the first field actually present. A
                        // caller passing null therefore gets a fresh object, and a caller passing
                        // an instance keeps it. This check is repeated in every case because any
                        // field may be the first one in the stream.
                        if(obj == null)
                        {
                            // The new instance is registered with the reader at the moment it is
                            // created, before any of its members are filled. The reader's object
                            // tracking then knows about it even if a nested sub-item read later in
                            // this method refers back to it.
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        // ReadString consumes the length-prefixed value for the field whose header
                        // was just read, which leaves the reader at the next header.
                        tempValue = reader.ReadString();
                        // A null result leaves the earlier value of helpUrl in place. A non-null
                        // result replaces it outright, with no merging of string content.
                        if(tempValue != null)  obj.helpUrl = tempValue;
                        // Skips the post-switch code, so a handled field is never passed to
                        // SkipField as well.
                        continue;
                    // Fields 2 through 10 repeat the string pattern of field 1, each writing a
                    // different member. Only the field number and target member differ, so adding
                    // a new string field means copying one of these blocks with a new number.
                    case 2:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempValue = reader.ReadString();
                        if(tempValue != null)  obj.backgroundPrefab = tempValue;
                        continue;
                    // Fields 3 to 10 are a family of reward icon strings. Each is independent: a
                    // message may carry any subset, and members that are absent keep whatever
                    // value obj already had.
                    case 3:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempValue = reader.ReadString();
                        if(tempValue != null)  obj.questRewardIconCash = tempValue;
                        continue;
                    case 4:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempValue = reader.ReadString();
                        if(tempValue != null)  obj.questRewardIconCash2 = tempValue;
                        continue;
                    // Same string handling as above; questRewardIconExp is overwritten only when
                    // the stream carries field 5.
                    case 5:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempValue = reader.ReadString();
                        if(tempValue != null)  obj.questRewardIconExp = tempValue;
                        continue;
                    case 6:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempValue = reader.ReadString();
                        if(tempValue != null)  obj.questRewardIconFavor = tempValue;
                        continue;
                    case 7:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempValue = reader.ReadString();
                        if(tempValue != null)  obj.questRewardIconFood = tempValue;
                        continue;
                    case 8:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempValue = reader.ReadString();
                        if(tempValue != null)  obj.questRewardIconStars = tempValue;
                        continue;
                    // Fields 9 and 10 end the first run of string members; field 11 switches to a
                    // boolean.
                    case 9:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempValue = reader.ReadString();
                        if(tempValue != null)  obj.questRewardIconEnergy = tempValue;
                        continue;
                    case 10:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempValue = reader.ReadString();
                        if(tempValue != null)  obj.questRewardIconExpansion = tempValue;
                        continue;
                    // Field 11 is the first boolean field, read as a varint and assigned directly.
                    case 11:
                        // tempBool is declared inside this case but belongs to the whole switch
                        // block, the way C# scopes switch sections. Later boolean cases such as
                        // 13, 15 and 21 reuse it without declaring it. Moving or removing this
                        // declaration would stop those cases from compiling.
                        bool tempBool;
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        // Each boolean case assigns tempBool before reading it, which satisfies
                        // definite assignment even when this case was never taken in the current
                        // iteration.
                        tempBool = reader.ReadBoolean();
                        // No null check is needed for a value type. The member is always
                        // overwritten when field 11 is present.
                        obj.performanceTrackingEnabled = tempBool;
                        continue;
                    // Field 12 returns to the string pattern. Only a non-null read replaces
                    // androidPublicKey.
                    case 12:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempValue = reader.ReadString();
                        if(tempValue != null)  obj.androidPublicKey = tempValue;
                        continue;
                    // Field 13 is a boolean stored through the shared tempBool, exactly like field
                    // 11.
                    case 13:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempBool = reader.ReadBoolean();
                        obj.disableBugsnag = tempBool;
                        continue;
                    // Field 14 is a string handled like field 1.
                    case 14:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempValue = reader.ReadString();
                        if(tempValue != null)  obj.androidProjectId = tempValue;
                        continue;
                    // Field 15 is another boolean assignment. Its value is taken as read, with no
                    // range or consistency checks against other members.
                    case 15:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempBool = reader.ReadBoolean();
                        obj.checkStorageCapacityForLoot = tempBool;
                        continue;
                    // Fields 16 to 19 mirror fields 3 to 6 for a second family of reward icon
                    // strings. They use the same read-then-null-check steps.
                    case 16:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempValue = reader.ReadString();
                        if(tempValue != null)  obj.interactiveRewardIconCash = tempValue;
                        continue;
                    case 17:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempValue = reader.ReadString();
                        if(tempValue != null)  obj.interactiveRewardIconCash2 = tempValue;
                        continue;
                    case 18:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempValue = reader.ReadString();
                        if(tempValue != null)  obj.interactiveRewardIconExp = tempValue;
                        continue;
                    case 19:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempValue = reader.ReadString();
                        if(tempValue != null)  obj.interactiveRewardIconFavor = tempValue;
                        continue;
                    // Field 20 is the first nested message. Its value is length-delimited and
                    // decoded by the Read overload for IntToIntDictionaryMessage instead of inline
                    // code.
                    case 20:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        {
                            // The member's current value is handed to the nested reader, so data
                            // already in obj is merged with the incoming entries rather than
                            // discarded. It may be null, in which case the overload receives null.
                            Belsavel.Core.Protobuf.IntToIntDictionaryMessage oldValue = obj.proratedFertilizeCostParameters;
                            // StartSubItem reads the length prefix and limits the reader to that
                            // many bytes. The returned token records the outer bounds, so the
                            // nested Read loop sees ReadFieldHeader return zero at the end of the
                            // sub-message instead of running into the outer fields.
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // Overload resolution on the declared type of oldValue selects the
                            // Read method for IntToIntDictionaryMessage. This is a call to a
                            // different method, not recursion into this one.
                            Belsavel.Core.Protobuf.IntToIntDictionaryMessage newValue = Read(oldValue, reader);
                            // EndSubItem must be paired with the same token after the nested read.
                            // Without it the reader would stay bounded to the inner message, and
                            // the outer loop would stop early or read from the wrong position.
                            ProtoReader.EndSubItem(token, reader);
                            
                            // A null result keeps the existing member. A non-null result is
                            // stored, which is the same object as oldValue when the overload
                            // merged into it.
                            if(newValue != null)  obj.proratedFertilizeCostParameters = newValue;
                        }
                        continue;
                    // Field 21 is a boolean handled like field 11.
                    case 21:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempBool = reader.ReadBoolean();
                        obj.useCurvedProratedFertilizeCost = tempBool;
                        continue;
                    // Field 22 is the first 32-bit integer field.
                    case 22:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        // tempInt, like tempBool, is scoped to the whole switch. Every later
                        // integer case reuses it, including the enum decoding in case 28, so this
                        // declaration must stay in place.
                        int tempInt;
                        // ReadInt32 decodes the value for this field's wire type, and the result
                        // is written straight into timedOutLoginDelay with no range check.
                        tempInt = reader.ReadInt32();
                        obj.timedOutLoginDelay = tempInt;
                        continue;
                    // Field 23 is a nested TrackingPreferenceMessage read with the same sub-item
                    // bracketing as field 20.
                    case 23:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        {
                            // The braces around this block give oldValue, token and newValue their
                            // own scope. That is why the same names can be declared again in each
                            // nested-message case.
                            Belsavel.Core.AppConstants.TrackingPreferenceMessage oldValue = obj.trackingPreference;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            Belsavel.Core.AppConstants.TrackingPreferenceMessage newValue = Read(oldValue, reader);
                            // Closes the sub-item before the result is stored, so the reader is
                            // back at the outer message level before any member is assigned.
                            ProtoReader.EndSubItem(token, reader);
                            
                            if(newValue != null)  obj.trackingPreference = newValue;
                        }
                        continue;
                    // Field 24 is a plain string member.
                    case 24:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempValue = reader.ReadString();
                        if(tempValue != null)  obj.crossPromoQuestThumbnailImagePath = tempValue;
                        continue;
                    // Field 25 is a repeated string field. The values accumulate into a
                    // List<string>, and an existing list on obj is extended rather than replaced.
                    case 25:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        {
                            // Captures the member's current list, which may be null when obj is
                            // new or the member was never set.
                            List<string> oldValues = obj.fontsDowngradeLanguages;
                            // newValues keeps the original reference so that the code can later
                            // tell whether a new list had to be created.
                            List<string> newValues = oldValues;
                            // Only a missing list is replaced with a fresh one. Any existing list
                            // is added to in place, so other holders of that list see the new
                            // items.
                            if(oldValues == null)  oldValues = new List<string>();
                            // Keeps the field number so that only consecutive occurrences of this
                            // same field are read in this loop.
                            int obtainedFieldNumber = reader.FieldNumber;
                            // A do-while is used because the header for the first element has
                            // already been consumed by the outer loop, so one value is always
                            // waiting to be read.
                            do
                            {
                                // Each string read is added, including whatever ReadString
                                // returns. Unlike the scalar string members, elements get no null
                                // check.
                                oldValues.Add(reader.ReadString());
                            }
                            while(reader.TryReadFieldHeader(obtainedFieldNumber));
                            
                            // Reference comparison decides whether the member needs setting.
                            // Example: with an existing list of 2 items and 3 incoming values, the
                            // same object now holds 5 items, newValues becomes null, and no
                            // assignment happens. With no existing list, a new 3-item list differs
                            // from the null snapshot and is stored.
                            newValues = ((object)newValues) == ((object)oldValues) ? null : oldValues;
                            // Assigns only when a new list was created in this pass.
                            if(newValues != null)  obj.fontsDowngradeLanguages = newValues;
                        }
                        continue;
                    // Field 26 is a boolean.
                    case 26:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempBool = reader.ReadBoolean();
                        obj.downgradeFontsIfMissingCharacters = tempBool;
                        continue;
                    // Field 27 is a nested StringToStringDictionaryMessage. It uses the shared
                    // sub-item pattern and merges into qualityTieredAssets.
                    case 27:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        {
                            Belsavel.Core.Protobuf.StringToStringDictionaryMessage oldValue = obj.qualityTieredAssets;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            Belsavel.Core.Protobuf.StringToStringDictionaryMessage newValue = Read(oldValue, reader);
                            ProtoReader.EndSubItem(token, reader);
                            
                            if(newValue != null)  obj.qualityTieredAssets = newValue;
                        }
                        continue;
                    // Field 28 carries an AssetQuality enum as a 32-bit integer. It is checked
                    // against the four accepted values before it is stored.
                    case 28:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        // The raw integer is read into the shared tempInt before it is mapped to
                        // the enum.
                        tempInt = reader.ReadInt32();
                        // Only 0, 1, 2 and 3 map to enum values. Example: a wire value of 2
                        // becomes (AssetQuality)2 and is stored, while 4 or -1 reaches the default
                        // branch.
                        switch(tempInt)
                        {
                            case 0:
                            tempEnum = ((Belsavel.Core.AssetQuality)(0));
                            break;
                            case 1:
                            tempEnum = ((Belsavel.Core.AssetQuality)(1));
                            break;
                            case 2:
                            tempEnum = ((Belsavel.Core.AssetQuality)(2));
                            break;
                            case 3:
                            tempEnum = ((Belsavel.Core.AssetQuality)(3));
                            break;
                            default:
                            // ThrowEnumException throws, so for an unrecognised value control
                            // never reaches the assignment below. deviceTier keeps its old value
                            // and the whole read fails with an exception.
                            reader.ThrowEnumException(typeof(Belsavel.Core.AssetQuality), tempInt);
                            break;
                        }
                        // This line is reached only through one of the four accepted branches, so
                        // deviceTier always holds one of those values after it.
                        obj.deviceTier = tempEnum;
                        continue;
                    // Field 29 is an integer member.
                    case 29:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.targetFrameRate = tempInt;
                        continue;
                    // Field 30 is another StringToStringDictionaryMessage. It is merged into the
                    // existing audioFileForAction through the sub-item bracket.
                    case 30:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        {
                            Belsavel.Core.Protobuf.StringToStringDictionaryMessage oldValue = obj.audioFileForAction;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            Belsavel.Core.Protobuf.StringToStringDictionaryMessage newValue = Read(oldValue, reader);
                            ProtoReader.EndSubItem(token, reader);
                            
                            if(newValue != null)  obj.audioFileForAction = newValue;
                        }
                        continue;
                    // Fields 31 to 40 are integer and boolean settings, each read and assigned
                    // with no range checks. A negative or zero value on the wire is stored as it
                    // is.
                    case 31:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.antiAliasing = tempInt;
                        continue;
                    case 32:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.minLevelForShareSheet = tempInt;
                        continue;
                    case 33:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempBool = reader.ReadBoolean();
                        obj.shouldShowShareSheet = tempBool;
                        continue;
                    case 34:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempBool = reader.ReadBoolean();
                        obj.useAsyncLoading = tempBool;
                        continue;
                    // Fields 35 and 36 are integers that go straight into their members. Units and
                    // valid ranges are not enforced here.
                    case 35:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.cacheMaximumAvailableDiskSpace = tempInt;
                        continue;
                    case 36:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.cacheExpirationDelay = tempInt;
                        continue;
                    case 37:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempBool = reader.ReadBoolean();
                        obj.shouldLNConvertUnicodePointToUTF8 = tempBool;
                        continue;
                    case 38:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.maxDailyBonusCount = tempInt;
                        continue;
                    // Fields 39 and 40 are a pair of integer thresholds. Their relative order is
                    // not checked against each other.
                    case 39:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.totalPrefabLoadFailureTrackingThreshold = tempInt;
                        continue;
                    case 40:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.distinctPrefabLoadFailureTrackingThreshold = tempInt;
                        continue;
                    // Field 45 follows 40 directly. Field numbers 41 to 44 have no case, so if
                    // they appear they fall out of the switch and are skipped.
                    case 45:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempValue = reader.ReadString();
                        if(tempValue != null)  obj.deviceLODTier = tempValue;
                        continue;
                    // Field 46 is a boolean.
                    case 46:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempBool = reader.ReadBoolean();
                        obj.useAssetLODs = tempBool;
                        continue;
                    // Fields 47 to 49 are integer members.
                    case 47:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.minLevelForReplayKit = tempInt;
                        continue;
                    case 48:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.diskSpaceTrackingInterval = tempInt;
                        continue;
                    case 49:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.socialPlatformAuthenticateTimeOut = tempInt;
                        continue;
                    // Fields 50 and 51 are booleans.
                    case 50:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempBool = reader.ReadBoolean();
                        obj.shouldTrackFailures = tempBool;
                        continue;
                    case 51:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempBool = reader.ReadBoolean();
                        obj.shouldAlwaysTrackPrefabLoaderFailure = tempBool;
                        continue;
                    // Field 52 is an integer. Field 53 has no case and would be skipped if
                    // present.
                    case 52:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.loadAssetTrackingTimeout = tempInt;
                        continue;
                    // Field 54 is a boolean. Fields 55 and 56 that follow are integers.
                    case 54:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempBool = reader.ReadBoolean();
                        obj.trackUserApplicationQuitEnabled = tempBool;
                        continue;
                    case 55:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.trackUserApplicationQuitMovesLeft = tempInt;
                        continue;
                    case 56:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.drawCallTrackingInterval = tempInt;
                        continue;
                    // Fields 57 to 59 are booleans, each assigned directly when present.
                    case 57:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempBool = reader.ReadBoolean();
                        obj.shouldUseNotificationPreauthorizationDialog = tempBool;
                        continue;
                    case 58:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempBool = reader.ReadBoolean();
                        obj.shouldAlwaysPromptForNotificationPermissions = tempBool;
                        continue;
                    case 59:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempBool = reader.ReadBoolean();
                        obj.shouldTrackMemoryWarnings = tempBool;
                        continue;
                    // Field 60 is a 32-bit float read with ReadSingle.
                    case 60:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        {
                            // The extra braces scope tempFloat to this case, so field 954 can
                            // declare its own tempFloat without clashing in the shared switch
                            // block.
                            float tempFloat;
                            tempFloat = reader.ReadSingle();
                            // The float is stored as read. NaN or infinity from the stream would
                            // pass through unchanged.
                            obj.deviceRotationDelay = tempFloat;
                        }
                        continue;
                    // Field 61 is a string member.
                    case 61:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempValue = reader.ReadString();
                        if(tempValue != null)  obj.adjustAppToken = tempValue;
                        continue;
                    // Field 62 is a StringToStringDictionaryMessage merged into
                    // adjustEventsToTrack.
                    case 62:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        {
                            Belsavel.Core.Protobuf.StringToStringDictionaryMessage oldValue = obj.adjustEventsToTrack;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            Belsavel.Core.Protobuf.StringToStringDictionaryMessage newValue = Read(oldValue, reader);
                            ProtoReader.EndSubItem(token, reader);
                            
                            if(newValue != null)  obj.adjustEventsToTrack = newValue;
                        }
                        continue;
                    // Fields 63 to 65 are a boolean followed by two integers.
                    case 63:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempBool = reader.ReadBoolean();
                        obj.disableLogOfflineCache = tempBool;
                        continue;
                    case 64:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.maxOfflineLogFiles = tempInt;
                        continue;
                    case 65:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.performanceTrackerFlushInterval = tempInt;
                        continue;
                    // Field 100 is an integer. From here the field numbers jump in larger steps,
                    // with 100s, 200, 300s and so on. Any number between handled ones is skipped.
                    case 100:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.fbInvitableFriendRefreshDelay = tempInt;
                        continue;
                    // Field 101 is a boolean.
                    case 101:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempBool = reader.ReadBoolean();
                        obj.facebookInitialLoginBonusEnabled = tempBool;
                        continue;
                    // Fields 102 and 103 are strings that replace their members only when the read
                    // is non-null.
                    case 102:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempValue = reader.ReadString();
                        if(tempValue != null)  obj.fbPermissions = tempValue;
                        continue;
                    case 103:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempValue = reader.ReadString();
                        if(tempValue != null)  obj.fbFieldsRequested = tempValue;
                        continue;
                    // Field 104 is an integer. Fields 105 and 106 that follow are strings.
                    case 104:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.fbFriendsPlayingGameRefreshDelay = tempInt;
                        continue;
                    case 105:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempValue = reader.ReadString();
                        if(tempValue != null)  obj.fbAppInviteAppLinkUrl = tempValue;
                        continue;
                    case 106:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempValue = reader.ReadString();
                        if(tempValue != null)  obj.fbAppInvitePreviewImageUrl = tempValue;
                        continue;
                    // Field 200 is a nested IntToStringDictionaryMessage merged into
                    // boardPositionFinderMap.
                    case 200:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        {
                            Belsavel.Core.Protobuf.IntToStringDictionaryMessage oldValue = obj.boardPositionFinderMap;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            Belsavel.Core.Protobuf.IntToStringDictionaryMessage newValue = Read(oldValue, reader);
                            ProtoReader.EndSubItem(token, reader);
                            
                            if(newValue != null)  obj.boardPositionFinderMap = newValue;
                        }
                        continue;
                    // Field 300 is a nested StringToStringDictionaryMessage merged into
                    // localizationDeviceFontMap.
                    case 300:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        {
                            Belsavel.Core.Protobuf.StringToStringDictionaryMessage oldValue = obj.localizationDeviceFontMap;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            Belsavel.Core.Protobuf.StringToStringDictionaryMessage newValue = Read(oldValue, reader);
                            ProtoReader.EndSubItem(token, reader);
                            
                            if(newValue != null)  obj.localizationDeviceFontMap = newValue;
                        }
                        continue;
                    // Field 301 is a repeated string field stored as an array. An array cannot
                    // grow, so the existing and incoming values are copied into a new array.
                    case 301:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        {
                            // The existing array is read but never modified. Its contents are
                            // copied, never appended in place.
                            string[] oldValues = obj.additionalFontAssets;
                            // A temporary list gathers this run of values before the final size is
                            // known.
                            List<string> tempList = new List<string>();
                            
                            
                            // Same run-reading approach as the list fields: the first value's
                            // header is already consumed, and later values are taken only while
                            // the next header has this field number.
                            int obtainedFieldNumber = reader.FieldNumber;
                            do
                            {
                                tempList.Add(reader.ReadString());
                            }
                            while(reader.TryReadFieldHeader(obtainedFieldNumber));
                            
                            // The variable that held the field number is reused here for the old
                            // array's length, with zero when there is no array. From this point it
                            // no longer means a field number.
                            obtainedFieldNumber = oldValues != null ? oldValues.Length : 0;
                            
                            // The new array is sized to hold both parts. Example: an existing
                            // 2-element array and 3 incoming strings give a 5-element array.
                            string[] newValues = new string[obtainedFieldNumber + tempList.Count];
                            // Old elements go first, at indexes 0 to length-1, and only when there
                            // are any.
                            if(obtainedFieldNumber > 0)  oldValues.CopyTo(newValues, 0);
                            // Incoming strings follow the old ones. In the example, the 3 new
                            // strings land at indexes 2, 3 and 4.
                            tempList.CopyTo(newValues, obtainedFieldNumber);
                            
                            // The member always receives the new array object. Code that kept a
                            // reference to the previous array will not see the added elements.
                            if(newValues != null)  obj.additionalFontAssets = newValues;
                        }
                        continue;
                    // Field 302 is a boolean.
                    case 302:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempBool = reader.ReadBoolean();
                        obj.shouldLoadAdditionalFontAssetsBeforeGameStart = tempBool;
                        continue;
                    // Fields 400 and 401 are booleans.
                    case 400:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempBool = reader.ReadBoolean();
                        obj.socialSignOnEnabled = tempBool;
                        continue;
                    case 401:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempBool = reader.ReadBoolean();
                        obj.shouldSignoutOfAllNetworks = tempBool;
                        continue;
                    // Field 402 is a nested StringToIntDictionaryMessage. It uses the fourth
                    // dictionary shape in this method and the same sub-item bracket.
                    case 402:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        {
                            Belsavel.Core.Protobuf.StringToIntDictionaryMessage oldValue = obj.socialSignOnSuppressMessages;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            Belsavel.Core.Protobuf.StringToIntDictionaryMessage newValue = Read(oldValue, reader);
                            ProtoReader.EndSubItem(token, reader);
                            
                            if(newValue != null)  obj.socialSignOnSuppressMessages = newValue;
                        }
                        continue;
                    // Field 403 is a boolean.
                    case 403:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempBool = reader.ReadBoolean();
                        obj.automaticLoginToGameCenter = tempBool;
                        continue;
                    // Field 404 is a StringToStringDictionaryMessage merged into
                    // socialSignOnNetworkDisplayNames.
                    case 404:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        {
                            Belsavel.Core.Protobuf.StringToStringDictionaryMessage oldValue = obj.socialSignOnNetworkDisplayNames;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            Belsavel.Core.Protobuf.StringToStringDictionaryMessage newValue = Read(oldValue, reader);
                            ProtoReader.EndSubItem(token, reader);
                            
                            if(newValue != null)  obj.socialSignOnNetworkDisplayNames = newValue;
                        }
                        continue;
                    // Field 405 is a string member.
                    case 405:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempValue = reader.ReadString();
                        if(tempValue != null)  obj.socialSignOnApiVersion = tempValue;
                        continue;
                    // Field 500 is a repeated string list with the same append-in-place rules as
                    // field 25. An existing list is extended, and a new one is stored only when
                    // none existed.
                    case 500:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        {
                            List<string> oldValues = obj.assetBundlesToUnload;
                            List<string> newValues = oldValues;
                            if(oldValues == null)  oldValues = new List<string>();
                            int obtainedFieldNumber = reader.FieldNumber;
                            // Reads one string per consecutive occurrence of field 500. A later,
                            // separate run of the same field is appended by another pass through
                            // this case.
                            do
                            {
                                oldValues.Add(reader.ReadString());
                            }
                            while(reader.TryReadFieldHeader(obtainedFieldNumber));
                            
                            newValues = ((object)newValues) == ((object)oldValues) ? null : oldValues;
                            if(newValues != null)  obj.assetBundlesToUnload = newValues;
                        }
                        continue;
                    // Fields 600 to 604 are integer identifiers, each assigned as read with no
                    // check for duplicates between them.
                    case 600:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.cashCurrencyId = tempInt;
                        continue;
                    case 601:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.favorCurrencyId = tempInt;
                        continue;
                    case 602:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.cash2CurrencyId = tempInt;
                        continue;
                    case 603:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.socialPointsCurrencyId = tempInt;
                        continue;
                    case 604:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.foodCurrencyId = tempInt;
                        continue;
                    // Fields 700 and 701 are nested IntToIntDictionaryMessage values, merged into
                    // replayEventDemotions and replayEventPromotions.
                    case 700:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        {
                            Belsavel.Core.Protobuf.IntToIntDictionaryMessage oldValue = obj.replayEventDemotions;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            Belsavel.Core.Protobuf.IntToIntDictionaryMessage newValue = Read(oldValue, reader);
                            ProtoReader.EndSubItem(token, reader);
                            
                            if(newValue != null)  obj.replayEventDemotions = newValue;
                        }
                        continue;
                    case 701:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        {
                            Belsavel.Core.Protobuf.IntToIntDictionaryMessage oldValue = obj.replayEventPromotions;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            Belsavel.Core.Protobuf.IntToIntDictionaryMessage newValue = Read(oldValue, reader);
                            ProtoReader.EndSubItem(token, reader);
                            
                            if(newValue != null)  obj.replayEventPromotions = newValue;
                        }
                        continue;
                    // Fields 750 to 753 are integer settings.
                    case 750:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.rewardedVideoAdsRequestCooldown = tempInt;
                        continue;
                    case 751:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.rewardedVideoAdsRequestTimeout = tempInt;
                        continue;
                    case 752:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.rewardedVideoAdsPlayTimeout = tempInt;
                        continue;
                    case 753:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.rewardedVideoAdsMultitaskTimeout = tempInt;
                        continue;
                    // Fields 760 to 772 mix booleans and integers, each written directly to its
                    // member when present and left alone when absent.
                    case 760:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempBool = reader.ReadBoolean();
                        obj.interstitialAdsEnabled = tempBool;
                        continue;
                    case 761:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempBool = reader.ReadBoolean();
                        obj.onlyShowInterstitialToNonPayers = tempBool;
                        continue;
                    case 762:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.minTimeUntilNextInterstitialAdInSeconds = tempInt;
                        continue;
                    case 763:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.interstitialAdsPlayAttempts = tempInt;
                        continue;
                    case 764:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.interstitialAdsRequestTimeout = tempInt;
                        continue;
                    case 765:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.interstitialAdsRequestCooldown = tempInt;
                        continue;
                    case 766:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.interstitialAdsShowTimeout = tempInt;
                        continue;
                    case 767:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.minLevelForInterstitialAds = tempInt;
                        continue;
                    case 768:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.interstitialAdsPlacement = tempInt;
                        continue;
                    case 769:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.interstitialAdsSuppressDuration = tempInt;
                        continue;
                    case 770:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.minStoreProductPriceTierToRemoveInterstitialAds = tempInt;
                        continue;
                    case 771:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempBool = reader.ReadBoolean();
                        obj.showNoAdsBanner = tempBool;
                        continue;
                    case 772:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.interstitialAdsDayCap = tempInt;
                        continue;
                    // Field 800 is a repeated int field that accepts both protobuf encodings: one
                    // varint per field occurrence, or a single packed, length-delimited block.
                    case 800:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        {
                            // An existing list is extended in place, as with the repeated string
                            // fields.
                            List<int> oldValues = obj.kingOfTheHillLeaderboardPointDelimiters;
                            List<int> newValues = oldValues;
                            if(oldValues == null)  oldValues = new List<int>();
                            // A wire type of String marks the packed form. Any other wire type
                            // means each element arrived as its own field occurrence.
                            if(reader.WireType != WireType.String)
                            {
                                // Unpacked form: read each element and keep going while the next
                                // header repeats field 800.
                                int obtainedFieldNumber = reader.FieldNumber;
                                do
                                {
                                    oldValues.Add(reader.ReadInt32());
                                }
                                while(reader.TryReadFieldHeader(obtainedFieldNumber));
                            }
                            else
                            {
                                // Packed form: the block has a length prefix, so it is opened as a
                                // sub-item to bound the element reads.
                                SubItemToken token = ProtoReader.StartSubItem(reader);
                                // HasSubValue reports whether more varint data is left inside the
                                // bounded block. Example: a packed block holding three varints
                                // adds three ints and then stops at the block's end.
                                while(ProtoReader.HasSubValue(WireType.Variant, reader))
                                {
                                    oldValues.Add(reader.ReadInt32());
                                }
                                // Closes the packed block and restores the outer message bounds
                                // before the outer loop reads its next header.
                                ProtoReader.EndSubItem(token, reader);
                            }
                            
                            
                            // The same identity check as for the string lists: assign only when a
                            // new list was created because the member was null.
                            newValues = ((object)newValues) == ((object)oldValues) ? null : oldValues;
                            if(newValues != null)  obj.kingOfTheHillLeaderboardPointDelimiters = newValues;
                        }
                        continue;
                    // Fields 801 to 804 are integer settings.
                    case 801:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.kingOfTheHillMatchmakerPollingTimeout = tempInt;
                        continue;
                    case 802:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.kingOfTheHillLeaderboardMinRefreshInterval = tempInt;
                        continue;
                    case 803:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.kingOfTheHillDethronementPollInterval = tempInt;
                        continue;
                    case 804:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.minPointsRequiredForReceivingKingOfTheHillRewards = tempInt;
                        continue;
                    // Field 805 is a boolean.
                    case 805:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempBool = reader.ReadBoolean();
                        obj.shouldSkipRanksForTiesInKingOfTheHillLeaderboard = tempBool;
                        continue;
                    // Field 806 is a second repeated int field that accepts both packed and
                    // unpacked input, like field 800.
                    case 806:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        {
                            List<int> oldValues = obj.globalEventLeaderboardUserPointDelimiters;
                            List<int> newValues = oldValues;
                            if(oldValues == null)  oldValues = new List<int>();
                            // Chooses between packed and unpacked reading in the same way as field
                            // 800.
                            if(reader.WireType != WireType.String)
                            {
                                int obtainedFieldNumber = reader.FieldNumber;
                                do
                                {
                                    oldValues.Add(reader.ReadInt32());
                                }
                                while(reader.TryReadFieldHeader(obtainedFieldNumber));
                            }
                            else
                            {
                                SubItemToken token = ProtoReader.StartSubItem(reader);
                                while(ProtoReader.HasSubValue(WireType.Variant, reader))
                                {
                                    oldValues.Add(reader.ReadInt32());
                                }
                                ProtoReader.EndSubItem(token, reader);
                            }
                            
                            
                            // Stores the list only if one had to be created; otherwise the
                            // existing list was extended in place.
                            newValues = ((object)newValues) == ((object)oldValues) ? null : oldValues;
                            if(newValues != null)  obj.globalEventLeaderboardUserPointDelimiters = newValues;
                        }
                        continue;
                    // Field 807 is a 64-bit integer. The braces scope tempLong so that fields 808
                    // and 901 can each declare their own.
                    case 807:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        {
                            long tempLong;
                            // ReadInt64 keeps the full 64-bit range, which a tempInt read would
                            // truncate.
                            tempLong = reader.ReadInt64();
                            obj.globalEventMatchmakerPollingTimeout = tempLong;
                        }
                        continue;
                    case 808:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        {
                            long tempLong;
                            tempLong = reader.ReadInt64();
                            obj.globalEventLeaderboardMinRefreshInterval = tempLong;
                        }
                        continue;
                    // Field 809 is an integer and 810 is a boolean.
                    case 809:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.globalEventMaxDisplayRank = tempInt;
                        continue;
                    case 810:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempBool = reader.ReadBoolean();
                        obj.shouldSkipRanksForTiesInGlobalEventLeaderboard = tempBool;
                        continue;
                    // Field 820 is a boolean and 821 an integer.
                    case 820:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempBool = reader.ReadBoolean();
                        obj.isMembershipPurchasingEnabled = tempBool;
                        continue;
                    case 821:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.numberOfActiveMemberships = tempInt;
                        continue;
                    // Field 822 is a string member.
                    case 822:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempValue = reader.ReadString();
                        if(tempValue != null)  obj.membershipProductIdentifierTemplate = tempValue;
                        continue;
                    // Field 823 is a nested IntToStringDictionaryMessage merged into
                    // membershipProductIdentifierTemplateByType.
                    case 823:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        {
                            Belsavel.Core.Protobuf.IntToStringDictionaryMessage oldValue = obj.membershipProductIdentifierTemplateByType;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            Belsavel.Core.Protobuf.IntToStringDictionaryMessage newValue = Read(oldValue, reader);
                            ProtoReader.EndSubItem(token, reader);
                            
                            if(newValue != null)  obj.membershipProductIdentifierTemplateByType = newValue;
                        }
                        continue;
                    // Field 850 is an integer.
                    case 850:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.newsPollingInterval = tempInt;
                        continue;
                    // Field 900 is a boolean.
                    case 900:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempBool = reader.ReadBoolean();
                        obj.destroyDecorationNodeSpecifierAfterNodeLoaded = tempBool;
                        continue;
                    // Field 901 is a 64-bit value read with ReadInt64 into its own scoped
                    // tempLong.
                    case 901:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        {
                            long tempLong;
                            tempLong = reader.ReadInt64();
                            obj.scheduledClientCacheResetTimestamp = tempLong;
                        }
                        continue;
                    // Fields 950 to 953 are booleans and integers describing a reference
                    // resolution. They are stored independently, with no check that width and
                    // height are set together.
                    case 950:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempBool = reader.ReadBoolean();
                        obj.matchReferenceResolution = tempBool;
                        continue;
                    case 951:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.referenceResolutionWidth = tempInt;
                        continue;
                    case 952:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempInt = reader.ReadInt32();
                        obj.referenceResolutionHeight = tempInt;
                        continue;
                    case 953:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        tempBool = reader.ReadBoolean();
                        obj.matchToReferenceResolutionHeight = tempBool;
                        continue;
                    // Field 954 is a float, read and scoped like field 60.
                    case 954:
                        if(obj == null)
                        {
                            ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                        }
                        {
                            float tempFloat;
                            tempFloat = reader.ReadSingle();
                            obj.minDownsizePercentage = tempFloat;
                        }
                        continue;
                }
                // Reached only for field numbers with no case, for example 41 or 53. The instance
                // is still created, so a message made up only of such fields yields an empty
                // object rather than null.
                if (obj == null)
                {
                    ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
                }
                // SkipField uses the wire type from the header just read to step over the value,
                // whatever its size. The loop can then continue with the next known field instead
                // of failing.
                reader.SkipField();
            }

            // Covers a message with no fields at all, where the loop body never ran. A null obj
            // still becomes a new registered instance here.
            if (obj == null)
            {
                ProtoReader.NoteObject(obj = new Belsavel.Core.AppConstants.SharedConstantsMessage(), reader);
            }
            // Returns the caller's instance if one was passed, otherwise the one created during
            // the read. Callers can rely on a non-null result when no exception was thrown.
            return obj;
        }
    }
}
