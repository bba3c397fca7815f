/*
 * Reads and writes King of the Hill bracket, dethronement, enthronement, poll and event-end reward
 * notice messages in protobuf wire format, using the ProtoReader and ProtoWriter of protobuf-net
 * inside the partial GarnoLor type model. Each Read overload loops over field headers and creates
 * its target lazily. It hands nested messages to the GarnoLor.Read overload for their type, so
 * they merge into any existing value, and it skips fields it does not know. Each Write overload
 * rejects subclasses and emits only non-null message and string fields, in ascending field order.
 * A Read and Write pair for one type must agree on field numbers and wire types. Every nested
 * message is framed by a StartSubItem/EndSubItem token pair that must close in the order it
 * opened.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using KOTH=Belsavel.LimitedTimeEvents.KingOfTheHill;
using DNMessages=Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice;

namespace Belsavel.Core.Protobuf
{
    public sealed partial class GarnoLor : TypeModel
    {
        /// <summary>
        /// Builds a bracket message from the reader's current scope, or merges into one. When item
        /// is non-null, the fields read overwrite or extend it. When item is null, an instance is
        /// created on the first field, or at the end if there are no fields, so the result is never
        /// null. The fields are: 1 id, 2 promotion event id, 3 current king, 4 recent kings, 5
        /// enthronement time, 6 enthronement rewards, 7 dethronement rewards, 8 dethronement
        /// intervals and 9 leaderboard rewards.
        /// </summary>
        private static KOTH.KingOfTheHillBracketMessage Read(KOTH.KingOfTheHillBracketMessage item, ProtoReader reader)
        {
            int num;
            // ReadFieldHeader returns 0 once the current message or sub-item is used up, and that
            // ends the loop. Fields may arrive in any order and may repeat. For scalar fields the
            // last value read wins.
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        // Every case repeats this lazy creation, so the instance exists before its
                        // first field is stored. NoteObject registers the new instance with the
                        // reader's object tracking before any nested read runs.
                        if (item == null)
                        {
                            item = new KOTH.KingOfTheHillBracketMessage();
                            ProtoReader.NoteObject(item, reader);
                        }
                        // Field 1 is a varint int64. If the field appears twice, the second value
                        // overwrites the first.
                        long id = (long) reader.ReadInt64();
                        item.id = id;
                        continue;
                    case 2:
                        if (item == null)
                        {
                            item = new KOTH.KingOfTheHillBracketMessage();
                            ProtoReader.NoteObject(item, reader);
                        }
                        // The promotion event id is a varint int32. As with the other scalars, a
                        // repeated occurrence replaces the earlier value.
                        int promotionEventId = (int) reader.ReadInt32();
                        item.promotionEventId = promotionEventId;
                        continue;
                    case 3:
                        if (item == null)
                        {
                            item = new KOTH.KingOfTheHillBracketMessage();
                            ProtoReader.NoteObject(item, reader);
                        }
                        // The existing current-king value is passed to the nested reader, so a
                        // second field 3 merges into it rather than replacing it. The property is
                        // assigned only when the nested read returns non-null.
                        Belsavel.Social.ForeignUserInfoMessage currentKingUserInfo1 = item.currentKingUserInfo;
                        // StartSubItem reads the length prefix and limits the nested reader to
                        // those bytes. The same token must go back to EndSubItem after the nested
                        // read, or the outer loop would resume at the wrong position.
                        SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        Belsavel.Social.ForeignUserInfoMessage userInfoMessage1 = GarnoLor.Read(currentKingUserInfo1, reader);
                        ProtoReader.EndSubItem(token1, reader);
                        Belsavel.Social.ForeignUserInfoMessage userInfoMessage2 = userInfoMessage1;
                        if (userInfoMessage2 != null)
                        {
                            item.currentKingUserInfo = userInfoMessage2;
                            continue;
                        }
                        continue;
                    case 4:
                        if (item == null)
                        {
                            item = new KOTH.KingOfTheHillBracketMessage();
                            ProtoReader.NoteObject(item, reader);
                        }
                        // An existing list is reused, so entries from an earlier run of field 4,
                        // or ones already on the object, are kept and new ones are appended.
                        List<Belsavel.Social.ForeignUserInfoMessage> recentKingUserInfos = item.recentKingUserInfos;
                        List<Belsavel.Social.ForeignUserInfoMessage> originalRecentKingUserInfos = recentKingUserInfos;
                        if (recentKingUserInfos == null)
                        {
                            recentKingUserInfos = new List<Belsavel.Social.ForeignUserInfoMessage>();
                        }
                        // The field number is captured so that TryReadFieldHeader below only
                        // continues while the next header is another field 4.
                        int fieldNumber1 = reader.FieldNumber;
                        // Each pass reads one element as a fresh nested message, because null is
                        // passed, and appends it, duplicates included. For example, three adjacent
                        // field-4 entries followed by field 5 append three users. Field 5 is then
                        // left for the outer switch, since TryReadFieldHeader consumes a header
                        // only when its number matches.
                        do
                        {
                            List<Belsavel.Social.ForeignUserInfoMessage> userInfoMessageList1 = recentKingUserInfos;
                            SubItemToken token2 = ProtoReader.StartSubItem(reader);
                            Belsavel.Social.ForeignUserInfoMessage userInfoMessage3 = GarnoLor.Read((Belsavel.Social.ForeignUserInfoMessage) null, reader);
                            ProtoReader.EndSubItem(token2, reader);
                            Belsavel.Social.ForeignUserInfoMessage userInfoMessage4 = userInfoMessage3;
                            userInfoMessageList1.Add(userInfoMessage4);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber1));
                        // The list is written back only when it was created here, which happens
                        // only when the property was null. A pre-existing list was already filled
                        // in place.
                        List<Belsavel.Social.ForeignUserInfoMessage> userInfoMessageList2 = originalRecentKingUserInfos == recentKingUserInfos ? (List<Belsavel.Social.ForeignUserInfoMessage>) null : recentKingUserInfos;
                        if (userInfoMessageList2 != null)
                        {
                            item.recentKingUserInfos = userInfoMessageList2;
                            continue;
                        }
                        continue;
                    case 5:
                        if (item == null)
                        {
                            item = new KOTH.KingOfTheHillBracketMessage();
                            ProtoReader.NoteObject(item, reader);
                        }
                        // Enthronement time is a varint int64, stored as read with no conversion.
                        long enthronementTime = (long) reader.ReadInt64();
                        item.enthronementTime = enthronementTime;
                        continue;
                    case 6:
                        if (item == null)
                        {
                            item = new KOTH.KingOfTheHillBracketMessage();
                            ProtoReader.NoteObject(item, reader);
                        }
                        // Enthronement rewards merge into any existing reward list in the same way
                        // as field 3, through the reward-list overload of GarnoLor.Read.
                        Belsavel.Puzzle.PuzzleItemRewardListMessage enthronementRewards1 = item.enthronementRewards;
                        SubItemToken token3 = ProtoReader.StartSubItem(reader);
                        Belsavel.Puzzle.PuzzleItemRewardListMessage rewardListMessage1 = GarnoLor.Read(enthronementRewards1, reader);
                        ProtoReader.EndSubItem(token3, reader);
                        Belsavel.Puzzle.PuzzleItemRewardListMessage rewardListMessage2 = rewardListMessage1;
                        if (rewardListMessage2 != null)
                        {
                            item.enthronementRewards = rewardListMessage2;
                            continue;
                        }
                        continue;
                    case 7:
                        if (item == null)
                        {
                            item = new KOTH.KingOfTheHillBracketMessage();
                            ProtoReader.NoteObject(item, reader);
                        }
                        // Dethronement rewards follow the same merge-then-assign rule, but they
                        // use field 7 and their own property.
                        Belsavel.Puzzle.PuzzleItemRewardListMessage dethronementRewards1 = item.dethronementRewards;
                        SubItemToken token4 = ProtoReader.StartSubItem(reader);
                        Belsavel.Puzzle.PuzzleItemRewardListMessage rewardListMessage3 = GarnoLor.Read(dethronementRewards1, reader);
                        ProtoReader.EndSubItem(token4, reader);
                        Belsavel.Puzzle.PuzzleItemRewardListMessage rewardListMessage4 = rewardListMessage3;
                        if (rewardListMessage4 != null)
                        {
                            item.dethronementRewards = rewardListMessage4;
                            continue;
                        }
                        continue;
                    case 8:
                        if (item == null)
                        {
                            item = new KOTH.KingOfTheHillBracketMessage();
                            ProtoReader.NoteObject(item, reader);
                        }
                        // Intervals are appended to an existing list, if there is one, rather than
                        // replacing it.
                        List<int> dethronementIntervals = item.dethronementIntervals;
                        List<int> originalDethronementIntervals = dethronementIntervals;
                        if (dethronementIntervals == null)
                        {
                            dethronementIntervals = new List<int>();
                        }
                        // Field 8 accepts both encodings of a repeated int32. Unpacked, each value
                        // has its own field-8 varint header. Packed, one length-delimited field
                        // holds the varints back to back. For example, the values 10 and 20 arrive
                        // either as two field-8 entries or as a single field-8 entry whose payload
                        // carries both.
                        if (reader.WireType != WireType.String)
                        {
                            int fieldNumber2 = reader.FieldNumber;
                            // The unpacked branch reads the value under the current header, then
                            // keeps taking adjacent field-8 headers, with the same stopping rule
                            // as field 4.
                            do
                            {
                                dethronementIntervals.Add((int) reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(fieldNumber2));
                        }
                        else
                        {
                            // In the packed branch, HasSubValue stays true until the sub-item's
                            // bytes are used up. An empty packed payload adds nothing but still
                            // closes with EndSubItem.
                            SubItemToken token2 = ProtoReader.StartSubItem(reader);
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                                dethronementIntervals.Add((int) reader.ReadInt32());
                            ProtoReader.EndSubItem(token2, reader);
                        }
                        // As with field 4, the property is set only when a new list had to be
                        // created.
                        List<int> intList1 = originalDethronementIntervals == dethronementIntervals ? (List<int>) null : dethronementIntervals;
                        if (intList1 != null)
                        {
                            item.dethronementIntervals = intList1;
                            continue;
                        }
                        continue;
                    case 9:
                        if (item == null)
                        {
                            item = new KOTH.KingOfTheHillBracketMessage();
                            ProtoReader.NoteObject(item, reader);
                        }
                        // Leaderboard rewards merge into the existing dictionary message when one
                        // is present. Otherwise the nested reader supplies a new one.
                        KOTH.KingOfTheHillLeaderboardRewardDictionaryMessage leaderboardRewards1 = item.leaderboardRewards;
                        SubItemToken token6 = ProtoReader.StartSubItem(reader);
                        KOTH.KingOfTheHillLeaderboardRewardDictionaryMessage dictionaryMessage1 = GarnoLor.Read(leaderboardRewards1, reader);
                        ProtoReader.EndSubItem(token6, reader);
                        KOTH.KingOfTheHillLeaderboardRewardDictionaryMessage dictionaryMessage2 = dictionaryMessage1;
                        if (dictionaryMessage2 != null)
                        {
                            item.leaderboardRewards = dictionaryMessage2;
                            continue;
                        }
                        continue;
                    // Unknown field numbers are dropped with SkipField, which uses the header's
                    // wire type to know how many bytes to skip. Data with extra fields therefore
                    // still reads. The instance is still created, so a message holding only
                    // unknown fields yields an empty object rather than null.
                    default:
                        if (item == null)
                        {
                            item = new KOTH.KingOfTheHillBracketMessage();
                            ProtoReader.NoteObject(item, reader);
                        }
                        reader.SkipField();
                        continue;
                }
            // This is reached when the message had no fields at all. An empty payload therefore
            // returns a default-valued instance, registered with the reader like the others.
            if (item == null)
            {
                item = new KOTH.KingOfTheHillBracketMessage();
                ProtoReader.NoteObject(item, reader);
            }
            return item;
        }

        /// <summary>
        /// Writes the dethronement change event, whose only field is the wrapped change event in
        /// field 1 as a length-delimited sub-message. The exact-type check throws for any subclass,
        /// because this writer knows only this type's fields. A null change event writes nothing,
        /// giving an empty message that reads back as a default instance.
        /// </summary>
        private static void Write(KOTH.KingOfTheHillDethronementChangeEventMessage item, ProtoWriter writer)
        {
            if (item.GetType() != typeof (KOTH.KingOfTheHillDethronementChangeEventMessage))
                GarnoLor.ThrowUnexpectedSubtype(typeof (KOTH.KingOfTheHillDethronementChangeEventMessage), ((object) item).GetType());
            Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage = item.ChangeEventMessage;
            if (changeEventMessage == null)
                return;
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // On the writer, StartSubItem reserves room for the length prefix and EndSubItem fills
            // it in with the same token. The pair must enclose exactly the nested Write.
            SubItemToken token = ProtoWriter.StartSubItem((object) changeEventMessage, writer);
            GarnoLor.Write(changeEventMessage, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        /// <summary>
        /// Reads the change-event wrapper under the same lazy-creation rules as the bracket reader.
        /// Only field 1 is kept and any other field is skipped.
        /// </summary>
        private static KOTH.KingOfTheHillDethronementChangeEventMessage Read(KOTH.KingOfTheHillDethronementChangeEventMessage item, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        if (item == null)
                        {
                            item = new KOTH.KingOfTheHillDethronementChangeEventMessage();
                            ProtoReader.NoteObject(item, reader);
                        }
                        // The current change event goes to the nested reader so that its fields
                        // merge. A null result leaves the property as it was.
                        Belsavel.Core.ChangeEvents.ChangeEventMessage changeEventMessage1 = item.ChangeEventMessage;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage eventMessage1 = GarnoLor.Read(changeEventMessage1, reader);
                        ProtoReader.EndSubItem(token, reader);
                        Belsavel.Core.ChangeEvents.ChangeEventMessage eventMessage2 = eventMessage1;
                        if (eventMessage2 != null)
                        {
                            item.ChangeEventMessage = eventMessage2;
                            continue;
                        }
                        continue;
                    default:
                        if (item == null)
                        {
                            item = new KOTH.KingOfTheHillDethronementChangeEventMessage();
                            ProtoReader.NoteObject(item, reader);
                        }
                        reader.SkipField();
                        continue;
                }
            if (item == null)
            {
                item = new KOTH.KingOfTheHillDethronementChangeEventMessage();
                ProtoReader.NoteObject(item, reader);
            }
            return item;
        }

        /// <summary>
        /// Writes the dethronement notice, which carries a single display notice in field 1. A null
        /// display notice produces an empty payload rather than an error.
        /// </summary>
        private static void Write(DNMessages.KingOfTheHillDethronementNoticeMessage item, ProtoWriter writer)
        {
            if (item.GetType() != typeof (DNMessages.KingOfTheHillDethronementNoticeMessage))
                GarnoLor.ThrowUnexpectedSubtype(typeof (DNMessages.KingOfTheHillDethronementNoticeMessage), ((object) item).GetType());
            Belsavel.DisplayNotice.DisplayNoticeMessage displayNotice = item.displayNotice;
            if (displayNotice == null)
                return;
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem((object) displayNotice, writer);
            GarnoLor.Write(displayNotice, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        /// <summary>
        /// Mirrors the writer above. Field 1 merges into any existing display notice, and other
        /// fields are skipped.
        /// </summary>
        private static DNMessages.KingOfTheHillDethronementNoticeMessage Read(DNMessages.KingOfTheHillDethronementNoticeMessage item, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        if (item == null)
                        {
                            item = new DNMessages.KingOfTheHillDethronementNoticeMessage();
                            ProtoReader.NoteObject(item, reader);
                        }
                        Belsavel.DisplayNotice.DisplayNoticeMessage displayNotice1 = item.displayNotice;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        Belsavel.DisplayNotice.DisplayNoticeMessage displayNoticeMessage1 = GarnoLor.Read(displayNotice1, reader);
                        ProtoReader.EndSubItem(token, reader);
                        Belsavel.DisplayNotice.DisplayNoticeMessage displayNoticeMessage2 = displayNoticeMessage1;
                        if (displayNoticeMessage2 != null)
                        {
                            item.displayNotice = displayNoticeMessage2;
                            continue;
                        }
                        continue;
                    default:
                        if (item == null)
                        {
                            item = new DNMessages.KingOfTheHillDethronementNoticeMessage();
                            ProtoReader.NoteObject(item, reader);
                        }
                        reader.SkipField();
                        continue;
                }
            if (item == null)
            {
                item = new DNMessages.KingOfTheHillDethronementNoticeMessage();
                ProtoReader.NoteObject(item, reader);
            }
            return item;
        }

        /// <summary>
        /// Writes the poll message, which wraps a request message in field 1. The field is left out
        /// entirely when the request is null.
        /// </summary>
        private static void Write(Belsavel.Core.API.KingOfTheHillDethronementPollMessage item, ProtoWriter writer)
        {
            if (item.GetType() != typeof (Belsavel.Core.API.KingOfTheHillDethronementPollMessage))
                GarnoLor.ThrowUnexpectedSubtype(typeof (Belsavel.Core.API.KingOfTheHillDethronementPollMessage), ((object) item).GetType());
            Belsavel.Core.API.RequestMessage requestMessage = item.RequestMessage;
            if (requestMessage == null)
                return;
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem((object) requestMessage, writer);
            GarnoLor.Write(requestMessage, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        /// <summary>
        /// Reads the poll message. A repeated field 1 merges into the request read earlier, and any
        /// other field is skipped.
        /// </summary>
        private static Belsavel.Core.API.KingOfTheHillDethronementPollMessage Read(Belsavel.Core.API.KingOfTheHillDethronementPollMessage item, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        if (item == null)
                        {
                            item = new Belsavel.Core.API.KingOfTheHillDethronementPollMessage();
                            ProtoReader.NoteObject(item, reader);
                        }
                        Belsavel.Core.API.RequestMessage requestMessage1 = item.RequestMessage;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        Belsavel.Core.API.RequestMessage requestMessage2 = GarnoLor.Read(requestMessage1, reader);
                        ProtoReader.EndSubItem(token, reader);
                        Belsavel.Core.API.RequestMessage requestMessage3 = requestMessage2;
                        if (requestMessage3 != null)
                        {
                            item.RequestMessage = requestMessage3;
                            continue;
                        }
                        continue;
                    default:
                        if (item == null)
                        {
                            item = new Belsavel.Core.API.KingOfTheHillDethronementPollMessage();
                            ProtoReader.NoteObject(item, reader);
                        }
                        reader.SkipField();
                        continue;
                }
            if (item == null)
            {
                item = new Belsavel.Core.API.KingOfTheHillDethronementPollMessage();
                ProtoReader.NoteObject(item, reader);
            }
            return item;
        }

        /// <summary>
        /// Writes the enthronement message, which has the same shape as the poll message: a request
        /// message in field 1, omitted when null.
        /// </summary>
        private static void Write(KOTH.KingOfTheHillEnthronementMessage item, ProtoWriter writer)
        {
            if (item.GetType() != typeof (KOTH.KingOfTheHillEnthronementMessage))
                GarnoLor.ThrowUnexpectedSubtype(typeof (KOTH.KingOfTheHillEnthronementMessage), ((object) item).GetType());
            Belsavel.Core.API.RequestMessage requestMessage = item.RequestMessage;
            if (requestMessage == null)
                return;
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem((object) requestMessage, writer);
            GarnoLor.Write(requestMessage, writer);
            ProtoWriter.EndSubItem(token, writer);
        }

        /// <summary>
        /// Reads the enthronement message with the same merge and skip rules as the poll reader.
        /// </summary>
        private static KOTH.KingOfTheHillEnthronementMessage Read(KOTH.KingOfTheHillEnthronementMessage item, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        if (item == null)
                        {
                            item = new KOTH.KingOfTheHillEnthronementMessage();
                            ProtoReader.NoteObject(item, reader);
                        }
                        Belsavel.Core.API.RequestMessage requestMessage1 = item.RequestMessage;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        Belsavel.Core.API.RequestMessage requestMessage2 = GarnoLor.Read(requestMessage1, reader);
                        ProtoReader.EndSubItem(token, reader);
                        Belsavel.Core.API.RequestMessage requestMessage3 = requestMessage2;
                        if (requestMessage3 != null)
                        {
                            item.RequestMessage = requestMessage3;
                            continue;
                        }
                        continue;
                    default:
                        if (item == null)
                        {
                            item = new KOTH.KingOfTheHillEnthronementMessage();
                            ProtoReader.NoteObject(item, reader);
                        }
                        reader.SkipField();
                        continue;
                }
            if (item == null)
            {
                item = new KOTH.KingOfTheHillEnthronementMessage();
                ProtoReader.NoteObject(item, reader);
            }
            return item;
        }

        /// <summary>
        /// Writes the event-end reward notice: display notice in field 1, reward list in field 2
        /// and rank in field 3, in that order. The two message fields are each optional.
        /// </summary>
        private static void Write(DNMessages.KingOfTheHillEventEndRewardNoticeMessage item, ProtoWriter writer)
        {
            if (item.GetType() != typeof (DNMessages.KingOfTheHillEventEndRewardNoticeMessage))
                GarnoLor.ThrowUnexpectedSubtype(typeof (DNMessages.KingOfTheHillEventEndRewardNoticeMessage), ((object) item).GetType());
            Belsavel.DisplayNotice.DisplayNoticeMessage displayNotice = item.displayNotice;
            if (displayNotice != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem((object) displayNotice, writer);
                GarnoLor.Write(displayNotice, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            Belsavel.Puzzle.PuzzleItemRewardListMessage rewardListMessage = item.rewards;
            if (rewardListMessage != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem((object) rewardListMessage, writer);
                GarnoLor.Write(rewardListMessage, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            // Rank is written unconditionally, including zero. Under protobuf int32 varint
            // encoding, a negative rank takes ten bytes.
            int rank = item.rank;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(rank, writer);
        }

        /// <summary>
        /// Reads the event-end reward notice. Fields 4 and 5 of the with-images variant fall to the
        /// default branch and are skipped, so this reader accepts that variant's payload and keeps
        /// its first three fields.
        /// </summary>
        private static DNMessages.KingOfTheHillEventEndRewardNoticeMessage Read(DNMessages.KingOfTheHillEventEndRewardNoticeMessage item, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
                switch (num)
                {
                    case 1:
                        if (item == null)
                        {
                            item = new DNMessages.KingOfTheHillEventEndRewardNoticeMessage();
                            ProtoReader.NoteObject(item, reader);
                        }
                        // The display notice merges into an existing one when the field repeats,
                        // as in the other wrappers.
                        Belsavel.DisplayNotice.DisplayNoticeMessage displayNotice1 = item.displayNotice;
                        SubItemToken token1 = ProtoReader.StartSubItem(reader);
                        Belsavel.DisplayNotice.DisplayNoticeMessage displayNoticeMessage1 = GarnoLor.Read(displayNotice1, reader);
                        ProtoReader.EndSubItem(token1, reader);
                        Belsavel.DisplayNotice.DisplayNoticeMessage displayNoticeMessage2 = displayNoticeMessage1;
                        if (displayNoticeMessage2 != null)
                        {
                            item.displayNotice = displayNoticeMessage2;
                            continue;
                        }
                        continue;
                    case 2:
                        if (item == null)
                        {
                            item = new DNMessages.KingOfTheHillEventEndRewardNoticeMessage();
                            ProtoReader.NoteObject(item, reader);
                        }
                        // Rewards merge the same way, through the reward-list overload.
                        Belsavel.Puzzle.PuzzleItemRewardListMessage rewards1 = item.rewards;
                        SubItemToken token2 = ProtoReader.StartSubItem(reader);
                        Belsavel.Puzzle.PuzzleItemRewardListMessage rewardListMessage1 = GarnoLor.Read(rewards1, reader);
                        ProtoReader.EndSubItem(token2, reader);
                        Belsavel.Puzzle.PuzzleItemRewardListMessage rewardListMessage2 = rewardListMessage1;
                        if (rewardListMessage2 != null)
                        {
                            item.rewards = rewardListMessage2;
                            continue;
                        }
                        continue;
                    case 3:
                        if (item == null)
                        {
                            item = new DNMessages.KingOfTheHillEventEndRewardNoticeMessage();
                            ProtoReader.NoteObject(item, reader);
                        }
                        // Rank is a plain varint int32. When the field is missing, the object
                        // keeps whatever rank it already had.
                        int rank = (int) reader.ReadInt32();
                        item.rank = rank;
                        continue;
                    default:
                        if (item == null)
                        {
                            item = new DNMessages.KingOfTheHillEventEndRewardNoticeMessage();
                            ProtoReader.NoteObject(item, reader);
                        }
                        reader.SkipField();
                        continue;
                }
            if (item == null)
            {
                item = new DNMessages.KingOfTheHillEventEndRewardNoticeMessage();
                ProtoReader.NoteObject(item, reader);
            }
            return item;
        }

        /// <summary>
        /// Writes the with-images event-end notice: the same fields 1 to 3 as the plain notice,
        /// plus a background image string in field 4 and a character image string in field 5.
        /// Because the shared fields use the same numbers and wire types, the two notice types stay
        /// readable by each other's readers for those fields.
        /// </summary>
        private static void Write(DNMessages.KingOfTheHillEventEndRewardWithImagesNoticeMessage item, ProtoWriter writer)
        {
            if (item.GetType() != typeof (DNMessages.KingOfTheHillEventEndRewardWithImagesNoticeMessage))
                GarnoLor.ThrowUnexpectedSubtype(typeof (DNMessages.KingOfTheHillEventEndRewardWithImagesNoticeMessage), ((object) item).GetType());
            Belsavel.DisplayNotice.DisplayNoticeMessage displayNotice = item.displayNotice;
            if (displayNotice != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem((object) displayNotice, writer);
                GarnoLor.Write(displayNotice, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            Belsavel.Puzzle.PuzzleItemRewardListMessage rewardListMessage = item.rewards;
            if (rewardListMessage != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem((object) rewardListMessage, writer);
                GarnoLor.Write(rewardListMessage, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            int rank = item.rank;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(rank, writer);
            // A null string is omitted. An empty string is still written, as a zero-length field,
            // so the reader can tell empty apart from absent.
            string backgroundImage = item.backgroundImage;
            if (backgroundImage != null)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(backgroundImage, writer);
            }
            string characterImage = item.characterImage;
            // The early return ends the method when the character image is null. A field added
            // after field 5 must not sit behind this return, or it would be dropped whenever the
            // character image is null.
            if (characterImage == null)
                return;
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(characterImage, writer);
        }
    }
}
