/*
 * Decodes a SpecialWorldEventMessage from a protobuf stream and encodes a SplitterAttributeMessage
 * into one, as two static members of the partial GarnoLor type model. The reader loops over field
 * headers and sends each field number to a case. Each case creates the target object if needed,
 * then reads a scalar, a string, a nested message or a run of repeated task messages. Nested
 * messages go to other Read overloads on GarnoLor, bracketed by StartSubItem and EndSubItem.
 * Unknown field numbers are skipped, so data with extra fields still decodes. The writer rejects
 * subtypes, then emits the five integer fields of SplitterAttributeMessage in field-number order.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Belsavel.Core.Protobuf
{
    public sealed partial class GarnoLor : TypeModel
    {
        /// <summary>
        /// Merges the fields of the current message in source into instance and returns the filled
        /// object. When instance is null, a new SpecialWorldEventMessage is created at the first
        /// field seen, or at the end if there are none. Each case assigns only the field it read,
        /// so fields absent from the stream keep whatever the passed-in instance already held. That
        /// lets the same method serve both fresh decoding and merging into an existing object. The
        /// method never returns null: even an empty message yields a new instance.
        /// </summary>
        private static global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage Read(global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage instance, global::ProtoBuf.ProtoReader source)
        {
            // ReadFieldHeader returns the next field number, or 0 at the end of the current
            // message. Inside a nested call, the bounds set by the caller's StartSubItem end the
            // loop at that sub-message's end instead of the stream's end.
            int fieldNumber;
            // The loop condition is the only exit; every case ends in continue, so control always
            // comes back here for the next header.
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                // Shared by all nested-message cases. Each StartSubItem token must reach its
                // matching EndSubItem before the next header is read, or the outer message's
                // bounds are not restored.
                global::ProtoBuf.SubItemToken token;
                switch (fieldNumber)
                {
                    // Field 1 is a single embedded message; the cases for fields 38 and 42 follow
                    // the same pattern for their own types.
                    case 1:
                        // Every case repeats this check so the object exists before its field is
                        // assigned. Only the first field encountered finds instance null, whatever
                        // its number; after that the check is skipped.
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            // NoteObject registers the newly created object with the reader
                            // immediately, before any of its nested data is decoded.
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // The current eventMessage is handed to the nested Read, so a second
                        // occurrence of field 1 merges into the object from the first instead of
                        // starting over. When the field is not yet set, null is passed and the
                        // returned object is used.
                        var __field_eventMessage_instance = instance.eventMessage;
                        // StartSubItem reads the embedded message's length prefix, or group start,
                        // and limits the reader to that span, so the nested Read stops at its end
                        // rather than consuming the outer message.
                        token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        var __field_eventMessage_result = GarnoLor.Read(__field_eventMessage_instance, source);
                        // EndSubItem must use the token from the matching StartSubItem; it
                        // restores the outer message's bounds so the next outer header is read
                        // from the right place.
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        global::Belsavel.LimitedTimeEvents.LimitedTimeEventMessage __field_eventMessage_result1 = __field_eventMessage_result;
                        // Only a non-null result is assigned, so a null never clears the existing
                        // value. The cast to object makes this a pure reference comparison,
                        // unaffected by any equality operator the type might define.
                        if ((object)__field_eventMessage_result1 != null)
                            instance.eventMessage = __field_eventMessage_result1;
                        // continue jumps back to the loop condition rather than leaving the
                        // switch, so the next header is read at once; no case falls through to
                        // another.
                        continue;
                    case 2:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Field 2 is a repeated task message. taskList_result starts as the
                        // existing list so that, after reading, the code can tell whether it
                        // appended to that list or built a new one.
                        List<global::Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventTaskMessage> taskList_instance = instance.tasks;
                        // This keeps the original reference, possibly null, for the comparison
                        // after the loop.
                        List<global::Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventTaskMessage> taskList_result = taskList_instance;
                        // A new list is made only when none exists. An existing list is appended
                        // to, never cleared, so decoding twice into the same instance accumulates
                        // tasks.
                        if (taskList_instance == null)
                            taskList_instance = new List<global::Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventTaskMessage>();
                        // FieldNumber is the number of the header just consumed, always 2 here. It
                        // is saved so the loop below can take the following elements only while
                        // they carry that same number.
                        int tasks_identity = source.FieldNumber;
                        // The do-while reads at least one element, the one whose header brought
                        // control here. TryReadFieldHeader then consumes the next header only if
                        // its number equals tasks_identity, and otherwise leaves it for the outer
                        // loop. Example: headers 2, 2, 3 add two tasks here, then case 3 reads the
                        // third header.
                        do
                        {
                            // Each element is added to taskList_instance, either the existing list
                            // or the one just created.
                            List<global::Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventTaskMessage> tasks = taskList_instance;
                            token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Each element is decoded into a fresh object by passing null, unlike
                            // the single nested fields, which merge into their current value.
                            var tasks_result = GarnoLor.Read((global::Belsavel.Game.LimitedTimeEvents.AppLimitedTimeEventTaskMessage)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            // Elements are appended in wire order, so the list order matches the
                            // order they were encoded.
                            tasks.Add(tasks_result);
                        }
                        while (source.TryReadFieldHeader(tasks_identity));
                        // Trace with instance.tasks null: a new list is filled, and
                        // taskList_result (null) differs from it, so the new list is stored. Trace
                        // with an existing list of 3 items and 2 read: both variables refer to
                        // that list, the result becomes null, and no assignment is needed because
                        // the items were appended in place, giving 5. A later, non-adjacent run of
                        // field 2 finds the list already set and appends to it too.
                        taskList_result = ((object)taskList_result == (object)taskList_instance) ? null : taskList_instance;
                        if (taskList_result != null)
                            instance.tasks = taskList_result;
                        continue;
                    case 3:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Fields 3 to 7 are Int32 values read from the stream. A repeated field
                        // number simply overwrites the earlier value, so the last occurrence wins,
                        // as protobuf specifies for scalar fields.
                        var __field_minSecondsToDisplayEvent_result = source.ReadInt32();
                        // Int32 is a value type, so there is no null check; a value of 0 present
                        // on the wire is assigned like any other.
                        instance.minSecondsToDisplayEvent = __field_minSecondsToDisplayEvent_result;
                        continue;
                    case 4:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var __field_dialogPopupCooldown_result = source.ReadInt32();
                        // If field 4 appears twice, for example 30 and then 60,
                        // dialogPopupCooldown ends as 60.
                        instance.dialogPopupCooldown = __field_dialogPopupCooldown_result;
                        continue;
                    case 5:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var __field_almostExpiredThreshold_result = source.ReadInt32();
                        // Negative Int32 values are encoded as ten-byte varints in standard
                        // protobuf and still read back as the original negative number.
                        instance.almostExpiredThreshold = __field_almostExpiredThreshold_result;
                        continue;
                    case 6:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var __field_secondsForOfflineSuccess_result = source.ReadInt32();
                        instance.secondsForOfflineSuccess = __field_secondsForOfflineSuccess_result;
                        continue;
                    case 7:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // No range check is applied to any of these integers; whatever the stream
                        // holds is stored.
                        var __field_eventPostExpiredThreshold_result = source.ReadInt32();
                        instance.eventPostExpiredThreshold = __field_eventPostExpiredThreshold_result;
                        continue;
                    case 8:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // String fields from 8 onward assign only a non-null result, so a null
                        // from ReadString leaves the field's previous value in place.
                        var __field_eventExpiredLong_result = source.ReadString();
                        // As with the integers, if the same string field appears more than once,
                        // the last non-null value is kept.
                        if (__field_eventExpiredLong_result != null)
                            instance.eventExpiredLong = __field_eventExpiredLong_result;
                        continue;
                    case 9:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var __field_eventExpiredHeader_result = source.ReadString();
                        if (__field_eventExpiredHeader_result != null)
                            instance.eventExpiredHeader = __field_eventExpiredHeader_result;
                        continue;
                    case 10:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Each string case writes only its own field, so the header and body texts
                        // (fields 9–19) can arrive in any order or be missing independently.
                        var __field_eventCompletedHeader_result = source.ReadString();
                        if (__field_eventCompletedHeader_result != null)
                            instance.eventCompletedHeader = __field_eventCompletedHeader_result;
                        continue;
                    case 11:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var __field_eventCompleted_result = source.ReadString();
                        if (__field_eventCompleted_result != null)
                            instance.eventCompleted = __field_eventCompleted_result;
                        continue;
                    case 12:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var __field_eventCompletedOffline_result = source.ReadString();
                        if (__field_eventCompletedOffline_result != null)
                            instance.eventCompletedOffline = __field_eventCompletedOffline_result;
                        continue;
                    case 13:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // The text is stored exactly as read, with no trimming, length limit or
                        // validation.
                        var __field_eventIntro_result = source.ReadString();
                        if (__field_eventIntro_result != null)
                            instance.eventIntro = __field_eventIntro_result;
                        continue;
                    case 14:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var __field_eventIntroHeader_result = source.ReadString();
                        if (__field_eventIntroHeader_result != null)
                            instance.eventIntroHeader = __field_eventIntroHeader_result;
                        continue;
                    case 15:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var __field_eventExpiring_result = source.ReadString();
                        if (__field_eventExpiring_result != null)
                            instance.eventExpiring = __field_eventExpiring_result;
                        continue;
                    case 16:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var __field_eventExpiringHeader_result = source.ReadString();
                        if (__field_eventExpiringHeader_result != null)
                            instance.eventExpiringHeader = __field_eventExpiringHeader_result;
                        continue;
                    case 17:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Fields 17 and 18 are separate string cases; either can be present
                        // without the other.
                        var __field_eventLockedHeader_result = source.ReadString();
                        if (__field_eventLockedHeader_result != null)
                            instance.eventLockedHeader = __field_eventLockedHeader_result;
                        continue;
                    case 18:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var __field_eventLockedDescription_result = source.ReadString();
                        if (__field_eventLockedDescription_result != null)
                            instance.eventLockedDescription = __field_eventLockedDescription_result;
                        continue;
                    case 19:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var __field_rewardsDescription_result = source.ReadString();
                        if (__field_rewardsDescription_result != null)
                            instance.rewardsDescription = __field_rewardsDescription_result;
                        continue;
                    case 20:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var __field_eventConnectionHeader_result = source.ReadString();
                        if (__field_eventConnectionHeader_result != null)
                            instance.eventConnectionHeader = __field_eventConnectionHeader_result;
                        continue;
                    case 21:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Image fields such as this one are plain strings here; this method only
                        // stores them and does not load or resolve anything.
                        var __field_regionImage_result = source.ReadString();
                        if (__field_regionImage_result != null)
                            instance.regionImage = __field_regionImage_result;
                        continue;
                    case 22:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Field 22 sits among string fields but is read as an Int32. The encoder
                        // must therefore write it as an integer field, since a length-delimited
                        // value here is not something ReadInt32 accepts.
                        var __field_favorRewards_result = source.ReadInt32();
                        instance.favorRewards = __field_favorRewards_result;
                        continue;
                    case 23:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var __field_eventConnectToGainPrizeImage_result = source.ReadString();
                        // Fields 23 to 31 are image-name strings handled exactly like the text
                        // fields, with the same null filter.
                        if (__field_eventConnectToGainPrizeImage_result != null)
                            instance.eventConnectToGainPrizeImage = __field_eventConnectToGainPrizeImage_result;
                        continue;
                    case 24:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var __field_eventCompleteLeftImage_result = source.ReadString();
                        if (__field_eventCompleteLeftImage_result != null)
                            instance.eventCompleteLeftImage = __field_eventCompleteLeftImage_result;
                        continue;
                    case 25:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var __field_eventCompleteRightImage_result = source.ReadString();
                        if (__field_eventCompleteRightImage_result != null)
                            instance.eventCompleteRightImage = __field_eventCompleteRightImage_result;
                        continue;
                    case 26:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var __field_eventLockedImage_result = source.ReadString();
                        // Absent image fields keep their earlier value; the method never resets a
                        // field it did not see.
                        if (__field_eventLockedImage_result != null)
                            instance.eventLockedImage = __field_eventLockedImage_result;
                        continue;
                    case 27:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var __field_eventExpiredImage_result = source.ReadString();
                        if (__field_eventExpiredImage_result != null)
                            instance.eventExpiredImage = __field_eventExpiredImage_result;
                        continue;
                    case 28:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var __field_eventExpiringImage_result = source.ReadString();
                        if (__field_eventExpiringImage_result != null)
                            instance.eventExpiringImage = __field_eventExpiringImage_result;
                        continue;
                    case 29:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var __field_eventTimerBackgroundImage_result = source.ReadString();
                        // Fields arriving out of numeric order are fine, because each header is
                        // dispatched by its own number.
                        if (__field_eventTimerBackgroundImage_result != null)
                            instance.eventTimerBackgroundImage = __field_eventTimerBackgroundImage_result;
                        continue;
                    case 30:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var __field_rewardImage_result = source.ReadString();
                        if (__field_rewardImage_result != null)
                            instance.rewardImage = __field_rewardImage_result;
                        continue;
                    case 31:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var __field_iconImage_result = source.ReadString();
                        if (__field_iconImage_result != null)
                            instance.iconImage = __field_iconImage_result;
                        continue;
                    case 32:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var __field_rewardSuccessDescription_result = source.ReadString();
                        if (__field_rewardSuccessDescription_result != null)
                            instance.rewardSuccessDescription = __field_rewardSuccessDescription_result;
                        continue;
                    case 33:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Booleans are read as varints. Like the integers, they are value types
                        // with no null check, and the last occurrence wins.
                        var __field_isIconAnimated_result = source.ReadBoolean();
                        instance.isIconAnimated = __field_isIconAnimated_result;
                        continue;
                    case 34:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var __field_exitIconImage_result = source.ReadString();
                        // Field 34 pairs with field 35 below in the same way fields 31 and 33
                        // pair: an image name and a separate animated flag, each read
                        // independently.
                        if (__field_exitIconImage_result != null)
                            instance.exitIconImage = __field_exitIconImage_result;
                        continue;
                    case 35:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var __field_isExitIconAnimated_result = source.ReadBoolean();
                        // A missing field 35 leaves isExitIconAnimated unchanged rather than
                        // forcing it to false.
                        instance.isExitIconAnimated = __field_isExitIconAnimated_result;
                        continue;
                    case 36:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var __field_exitIconPrefabName_result = source.ReadString();
                        // Fields 36 and 37 are independent prefab-name strings; one does not
                        // require the other.
                        if (__field_exitIconPrefabName_result != null)
                            instance.exitIconPrefabName = __field_exitIconPrefabName_result;
                        continue;
                    case 37:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var __field_enterIconPrefabName_result = source.ReadString();
                        if (__field_enterIconPrefabName_result != null)
                            instance.enterIconPrefabName = __field_enterIconPrefabName_result;
                        continue;
                    case 38:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Field 38 follows the same merge pattern as field 1: the current reward
                        // list object is passed in, and only a non-null result replaces it.
                        var __field_rewardListMessage_instance = instance.rewardListMessage;
                        token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each nested message type has its own Read overload on GarnoLor, and the
                        // overload is chosen by the static type of the first argument.
                        var __field_rewardListMessage_result = GarnoLor.Read(__field_rewardListMessage_instance, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        global::Belsavel.Puzzle.PuzzleItemRewardListMessage __field_rewardListMessage_result1 = __field_rewardListMessage_result;
                        if ((object)__field_rewardListMessage_result1 != null)
                            instance.rewardListMessage = __field_rewardListMessage_result1;
                        continue;
                    case 39:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Fields 39 to 41 are three dialog prefab names, each stored only when
                        // ReadString returns non-null.
                        var __field_eventStartDialogPrefabName_result = source.ReadString();
                        if (__field_eventStartDialogPrefabName_result != null)
                            instance.eventStartDialogPrefabName = __field_eventStartDialogPrefabName_result;
                        continue;
                    case 40:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var __field_eventExpiringDialogPrefabName_result = source.ReadString();
                        if (__field_eventExpiringDialogPrefabName_result != null)
                            instance.eventExpiringDialogPrefabName = __field_eventExpiringDialogPrefabName_result;
                        continue;
                    case 41:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var __field_eventExpiredDialogPrefabName_result = source.ReadString();
                        if (__field_eventExpiredDialogPrefabName_result != null)
                            instance.eventExpiredDialogPrefabName = __field_eventExpiredDialogPrefabName_result;
                        continue;
                    case 42:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Field 42 is the third single embedded message, after fields 1 and 38,
                        // and merges into its current value the same way.
                        var __field_eventFAQInfoListMessage_instance = instance.eventFAQInfoListMessage;
                        token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        var __field_eventFAQInfoListMessage_result = GarnoLor.Read(__field_eventFAQInfoListMessage_instance, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        // The assignment happens only after EndSubItem has restored the outer
                        // bounds, so a failure inside the nested read leaves the field untouched.
                        global::Belsavel.UI.DisplayInfoHelpListMessage __field_eventFAQInfoListMessage_result1 = __field_eventFAQInfoListMessage_result;
                        if ((object)__field_eventFAQInfoListMessage_result1 != null)
                            instance.eventFAQInfoListMessage = __field_eventFAQInfoListMessage_result1;
                        continue;
                    case 43:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Field 43 closes the first contiguous block of numbers, 1 to 43.
                        var __field_eventFAQTitle_result = source.ReadString();
                        if (__field_eventFAQTitle_result != null)
                            instance.eventFAQTitle = __field_eventFAQTitle_result;
                        continue;
                    // Numbers jump from 43 to 50 here and from 56 to 100 below. Any number in
                    // those gaps, or above 105, falls to the default case and is skipped.
                    case 50:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Fields 50 to 56 are further image-name strings with the same null
                        // filter.
                        var __field_communityBasketImage_result = source.ReadString();
                        if (__field_communityBasketImage_result != null)
                            instance.communityBasketImage = __field_communityBasketImage_result;
                        continue;
                    case 51:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var __field_leaderboardHeaderImage_result = source.ReadString();
                        if (__field_leaderboardHeaderImage_result != null)
                            instance.leaderboardHeaderImage = __field_leaderboardHeaderImage_result;
                        continue;
                    case 52:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var __field_teamImage_result = source.ReadString();
                        if (__field_teamImage_result != null)
                            instance.teamImage = __field_teamImage_result;
                        continue;
                    case 53:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var __field_motdTeamImage_result = source.ReadString();
                        if (__field_motdTeamImage_result != null)
                            instance.motdTeamImage = __field_motdTeamImage_result;
                        continue;
                    case 54:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var __field_motdPersonalImage_result = source.ReadString();
                        if (__field_motdPersonalImage_result != null)
                            instance.motdPersonalImage = __field_motdPersonalImage_result;
                        continue;
                    case 55:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var __field_motdLeaderboardImage_result = source.ReadString();
                        if (__field_motdLeaderboardImage_result != null)
                            instance.motdLeaderboardImage = __field_motdLeaderboardImage_result;
                        continue;
                    case 56:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var __field_motdCommunityImage_result = source.ReadString();
                        if (__field_motdCommunityImage_result != null)
                            instance.motdCommunityImage = __field_motdCommunityImage_result;
                        continue;
                    // Fields 100 to 105 form a separate numbered block of strings, handled exactly
                    // like the lower-numbered ones.
                    case 100:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Only a null result is filtered; any other value read for field 100
                        // replaces the stored one.
                        var __field_kohRewardCharacterImage_result = source.ReadString();
                        if (__field_kohRewardCharacterImage_result != null)
                            instance.kohRewardCharacterImage = __field_kohRewardCharacterImage_result;
                        continue;
                    case 101:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var __field_kohCharacterImage_result = source.ReadString();
                        if (__field_kohCharacterImage_result != null)
                            instance.kohCharacterImage = __field_kohCharacterImage_result;
                        continue;
                    case 102:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var __field_kohNewKingBackgroundImage_result = source.ReadString();
                        if (__field_kohNewKingBackgroundImage_result != null)
                            instance.kohNewKingBackgroundImage = __field_kohNewKingBackgroundImage_result;
                        continue;
                    case 103:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var __field_kohEventEndImage_result = source.ReadString();
                        if (__field_kohEventEndImage_result != null)
                            instance.kohEventEndImage = __field_kohEventEndImage_result;
                        continue;
                    case 104:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        var __field_kohCharacterWinImage_result = source.ReadString();
                        if (__field_kohCharacterWinImage_result != null)
                            instance.kohCharacterWinImage = __field_kohCharacterWinImage_result;
                        continue;
                    case 105:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Field 105 is the highest number this method recognises.
                        var __field_kohCharacterLoseImage_result = source.ReadString();
                        if (__field_kohCharacterLoseImage_result != null)
                            instance.kohCharacterLoseImage = __field_kohCharacterLoseImage_result;
                        continue;
                    // Unknown numbers still create the instance before skipping. A message made
                    // only of unrecognised fields therefore decodes to an empty object, not null.
                    default:
                        if (instance == null)
                        {
                            instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // SkipField discards the value according to its wire type, including a
                        // whole nested message, so the next loop pass starts at the following
                        // header.
                        source.SkipField();
                        continue;
                }
            }
            // Reached with instance null only when the message had no fields at all and no object
            // was passed in. Creating it here keeps the non-null return guarantee.
            if (instance == null)
            {
                instance = new global::Belsavel.Game.LimitedTimeEvents.SpecialWorldEventMessage();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            // Returns the same object passed in when instance was non-null on entry, otherwise the
            // one created above.
            return instance;
        }

        /// <summary>
        /// Writes the five integer fields of a SplitterAttributeMessage as varints under field
        /// numbers 1 to 5. instance must not be null, since GetType is called on it before anything
        /// is written. Every field is written even when it is 0, so the output always holds five
        /// fields. For example, fallSize 3 becomes header byte 0x08, which is (1 &lt;&lt; 3) | 0
        /// for Variant, followed by 0x03.
        /// </summary>
        private static void Write(global::Belsavel.Game.SplitterAttributeMessage instance, global::ProtoBuf.ProtoWriter dest)
        {
            // Only the exact type is accepted; a derived instance is rejected through
            // ThrowUnexpectedSubtype rather than being written as if it were the base type.
            if (instance.GetType() != typeof(global::Belsavel.Game.SplitterAttributeMessage))
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Game.SplitterAttributeMessage), instance.GetType());
            // Each value is copied to a local and written unchanged; no range check or relation
            // between the fields is enforced here.
            int __field_fallSize_value = instance.fallSize;
            // WriteFieldHeader must come before its value because WriteInt32 encodes according to
            // the wire type set by the preceding header, so each header-value pair must stay
            // together and in this order.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            // With the Variant wire type, a non-negative value below 128 takes one byte; a
            // negative Int32 is sign-extended and takes ten bytes, as in standard protobuf int32
            // encoding.
            ProtoWriter.WriteInt32(__field_fallSize_value, dest);
            int __field_minPotentialPieces_value = instance.minPotentialPieces;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(__field_minPotentialPieces_value, dest);
            int __field_maxPotentialPieces_value = instance.maxPotentialPieces;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(__field_maxPotentialPieces_value, dest);
            // Fields are emitted in ascending number order, 1 to 5. Any protobuf reader accepts
            // them in any order, but ascending order matches the usual protobuf convention.
            int __field_fillCount_value = instance.fillCount;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(__field_fillCount_value, dest);
            int __field_fillSize_value = instance.fillSize;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            // fillSize is the last field. Nothing closes the message here, because its bounds are
            // managed by whoever started it on dest.
            ProtoWriter.WriteInt32(__field_fillSize_value, dest);
        }

    }
}
