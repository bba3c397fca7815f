/*
 * Converts several message types to and from the protobuf wire format with protobuf-net's
 * ProtoReader and ProtoWriter, through one static Read or Write overload per type inside the
 * GarnoLor type model. Each Write checks the exact runtime type and then emits fields in ascending
 * number. It wraps nested messages in StartSubItem/EndSubItem so they become length-prefixed
 * blocks, and calls the Write overload for the nested type. Each Read loops over field headers
 * until the current message or sub-item ends, creating its target only on demand and registering
 * it with NoteObject. Reads merge into any instance they are given: nested messages are read into
 * the existing value, and repeated fields append to existing contents. Overloads resolve by
 * parameter type, so Read with a typed null selects the reader for a fresh item of that type.
 */
using System;
using System.Collections.Generic;

namespace Belsavel.Core.Protobuf
{
    public sealed partial class GarnoLor : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Reads a PromotionAdMenuMessage into the given instance or a new one. Fields 1 to 4 map
        /// to ads, animationRepeatDelay, nextFrameInterval and animationFrames, and any other
        /// number is skipped. The result is never null, even when the input holds no fields at all.
        /// </summary>
        private static Belsavel.Ads.PromotionAdMenuMessage Read(Belsavel.Ads.PromotionAdMenuMessage message, ProtoBuf.ProtoReader reader)
        {
            var field = default(int);
            // ReadFieldHeader returns the next field number, and 0 once the enclosing message or
            // sub-item is used up, which ends the loop.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    // The message is created only when the first field arrives. NoteObject
                    // registers it with the reader before any nested reads run, so reference
                    // tracking can resolve it.
                    if (message == null)
                        ProtoBuf.ProtoReader.NoteObject(message = new Belsavel.Ads.PromotionAdMenuMessage(), reader);

                    // The current array is kept so new items are appended after it rather than
                    // replacing it. A second run of field 1 in the same input therefore adds to
                    // the ads already read.
                    var array1 = message.ads;
                    var list0 = new System.Collections.Generic.List<Belsavel.Ads.PromotionAdMenuItemMessage>();
                    {
                        // The loop has already consumed the first header. TryReadFieldHeader then
                        // takes each directly following header with the same number, so a run of
                        // consecutive ads entries is gathered in one pass, and it stops without
                        // consuming a header with a different number.
                        var fieldNumber = reader.FieldNumber;

                        do
                        {
                            // Each ad is a length-prefixed sub-item. The token from StartSubItem
                            // must be handed back to EndSubItem, which closes the item and returns
                            // the reader to the bounds of the enclosing message.
                            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // The typed null selects the PromotionAdMenuItemMessage overload and
                            // makes it build a fresh item for every entry.
                            var item = Read((Belsavel.Ads.PromotionAdMenuItemMessage)null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            list0.Add(item);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    // The new length is the old length plus the number read. With two existing ads
                    // and three read, a1 is 2 and the array holds 5, with the old ads at indexes 0
                    // and 1 and the new ones at 2 to 4.
                    var a1 = (array1 == null) ? 0 : array1.Length;
                    var array0 = new Belsavel.Ads.PromotionAdMenuItemMessage[a1 + list0.Count];

                    if (a1 != 0) array1.CopyTo(array0, 0);
                    list0.CopyTo(array0, a1);
                    if (array0 != null) message.ads = array0;

                    continue;
                }

                if (field == 2)
                {
                    if (message == null)
                        ProtoBuf.ProtoReader.NoteObject(message = new Belsavel.Ads.PromotionAdMenuMessage(), reader);

                    // Field 2 is a varint Int32 that overwrites any earlier value, so the last
                    // occurrence in the input wins.
                    var delay = reader.ReadInt32();
                    message.animationRepeatDelay = delay;

                    continue;
                }

                if (field == 3)
                {
                    if (message == null)
                        ProtoBuf.ProtoReader.NoteObject(message = new Belsavel.Ads.PromotionAdMenuMessage(), reader);

                    // Field 3 is read as a 32-bit float with ReadSingle, so the sender must encode
                    // it as a fixed 32-bit value.
                    var interval = reader.ReadSingle();
                    message.nextFrameInterval = interval;

                    continue;
                }

                if (field == 4)
                {
                    if (message == null)
                        ProtoBuf.ProtoReader.NoteObject(message = new Belsavel.Ads.PromotionAdMenuMessage(), reader);

                    // Uses the same append pattern as ads: existing strings come first. One
                    // existing frame plus two strings read gives a three-element array with the
                    // existing frame at index 0.
                    var array2 = message.animationFrames;
                    string[] array3;

                    var list1 = new System.Collections.Generic.List<string>();
                    {
                        var fieldNumber = reader.FieldNumber;

                        // Each string is its own field-4 entry, and the loop collects every
                        // consecutive one.
                        do list1.Add(reader.ReadString());
                        while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    var a2 = (array2 == null) ? 0 : array2.Length;
                    array3 = new string[a2 + list1.Count];

                    if (a2 != 0) array2.CopyTo(array3, 0);
                    list1.CopyTo(array3, a2);
                    if (array3 != null) message.animationFrames = array3;

                    continue;
                }

                // An unknown field number still creates the message, so a payload with only
                // unrecognised fields yields an empty instance rather than null. SkipField then
                // moves past the value whatever its wire type.
                if (message == null)
                    ProtoBuf.ProtoReader.NoteObject(message = new Belsavel.Ads.PromotionAdMenuMessage(), reader);

                reader.SkipField();
            }
            // Covers input with no fields at all, so callers always get an instance back.
            if (message == null)
                ProtoBuf.ProtoReader.NoteObject(message = new Belsavel.Ads.PromotionAdMenuMessage(), reader);

            return message;
        }

        /// <summary>
        /// Writes a PromotionAdsMessage as up to three nested messages, menu, dialog and newsIcon,
        /// as fields 1 to 3. A null member is left out entirely, so a message with all three null
        /// produces an empty body.
        /// </summary>
        private static void Write(Belsavel.Ads.PromotionAdsMessage message, ProtoBuf.ProtoWriter writer)
        {
            // Only the exact declared type is accepted. A subclass instance makes
            // ThrowUnexpectedSubtype throw instead of being written as its base type.
            if ((message).GetType() != typeof(Belsavel.Ads.PromotionAdsMessage))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Ads.PromotionAdsMessage), message.GetType());

            var menu1 = message.menu;
            if (menu1 != null)
            {
                // WireType.String marks a length-delimited value. StartSubItem opens the block,
                // the nested Write fills the body, and EndSubItem completes the length prefix once
                // the body size is known. The three calls must stay paired and in this order.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                var token = ProtoBuf.ProtoWriter.StartSubItem(menu1, writer);
                // Overload resolution on the static type of menu1 selects the Write for that
                // message type.
                Write(menu1, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }

            var dialog1 = message.dialog;
            if (dialog1 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                var token = ProtoBuf.ProtoWriter.StartSubItem(dialog1, writer);
                Write(dialog1, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }

            var newsIcon1 = message.newsIcon;
            if (newsIcon1 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                var token = ProtoBuf.ProtoWriter.StartSubItem(newsIcon1, writer);
                Write(newsIcon1, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }

        /// <summary>
        /// Reads a PromotionAdsMessage by merging. Each nested field is read into the instance the
        /// message already holds, if any, so members absent from the input keep their earlier
        /// values.
        /// </summary>
        private static Belsavel.Ads.PromotionAdsMessage Read(Belsavel.Ads.PromotionAdsMessage message, ProtoBuf.ProtoReader reader)
        {
            var field = default(int);
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (message == null)
                        ProtoBuf.ProtoReader.NoteObject(message = new Belsavel.Ads.PromotionAdsMessage(), reader);

                    var menu0 = message.menu;
                    var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Passing the current menu, which may be null, lets the nested Read fill it in
                    // place or create a new one.
                    var value = Read(menu0, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);

                    // The value is assigned only when the result is non-null, so the existing
                    // reference is kept when nothing new was produced.
                    if (value != null)
                        message.menu = value;

                    continue;
                }

                if (field == 2)
                {
                    if (message == null)
                        ProtoBuf.ProtoReader.NoteObject(message = new Belsavel.Ads.PromotionAdsMessage(), reader);

                    var dialog0 = message.dialog;
                    var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    var value = Read(dialog0, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);

                    if (value != null)
                        message.dialog = value;

                    continue;
                }

                if (field == 3)
                {
                    if (message == null)
                        ProtoBuf.ProtoReader.NoteObject(message = new Belsavel.Ads.PromotionAdsMessage(), reader);

                    var newsIcon0 = message.newsIcon;
                    var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    var value = Read(newsIcon0, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);

                    if (value != null)
                        message.newsIcon = value;

                    continue;
                }

                if (message == null)
                    ProtoBuf.ProtoReader.NoteObject(message = new Belsavel.Ads.PromotionAdsMessage(), reader);

                // Any field other than 1 to 3 is skipped, so added fields from a newer sender do
                // not break this reader.
                reader.SkipField();
            }
            if (message == null)
                ProtoBuf.ProtoReader.NoteObject(message = new Belsavel.Ads.PromotionAdsMessage(), reader);

            return message;
        }

        /// <summary>
        /// Writes a ProtoProcessedSkinnedFBXData as one field-1 entry per element of fbxDatas, each
        /// as its own length-prefixed sub-item. A null list or an empty list writes nothing.
        /// </summary>
        private static void Write(Belsavel.Core.Editor.ProtoProcessedSkinnedFBXData message, ProtoBuf.ProtoWriter writer)
        {
            if ((message).GetType() != typeof(Belsavel.Core.Editor.ProtoProcessedSkinnedFBXData))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.Editor.ProtoProcessedSkinnedFBXData), message.GetType());

            var fbxDatas0 = message.fbxDatas;
            if (fbxDatas0 != null)
                foreach (var item in fbxDatas0)
                {
                    // The repeated field is unpacked: the header is written again before every
                    // element. This matches the do/while in Read, which gathers consecutive
                    // field-1 entries.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    var token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
        }

        /// <summary>
        /// Reads the fbxDatas list and appends to any list the message already holds instead of
        /// replacing it.
        /// </summary>
        private static Belsavel.Core.Editor.ProtoProcessedSkinnedFBXData Read(Belsavel.Core.Editor.ProtoProcessedSkinnedFBXData message, ProtoBuf.ProtoReader reader)
        {
            var field = default(int);
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (message == null)
                        ProtoBuf.ProtoReader.NoteObject(message = new Belsavel.Core.Editor.ProtoProcessedSkinnedFBXData(), reader);

                    var fbxDatas0 = message.fbxDatas;
                    // list0 remembers the list reference the message had before reading. If that
                    // list exists, items go straight into it. If it is null, a new list is created
                    // and filled.
                    var list0 = fbxDatas0;

                    if (fbxDatas0 == null)
                        fbxDatas0 = new System.Collections.Generic.List<Belsavel.Core.Editor.FBXData>();

                    {
                        var fieldNumber = reader.FieldNumber;
                        do
                        {
                            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // The typed null makes the FBXData reader build a fresh object for
                            // each entry.
                            var item = Read((Belsavel.Core.Editor.FBXData)null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            fbxDatas0.Add(item);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));

                        // Equal references mean the message's own list was filled in place, so
                        // list0 becomes null and no assignment is needed. An existing list of 2
                        // with 3 read ends as the same object holding 5. A null list ends with a
                        // new list of 3 stored on the message.
                        list0 = (list0 == fbxDatas0) ? null : fbxDatas0;
                    }

                    if (list0 != null) message.fbxDatas = list0;

                    continue;
                }

                if (message == null)
                    ProtoBuf.ProtoReader.NoteObject(message = new Belsavel.Core.Editor.ProtoProcessedSkinnedFBXData(), reader);

                reader.SkipField();
            }
            if (message == null)
                ProtoBuf.ProtoReader.NoteObject(message = new Belsavel.Core.Editor.ProtoProcessedSkinnedFBXData(), reader);

            return message;
        }

        /// <summary>
        /// Writes a PuzzleHintsChangeEventMessage: the nested ChangeEventMessage as field 1 when it
        /// is present, then hintsEnabled as field 2.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.PuzzleHintsChangeEventMessage message, ProtoBuf.ProtoWriter writer)
        {
            if ((message).GetType() != typeof(Belsavel.Core.ChangeEvents.PuzzleHintsChangeEventMessage))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.PuzzleHintsChangeEventMessage), message.GetType());

            var changeEventMessage0 = message.ChangeEventMessage;
            if (changeEventMessage0 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                var token = ProtoBuf.ProtoWriter.StartSubItem(changeEventMessage0, writer);
                Write(changeEventMessage0, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }

            var hintsEnabled0 = message.hintsEnabled;
            // The boolean is written even when false, so field 2 always appears in the output.
            // WriteBoolean encodes it as a varint 0 or 1.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(hintsEnabled0, writer);
        }

        /// <summary>
        /// Reads a PuzzleHintsChangeEventMessage. Field 1 is merged into the existing
        /// ChangeEventMessage, and field 2 overwrites the flag, with the last occurrence winning.
        /// </summary>
        private static Belsavel.Core.ChangeEvents.PuzzleHintsChangeEventMessage Read(Belsavel.Core.ChangeEvents.PuzzleHintsChangeEventMessage message, ProtoBuf.ProtoReader reader)
        {
            var field = default(int);
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (message == null)
                        ProtoBuf.ProtoReader.NoteObject(message = new Belsavel.Core.ChangeEvents.PuzzleHintsChangeEventMessage(), reader);

                    var changeEventMessage0 = message.ChangeEventMessage;
                    var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    var value = Read(changeEventMessage0, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);

                    if (value != null)
                        message.ChangeEventMessage = value;

                    continue;
                }

                if (field == 2)
                {
                    if (message == null)
                        ProtoBuf.ProtoReader.NoteObject(message = new Belsavel.Core.ChangeEvents.PuzzleHintsChangeEventMessage(), reader);

                    // ReadBoolean accepts the varint that Write emits for hintsEnabled.
                    var value = reader.ReadBoolean();
                    message.hintsEnabled = value;
                    continue;
                }

                if (message == null)
                    ProtoBuf.ProtoReader.NoteObject(message = new Belsavel.Core.ChangeEvents.PuzzleHintsChangeEventMessage(), reader);

                reader.SkipField();
            }
            if (message == null)
                ProtoBuf.ProtoReader.NoteObject(message = new Belsavel.Core.ChangeEvents.PuzzleHintsChangeEventMessage(), reader);

            return message;
        }

        /// <summary>
        /// Writes a PuzzleItemRewardMessage as two varint Int32 fields, itemId as field 1 and
        /// itemQuantity as field 2. Both are written even when zero.
        /// </summary>
        private static void Write(Belsavel.Puzzle.PuzzleItemRewardMessage message, ProtoBuf.ProtoWriter writer)
        {
            if ((message).GetType() != typeof(Belsavel.Puzzle.PuzzleItemRewardMessage))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Puzzle.PuzzleItemRewardMessage), message.GetType());

            var itemId0 = message.itemId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            // A value from 0 to 127 takes one byte as a varint. A negative value such as -1 takes
            // ten bytes under the protobuf int32 varint rule.
            ProtoBuf.ProtoWriter.WriteInt32(itemId0, writer);

            var itemQuantity0 = message.itemQuantity;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(itemQuantity0, writer);
        }

        /// <summary>
        /// Reads itemId and itemQuantity. A field missing from the input leaves its current value,
        /// so a new message keeps the type's defaults.
        /// </summary>
        private static Belsavel.Puzzle.PuzzleItemRewardMessage Read(Belsavel.Puzzle.PuzzleItemRewardMessage message, ProtoBuf.ProtoReader reader)
        {
            var field = default(int);
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (message == null)
                        ProtoBuf.ProtoReader.NoteObject(message = new Belsavel.Puzzle.PuzzleItemRewardMessage(), reader);

                    var value = reader.ReadInt32();
                    message.itemId = value;
                    continue;
                }

                if (field == 2)
                {
                    if (message == null)
                        ProtoBuf.ProtoReader.NoteObject(message = new Belsavel.Puzzle.PuzzleItemRewardMessage(), reader);

                    var value = reader.ReadInt32();
                    message.itemQuantity = value;
                    continue;
                }

                if (message == null)
                    ProtoBuf.ProtoReader.NoteObject(message = new Belsavel.Puzzle.PuzzleItemRewardMessage(), reader);

                reader.SkipField();
            }
            if (message == null)
                ProtoBuf.ProtoReader.NoteObject(message = new Belsavel.Puzzle.PuzzleItemRewardMessage(), reader);

            return message;
        }

        /// <summary>
        /// Writes a PuzzleUserInfoMessage's fields 1 to 12 in ascending order. Nested messages 1,
        /// 3, 10 and 12 are written only when non-null, the scalars 2, 4 to 7, 9 and 11 are always
        /// written, and tutorialsCompleted is the repeated field 8.
        /// </summary>
        private static void Write(Belsavel.Core.GameContext.PuzzleUserInfoMessage message, ProtoBuf.ProtoWriter writer)
        {
            if ((message).GetType() != typeof(Belsavel.Core.GameContext.PuzzleUserInfoMessage))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.GameContext.PuzzleUserInfoMessage), message.GetType());

            var levelProgress0 = message.levelProgress;
            if (levelProgress0 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                var token = ProtoBuf.ProtoWriter.StartSubItem(levelProgress0, writer);
                Write(levelProgress0, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }

            var isHintsEnabled0 = message.isHintsEnabled;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(isHintsEnabled0, writer);

            var inventory0 = message.inventory;
            if (inventory0 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                var token = ProtoBuf.ProtoWriter.StartSubItem(inventory0, writer);
                Write(inventory0, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }

            // Fields 4 to 7 are plain varint Int32 values written even when zero, so a reader
            // always finds them.
            var timeForInfiniteEnergy0 = message.timeForInfiniteEnergy;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(timeForInfiniteEnergy0, writer);

            var infiniteEnergyLastCheckPoint0 = message.infiniteEnergyLastCheckPoint;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(infiniteEnergyLastCheckPoint0, writer);

            var lastPurchaseTime0 = message.lastPurchaseTime;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(lastPurchaseTime0, writer);

            var numberOfTimesChangedName0 = message.numberOfTimesChangedName;
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(numberOfTimesChangedName0, writer);

            var tutorialsCompleted0 = message.tutorialsCompleted;
            // Each completed tutorial id gets its own field-8 header and varint, so the list goes
            // out unpacked: three ids produce three header-value pairs. A null list emits no field
            // 8 at all.
            if (tutorialsCompleted0 != null)
                foreach (var tutorial in tutorialsCompleted0)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(tutorial, writer);
                }

            var receivedReplayEventInitialBonus0 = message.receivedReplayEventInitialBonus;
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(receivedReplayEventInitialBonus0, writer);

            var replayEventIntroDialogSeenTimes0 = message.replayEventIntroDialogSeenTimes;
            if (replayEventIntroDialogSeenTimes0 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
                var token = ProtoBuf.ProtoWriter.StartSubItem(replayEventIntroDialogSeenTimes0, writer);
                Write(replayEventIntroDialogSeenTimes0, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }

            var isLiveReplayKitEnabled0 = message.isLiveReplayKitEnabled;
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(isLiveReplayKitEnabled0, writer);

            var boostSaleData0 = message.boostSaleData;
            if (boostSaleData0 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, writer);
                var token = ProtoBuf.ProtoWriter.StartSubItem(boostSaleData0, writer);
                Write(boostSaleData0, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }

        /// <summary>
        /// Reads a PuzzleUserInfoMessage by merging into the given instance. Nested messages are
        /// updated in place, scalars are overwritten, and tutorialsCompleted is appended to.
        /// </summary>
        private static Belsavel.Core.GameContext.PuzzleUserInfoMessage Read(Belsavel.Core.GameContext.PuzzleUserInfoMessage message, ProtoBuf.ProtoReader reader)
        {
            var field = default(int);
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (field == 1)
                {
                    if (message == null)
                        ProtoBuf.ProtoReader.NoteObject(message = new Belsavel.Core.GameContext.PuzzleUserInfoMessage(), reader);

                    var levelProgress0 = message.levelProgress;
                    var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The current levelProgress, which may be null, is passed so the nested Read
                    // can merge into it. The result is stored only when non-null.
                    var value = Read(levelProgress0, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);

                    if (value != null)
                        message.levelProgress = value;

                    continue;
                }

                if (field == 2)
                {
                    if (message == null)
                        ProtoBuf.ProtoReader.NoteObject(message = new Belsavel.Core.GameContext.PuzzleUserInfoMessage(), reader);

                    var value = reader.ReadBoolean();
                    message.isHintsEnabled = value;
                    continue;
                }

                if (field == 3)
                {
                    if (message == null)
                        ProtoBuf.ProtoReader.NoteObject(message = new Belsavel.Core.GameContext.PuzzleUserInfoMessage(), reader);

                    var inventory0 = message.inventory;
                    var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    var value = Read(inventory0, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);

                    if (value != null)
                        message.inventory = value;

                    continue;
                }

                if (field == 4)
                {
                    if (message == null)
                        ProtoBuf.ProtoReader.NoteObject(message = new Belsavel.Core.GameContext.PuzzleUserInfoMessage(), reader);

                    var value = reader.ReadInt32();
                    message.timeForInfiniteEnergy = value;
                    continue;
                }

                if (field == 5)
                {
                    if (message == null)
                        ProtoBuf.ProtoReader.NoteObject(message = new Belsavel.Core.GameContext.PuzzleUserInfoMessage(), reader);

                    var value = reader.ReadInt32();
                    message.infiniteEnergyLastCheckPoint = value;
                    continue;
                }

                if (field == 6)
                {
                    if (message == null)
                        ProtoBuf.ProtoReader.NoteObject(message = new Belsavel.Core.GameContext.PuzzleUserInfoMessage(), reader);

                    var value = reader.ReadInt32();
                    message.lastPurchaseTime = value;
                    continue;
                }

                if (field == 7)
                {
                    if (message == null)
                        ProtoBuf.ProtoReader.NoteObject(message = new Belsavel.Core.GameContext.PuzzleUserInfoMessage(), reader);

                    var value = reader.ReadInt32();
                    message.numberOfTimesChangedName = value;
                    continue;
                }

                if (field == 8)
                {
                    if (message == null)
                        ProtoBuf.ProtoReader.NoteObject(message = new Belsavel.Core.GameContext.PuzzleUserInfoMessage(), reader);

                    // Uses the same reference-tracking pattern as fbxDatas. list0 keeps the
                    // original list, so a list the message already owns is extended in place and
                    // only a newly made list is assigned.
                    var tutorialsCompleted0 = message.tutorialsCompleted;
                    var list0 = tutorialsCompleted0;

                    if (tutorialsCompleted0 == null)
                        tutorialsCompleted0 = new System.Collections.Generic.List<int>();

                    // Field 8 accepts both protobuf encodings. A varint wire type means unpacked
                    // entries, gathered through TryReadFieldHeader. A length-delimited wire type
                    // means the packed form, where one sub-item holds the varints back to back,
                    // and HasSubValue keeps reading while bytes remain. A packed block of three
                    // varints adds three ids from a single field-8 entry.
                    if (reader.WireType != ProtoBuf.WireType.String)
                    {
                        var fieldNumber = reader.FieldNumber;
                        do tutorialsCompleted0.Add(reader.ReadInt32());
                        while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                            tutorialsCompleted0.Add(reader.ReadInt32());

                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    // If the message's own list received the ids, list0 becomes null and nothing
                    // is reassigned. Otherwise the newly created list is stored on the message.
                    list0 = (list0 == tutorialsCompleted0) ? null : tutorialsCompleted0;

                    if (list0 != null) message.tutorialsCompleted = list0;

                    continue;
                }

                if (field == 9)
                {
                    if (message == null)
                        ProtoBuf.ProtoReader.NoteObject(message = new Belsavel.Core.GameContext.PuzzleUserInfoMessage(), reader);

                    var value = reader.ReadBoolean();
                    message.receivedReplayEventInitialBonus = value;
                    continue;
                }

                if (field == 10)
                {
                    if (message == null)
                        ProtoBuf.ProtoReader.NoteObject(message = new Belsavel.Core.GameContext.PuzzleUserInfoMessage(), reader);

                    var replayEventIntroDialogSeenTimes0 = message.replayEventIntroDialogSeenTimes;
                    var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // replayEventIntroDialogSeenTimes is merged like the other nested members, so
                    // an existing instance is updated rather than replaced.
                    var value = Read(replayEventIntroDialogSeenTimes0, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);

                    if (value != null)
                        message.replayEventIntroDialogSeenTimes = value;

                    continue;
                }

                if (field == 11)
                {
                    if (message == null)
                        ProtoBuf.ProtoReader.NoteObject(message = new Belsavel.Core.GameContext.PuzzleUserInfoMessage(), reader);

                    var value = reader.ReadBoolean();
                    message.isLiveReplayKitEnabled = value;
                    continue;
                }

                if (field == 12)
                {
                    if (message == null)
                        ProtoBuf.ProtoReader.NoteObject(message = new Belsavel.Core.GameContext.PuzzleUserInfoMessage(), reader);

                    var boostSaleData0 = message.boostSaleData;
                    var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // boostSaleData follows the same merge rule. A value that arrives in several
                    // field-12 blocks is combined into one object.
                    var value = Read(boostSaleData0, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);

                    if (value != null)
                        message.boostSaleData = value;

                    continue;
                }

                if (message == null)
                    ProtoBuf.ProtoReader.NoteObject(message = new Belsavel.Core.GameContext.PuzzleUserInfoMessage(), reader);

                // Unknown fields are passed over with SkipField after the message is created, so
                // the result is an instance even when nothing matched.
                reader.SkipField();
            }
            if (message == null)
                ProtoBuf.ProtoReader.NoteObject(message = new Belsavel.Core.GameContext.PuzzleUserInfoMessage(), reader);

            return message;
        }

        /// <summary>
        /// Writes a QuestCompleteChangeEventMessage: the nested ChangeEventMessage as field 1 when
        /// present, then questId as varint field 2, which is always written, even when it is zero.
        /// </summary>
        private static void Write(Belsavel.Core.ChangeEvents.QuestCompleteChangeEventMessage message, ProtoBuf.ProtoWriter writer)
        {
            if ((message).GetType() != typeof(Belsavel.Core.ChangeEvents.QuestCompleteChangeEventMessage))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Belsavel.Core.ChangeEvents.QuestCompleteChangeEventMessage), message.GetType());

            var changeEventMessage0 = message.ChangeEventMessage;
            if (changeEventMessage0 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                var token = ProtoBuf.ProtoWriter.StartSubItem(changeEventMessage0, writer);
                Write(changeEventMessage0, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }

            var questId0 = message.questId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(questId0, writer);
        }
    }
}
