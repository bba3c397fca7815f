/*
 * Reads a quest-complete change event and writes a quest definition using the protobuf wire
 * format, as static helpers on a protobuf-net TypeModel. Read loops over field headers, lazily
 * creates the message, merges a nested change event from field 1 and an int32 quest id from field
 * 2, and skips every other field. Write emits the quest's fields in ascending number order from 1
 * to 43. Scalars are always written, strings and sub-messages only when non-null, and arrays as
 * one header per element. Nested sub-messages are delegated to the Write or Read overload for
 * their type, bracketed by StartSubItem/EndSubItem.
 */
#pragma warning disable CS1591, CS0612
using ProtoBuf;
using ProtoBuf.Meta;

namespace Belsavel.Core.Protobuf
{
    public sealed partial class GarnoLor : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Merges into the given instance when it is non-null, otherwise builds a new one the first
        /// time any field is seen or at the end. A call therefore never returns null, even when the
        /// input holds no fields at all.
        /// </summary>
        private static global::Belsavel.Core.ChangeEvents.QuestCompleteChangeEventMessage Read(global::Belsavel.Core.ChangeEvents.QuestCompleteChangeEventMessage instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
            // the loop; positive values are field numbers.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            // The instance is created lazily and registered with the reader
                            // through NoteObject before any of its members are assigned; the same
                            // pattern repeats for each field and for the fallback paths below.
                            if (instance == null)
                            {
                                global::Belsavel.Core.ChangeEvents.QuestCompleteChangeEventMessage instanceLocal2;
                                instanceLocal2 = new global::Belsavel.Core.ChangeEvents.QuestCompleteChangeEventMessage();
                                global::ProtoBuf.ProtoReader.NoteObject((object)instanceLocal2, source);
                                instance = instanceLocal2;
                            }
                            // The current nested value is passed in so that fields from the stream
                            // merge into it rather than replacing it wholesale; if it is null, the
                            // nested Read call creates one.
                            var existingChangeEvent = instance.ChangeEventMessage;
                            // Field 1 is a length-prefixed nested message: StartSubItem limits
                            // reading to its payload, and the returned token must be handed back
                            // to EndSubItem so the reader resumes the outer message at the right
                            // position.
                            var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            var subValue = Read(existingChangeEvent, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                            global::Belsavel.Core.ChangeEvents.ChangeEventMessage changeEvent = subValue;
                            // The member is only overwritten with a non-null result, so an
                            // existing nested event is never cleared by this path.
                            if (changeEvent != null)
                            {
                                instance.ChangeEventMessage = changeEvent;
                            }
                        }
                        continue;
                    case 2:
                        {
                            if (instance == null)
                            {
                                global::Belsavel.Core.ChangeEvents.QuestCompleteChangeEventMessage instanceLocal2;
                                instanceLocal2 = new global::Belsavel.Core.ChangeEvents.QuestCompleteChangeEventMessage();
                                global::ProtoBuf.ProtoReader.NoteObject((object)instanceLocal2, source);
                                instance = instanceLocal2;
                            }
                            // If field 2 appears several times, each read overwrites the last, so
                            // the final value on the wire wins.
                            int questId = source.ReadInt32();
                            instance.questId = questId;
                        }
                        continue;
                }
                // Field numbers other than 1 and 2 reach this point; the message is still created
                // so that a payload of only unknown fields yields an instance.
                if (instance == null)
                {
                    global::Belsavel.Core.ChangeEvents.QuestCompleteChangeEventMessage instanceLocal2;
                    instanceLocal2 = new global::Belsavel.Core.ChangeEvents.QuestCompleteChangeEventMessage();
                    global::ProtoBuf.ProtoReader.NoteObject((object)instanceLocal2, source);
                    instance = instanceLocal2;
                }
                // SkipField consumes the unknown field's payload according to its wire type;
                // without it, the next loop pass would misread that payload as a field header.
                source.SkipField();
            }
            // Covers input with no fields at all: for example, an empty sub-item gives zero loop
            // passes and still returns a fresh default instance.
            if (instance == null)
            {
                global::Belsavel.Core.ChangeEvents.QuestCompleteChangeEventMessage instanceLocal2;
                instanceLocal2 = new global::Belsavel.Core.ChangeEvents.QuestCompleteChangeEventMessage();
                global::ProtoBuf.ProtoReader.NoteObject((object)instanceLocal2, source);
                instance = instanceLocal2;
            }
            // The result is the same object passed in when the caller supplied one, so callers can
            // rely on in-place merging.
            return instance;
        }
        
        /// <summary>
        /// Serializes every known member of a quest; the exact-type check rejects subclasses,
        /// because this writer only emits the fields declared for the base type.
        /// </summary>
        private static void Write(global::Belsavel.Core.GameContext.QuestMessage instance, global::ProtoBuf.ProtoWriter dest)
        {
            if ((object)instance.GetType() != (object)typeof(global::Belsavel.Core.GameContext.QuestMessage))
            {
                // ThrowUnexpectedSubtype raises an exception here, so nothing is written for a
                // derived instance.
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.GameContext.QuestMessage), instance.GetType());
            }
            int questId = instance.questId;
            
            // Scalar fields have no default check: questId 0 still produces header 1 followed by a
            // one-byte varint 0.
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(questId, dest);
        
            string title = instance.title;
            // A null string writes nothing, so a reader sees the field as absent rather than as a
            // value.
            if (title != null) 
            {
            
                ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                ProtoWriter.WriteString(title, dest);
            
            }
            // Arrays are written unpacked, one header per element: parentIds {5, 7} becomes two
            // separate field-3 entries, and a null or empty array writes nothing.
            int[] parentIds = instance.parentIds;
            if (parentIds != null) 
            {
                
                foreach (int parentId in parentIds)
                {
            
                    ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                    ProtoWriter.WriteInt32(parentId, dest);
            
                }
            
            }
            // Field 4 follows the same per-element layout as field 3, kept as a separate list on
            // the wire.
            int[] orParentIds = instance.orParentIds;
            if (orParentIds != null) 
            {
                
                foreach (int orParentId in orParentIds)
                {
            
                    ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                    ProtoWriter.WriteInt32(orParentId, dest);
            
                }
            
            }
            // Written even when zero, like every other scalar below.
            int customType = instance.customType;
            
            ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(customType, dest);
        
            string chainName = instance.chainName;
            if (chainName != null) 
            {
            
                ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                ProtoWriter.WriteString(chainName, dest);
            
            }
            int displayPriority = instance.displayPriority;
            
            ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(displayPriority, dest);
        
            int externalPriority = instance.externalPriority;
            
            ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(externalPriority, dest);
        
            int expirationRewardFavorCost = instance.expirationRewardFavorCost;
            
            ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(expirationRewardFavorCost, dest);
        
            // 64-bit values use WriteInt64 with the same varint wire type as the 32-bit fields.
            long expirationTime = instance.expirationTime;
            
            ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt64(expirationTime, dest);
        
            string icon = instance.icon;
            if (icon != null) 
            {
            
                ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
                ProtoWriter.WriteString(icon, dest);
            
            }
            int guideId = instance.guideId;
            
            ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(guideId, dest);
        
            // The short fields (13, 14, 15, 22 and 23) go through WriteInt16 but share the varint
            // wire type, so a reader can take them as int32.
            short maxLevel = instance.maxLevel;
            
            ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt16(maxLevel, dest);
        
            short minLevel = instance.minLevel;
            
            ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt16(minLevel, dest);
        
            short minRating = instance.minRating;
            
            ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt16(minRating, dest);
        
            long releaseTime = instance.releaseTime;
            
            ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt64(releaseTime, dest);
        
            int rewardCash = instance.rewardCash;
            
            ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(rewardCash, dest);
        
            int rewardSecondary = instance.rewardSecondary;
            
            ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(rewardSecondary, dest);
        
            int rewardExperience = instance.rewardExperience;
            
            ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(rewardExperience, dest);
        
            int rewardFavorPoints = instance.rewardFavorPoints;
            
            ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(rewardFavorPoints, dest);
        
            int rewardFood = instance.rewardFood;
            
            ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(rewardFood, dest);
        
            short rewardStars = instance.rewardStars;
            
            ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt16(rewardStars, dest);
        
            short rewardEnergy = instance.rewardEnergy;
            
            ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt16(rewardEnergy, dest);
        
            int rewardItemId = instance.rewardItemId;
            
            ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(rewardItemId, dest);
        
            string rewardImageName = instance.rewardImageName;
            if (rewardImageName != null) 
            {
            
                ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.String, dest);
                ProtoWriter.WriteString(rewardImageName, dest);
            
            }
            // The boolean is written as a varint, always present, so false is also emitted
            // explicitly.
            bool rewardHidden = instance.rewardHidden;
            
            ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteBoolean(rewardHidden, dest);
        
            int rewardItemQuantity = instance.rewardItemQuantity;
            
            ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(rewardItemQuantity, dest);
        
            int rewardUnlockItemId = instance.rewardUnlockItemId;
            
            ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(rewardUnlockItemId, dest);
        
            int rewardUnlockCraftId = instance.rewardUnlockCraftId;
            
            ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(rewardUnlockCraftId, dest);
        
            int rewardUnlockExpansionId = instance.rewardUnlockExpansionId;
            
            ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(rewardUnlockExpansionId, dest);
        
            string rewardAction = instance.rewardAction;
            if (rewardAction != null) 
            {
            
                ProtoWriter.WriteFieldHeader(31, global::ProtoBuf.WireType.String, dest);
                ProtoWriter.WriteString(rewardAction, dest);
            
            }
            // Each task is its own length-prefixed field-32 entry, handled by the Write overload
            // for the task type.
            global::Belsavel.Core.GameContext.QuestTaskMessage[] tasks = instance.tasks;
            if (tasks != null) 
            {
                
                foreach (global::Belsavel.Core.GameContext.QuestTaskMessage task in tasks)
                {
                    // Null elements are skipped, so an array of three tasks with one null writes
                    // two entries and a reader rebuilds a two-element list.
                    if (task == null) continue;
            
                    ProtoWriter.WriteFieldHeader(32, global::ProtoBuf.WireType.String, dest);
                    // StartSubItem reserves room for the length prefix, and EndSubItem fills it in
                    // once the nested Write returns; the token must not be reused across items.
                    var taskToken = ProtoWriter.StartSubItem(task, dest);
                    Write(task, dest);
                    ProtoWriter.EndSubItem(taskToken, dest);
                
                }
            
            }
            int timeLimit = instance.timeLimit;
            
            ProtoWriter.WriteFieldHeader(33, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(timeLimit, dest);
        
            // These view types live in the global namespace; each one is written as a single
            // optional nested message, with fields 34 to 37 in turn.
            global::DetailsViewMessage detailsView = instance.detailsView;
            if (detailsView != null) 
            {
            
                ProtoWriter.WriteFieldHeader(34, global::ProtoBuf.WireType.String, dest);
                var detailsViewToken = ProtoWriter.StartSubItem(detailsView, dest);
                Write(detailsView, dest);
                ProtoWriter.EndSubItem(detailsViewToken, dest);
            
            }
            global::RewardViewMessage rewardView = instance.rewardView;
            if (rewardView != null) 
            {
            
                ProtoWriter.WriteFieldHeader(35, global::ProtoBuf.WireType.String, dest);
                var rewardViewToken = ProtoWriter.StartSubItem(rewardView, dest);
                Write(rewardView, dest);
                ProtoWriter.EndSubItem(rewardViewToken, dest);
            
            }
            global::IntroViewMessage introView = instance.introView;
            if (introView != null) 
            {
            
                ProtoWriter.WriteFieldHeader(36, global::ProtoBuf.WireType.String, dest);
                var introViewToken = ProtoWriter.StartSubItem(introView, dest);
                Write(introView, dest);
                ProtoWriter.EndSubItem(introViewToken, dest);
            
            }
            global::ExpirationViewMessage expirationView = instance.expirationView;
            if (expirationView != null) 
            {
            
                ProtoWriter.WriteFieldHeader(37, global::ProtoBuf.WireType.String, dest);
                var expirationViewToken = ProtoWriter.StartSubItem(expirationView, dest);
                Write(expirationView, dest);
                ProtoWriter.EndSubItem(expirationViewToken, dest);
            
            }
            // Same null-skipping, one-entry-per-element layout as tasks, under field 38.
            global::IllustrationViewMessage[] illustrationViews = instance.illustrationViews;
            if (illustrationViews != null) 
            {
                
                foreach (global::IllustrationViewMessage illustrationView in illustrationViews)
                {
                    if (illustrationView == null) continue;
            
                    ProtoWriter.WriteFieldHeader(38, global::ProtoBuf.WireType.String, dest);
                    var illustrationViewToken = ProtoWriter.StartSubItem(illustrationView, dest);
                    Write(illustrationView, dest);
                    ProtoWriter.EndSubItem(illustrationViewToken, dest);
                
                }
            
            }
            // Field 39 uses the unpacked per-element layout of fields 3 and 4.
            int[] childIds = instance.childIds;
            if (childIds != null) 
            {
                
                foreach (int childId in childIds)
                {
            
                    ProtoWriter.WriteFieldHeader(39, global::ProtoBuf.WireType.Variant, dest);
                    ProtoWriter.WriteInt32(childId, dest);
            
                }
            
            }
            // The flags value goes out as one plain int32; no bits are interpreted here.
            int flags = instance.flags;
            
            ProtoWriter.WriteFieldHeader(40, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(flags, dest);
        
            int mutuallyExclusiveGroupId = instance.mutuallyExclusiveGroupId;
            
            ProtoWriter.WriteFieldHeader(41, global::ProtoBuf.WireType.Variant, dest);
            ProtoWriter.WriteInt32(mutuallyExclusiveGroupId, dest);
        
            string achievementId = instance.achievementId;
            if (achievementId != null) 
            {
            
                ProtoWriter.WriteFieldHeader(42, global::ProtoBuf.WireType.String, dest);
                ProtoWriter.WriteString(achievementId, dest);
            
            }
            // The currency group, field 43, is the last field written; being optional, a null
            // group leaves it absent.
            global::Belsavel.Currency.GameCurrencyAmountGroupMessage rewardCurrencyGroup = instance.rewardCurrencyGroup;
            if (rewardCurrencyGroup != null) 
            {
        
                ProtoWriter.WriteFieldHeader(43, global::ProtoBuf.WireType.String, dest);
                var rewardCurrencyGroupToken = ProtoWriter.StartSubItem(rewardCurrencyGroup, dest);
                Write(rewardCurrencyGroup, dest);
                ProtoWriter.EndSubItem(rewardCurrencyGroupToken, dest);
            
            }
        }
    }
}

#pragma warning restore CS1591, CS0612
