/*
 * Serializes and deserializes the King of the Hill event messages to and from the protobuf wire
 * format, as static Write and Read overloads on the protobuf-net TypeModel subclass GarnoLor. Each
 * Write checks the exact runtime type, then emits fields in ascending field-number order, wrapping
 * each nested message in a length-delimited sub-item handled by the Write overload for its static
 * type. Each Read loops over field headers until the reader reports the end of the current
 * message, creates its target only on demand, merges nested messages into any existing instance
 * and skips unknown fields. Nested reads and writes must be bracketed by StartSubItem and
 * EndSubItem calls sharing one token.
 */
namespace Belsavel.Core.Protobuf
{
    using System;
    using Belsavel.Core.API;
    using Belsavel.DisplayNotice;
    using Belsavel.LimitedTimeEvents.KingOfTheHill;
    using Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice;
    using Belsavel.Puzzle;
    using Belsavel.Social;
    using global::ProtoBuf.Meta;

    public sealed partial class GarnoLor : TypeModel
    {
        /// <summary>
        /// Deserializes one KingOfTheHillEventEndRewardWithImagesNoticeMessage, merging into
        /// object2 when the caller passes an existing instance and otherwise creating one on
        /// demand. Fields 1 and 2 are nested length-delimited messages, 3 is a varint rank, and 4
        /// and 5 are strings; any other number is skipped. The result is never null, even for an
        /// empty body.
        /// </summary>
        private static KingOfTheHillEventEndRewardWithImagesNoticeMessage Read(KingOfTheHillEventEndRewardWithImagesNoticeMessage object2, global::ProtoBuf.ProtoReader source)
        {
            int num;
            // ReadFieldHeader yields the next field number and returns 0 at the end of the input
            // or of the enclosing sub-item, which is what stops this loop when the method runs
            // inside a parent's StartSubItem/EndSubItem pair.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    // The instance is created lazily, only once a field header arrives, so a
                    // caller-supplied object is updated in place; NoteObject registers the new
                    // instance with the reader right after construction, before any of its fields
                    // are filled.
                    if (object.ReferenceEquals(object2, null))
                    {
                        object2 = new KingOfTheHillEventEndRewardWithImagesNoticeMessage();
                        global::ProtoBuf.ProtoReader.NoteObject(object2, source);
                    }
                    // The current displayNotice is handed to the nested Read so that a second
                    // field 1 in the stream merges into the same object instead of replacing it.
                    DisplayNoticeMessage displayNotice = object2.displayNotice;
                    // StartSubItem reads the length prefix and limits the nested Read to that many
                    // bytes; EndSubItem must get the same token to restore the outer limit, so the
                    // two calls must stay paired around the nested Read.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // Overload resolution on the static type DisplayNoticeMessage picks the
                    // matching Read, so changing the local's type changes which reader runs.
                    DisplayNoticeMessage message2 = Read(displayNotice, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    DisplayNoticeMessage message = message2;
                    // Only a non-null result is stored, so a nested Read that yields null leaves
                    // the existing displayNotice untouched.
                    if (message != null)
                    {
                        object2.displayNotice = message;
                    }
                    continue;
                }
                if (num == 2)
                {
                    if (object.ReferenceEquals(object2, null))
                    {
                        object2 = new KingOfTheHillEventEndRewardWithImagesNoticeMessage();
                        global::ProtoBuf.ProtoReader.NoteObject(object2, source);
                    }
                    // Same merge pattern as field 1: an existing rewards list is passed in and
                    // filled further rather than rebuilt.
                    PuzzleItemRewardListMessage rewards = object2.rewards;
                    global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    PuzzleItemRewardListMessage message4 = Read(rewards, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token2, source);
                    PuzzleItemRewardListMessage message3 = message4;
                    if (message3 != null)
                    {
                        object2.rewards = message3;
                    }
                    continue;
                }
                if (num == 3)
                {
                    if (object.ReferenceEquals(object2, null))
                    {
                        object2 = new KingOfTheHillEventEndRewardWithImagesNoticeMessage();
                        global::ProtoBuf.ProtoReader.NoteObject(object2, source);
                    }
                    // Scalars are overwritten, so if field 3 appears twice the last value wins;
                    // the int cast has no effect on ReadInt32's result.
                    object2.rank = (int) source.ReadInt32();
                    continue;
                }
                if (num == 4)
                {
                    if (object.ReferenceEquals(object2, null))
                    {
                        object2 = new KingOfTheHillEventEndRewardWithImagesNoticeMessage();
                        global::ProtoBuf.ProtoReader.NoteObject(object2, source);
                    }
                    string str = source.ReadString();
                    // A null string never overwrites backgroundImage, so a previous value or the
                    // constructor default survives; characterImage in field 5 follows the same
                    // rule.
                    if (str != null)
                    {
                        object2.backgroundImage = str;
                    }
                    continue;
                }
                if (num == 5)
                {
                    if (object.ReferenceEquals(object2, null))
                    {
                        object2 = new KingOfTheHillEventEndRewardWithImagesNoticeMessage();
                        global::ProtoBuf.ProtoReader.NoteObject(object2, source);
                    }
                    string str2 = source.ReadString();
                    if (str2 != null)
                    {
                        object2.characterImage = str2;
                    }
                    continue;
                }
                // Unknown field numbers, such as 6 or 12 here, still force creation of the
                // instance and are then consumed by SkipField according to their wire type, so
                // data from a wider schema does not break reading.
                if (object.ReferenceEquals(object2, null))
                {
                    object2 = new KingOfTheHillEventEndRewardWithImagesNoticeMessage();
                    global::ProtoBuf.ProtoReader.NoteObject(object2, source);
                }
                source.SkipField();
            }
            // Reached when the body held no fields at all, for example a zero-length sub-item;
            // creating the instance here ensures a non-null return when object2 came in null.
            if (object.ReferenceEquals(object2, null))
            {
                object2 = new KingOfTheHillEventEndRewardWithImagesNoticeMessage();
                global::ProtoBuf.ProtoReader.NoteObject(object2, source);
            }
            return object2;
        }

        /// <summary>
        /// Serializes a KingOfTheHillEventProgressMessage as fields 1 to 9 in ascending order.
        /// Every scalar is emitted even when it is zero, so a default message still produces eight
        /// varint fields; only the nested field 6 is optional.
        /// </summary>
        private static void Write(KingOfTheHillEventProgressMessage message, global::ProtoBuf.ProtoWriter dest)
        {
            // Only the exact type is accepted; any other runtime type is reported through
            // ThrowUnexpectedSubtype, since only this type's fields would be written.
            if (!(message.GetType() == typeof(KingOfTheHillEventProgressMessage)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(KingOfTheHillEventProgressMessage), message.GetType());
            }
            int promotionEventId = message.promotionEventId;
            // WireType.Variant means a varint: a promotionEventId of 5 costs one tag byte (08) and
            // one value byte (05), while a negative int32 is sign-extended and takes ten value
            // bytes.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(promotionEventId, dest);
            int bracketId = message.bracketId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(bracketId, dest);
            int dialogSeenFlag = message.dialogSeenFlag;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(dialogSeenFlag, dest);
            // Both times are written as 64-bit varints through WriteInt64; their units are not
            // interpreted anywhere in this code.
            long enthronementTime = message.enthronementTime;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(enthronementTime, dest);
            long dethronementTime = message.dethronementTime;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(dethronementTime, dest);
			// Field 6 is written only when dethronedByUserInfo is set; a null reference produces
			// no bytes at all, and reading such output back leaves the property as the constructor
			// made it.
			ForeignUserInfoMessage message2 = message.dethronedByUserInfo;
			if (message2 != null)
			{
                // WireType.String marks a length-delimited field; StartSubItem reserves room for
                // the length and EndSubItem fills it in after the nested Write, so the header must
                // come first and the token must be closed before field 7 is written.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(message2, dest);
                Write(message2, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            // Fields 7 to 9 follow the optional field 6, so the output stays in ascending field
            // order whether or not field 6 is present.
            int lastBeatenLevel = message.lastBeatenLevel;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(lastBeatenLevel, dest);
            int points = message.points;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(points, dest);
            int worldId = message.worldId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(worldId, dest);
        }
        
        /// <summary>
        /// Reads the nine progress fields in whatever order the stream presents them, into object2
        /// or a lazily created instance; each scalar branch overwrites its value, and field 6
        /// merges into the existing dethronedByUserInfo.
        /// </summary>
        private static KingOfTheHillEventProgressMessage Read(KingOfTheHillEventProgressMessage object2, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    if (object.ReferenceEquals(object2, null))
                    {
                        object2 = new KingOfTheHillEventProgressMessage();
                        global::ProtoBuf.ProtoReader.NoteObject(object2, source);
                    }
                    // Example: the bytes 08 05 decode as field 1 with varint wire type, so
                    // promotionEventId becomes 5.
                    object2.promotionEventId = (int) source.ReadInt32();
                    continue;
                }
                if (num == 2)
                {
                    if (object.ReferenceEquals(object2, null))
                    {
                        object2 = new KingOfTheHillEventProgressMessage();
                        global::ProtoBuf.ProtoReader.NoteObject(object2, source);
                    }
                    object2.bracketId = (int) source.ReadInt32();
                    continue;
                }
                if (num == 3)
                {
                    if (object.ReferenceEquals(object2, null))
                    {
                        object2 = new KingOfTheHillEventProgressMessage();
                        global::ProtoBuf.ProtoReader.NoteObject(object2, source);
                    }
                    object2.dialogSeenFlag = (int) source.ReadInt32();
                    continue;
                }
                if (num == 4)
                {
                    if (object.ReferenceEquals(object2, null))
                    {
                        object2 = new KingOfTheHillEventProgressMessage();
                        global::ProtoBuf.ProtoReader.NoteObject(object2, source);
                    }
                    object2.enthronementTime = (long) source.ReadInt64();
                    continue;
                }
                if (num == 5)
                {
                    if (object.ReferenceEquals(object2, null))
                    {
                        object2 = new KingOfTheHillEventProgressMessage();
                        global::ProtoBuf.ProtoReader.NoteObject(object2, source);
                    }
                    object2.dethronementTime = (long) source.ReadInt64();
                    continue;
                }
                if (num == 6)
                {
                    if (object.ReferenceEquals(object2, null))
                    {
                        object2 = new KingOfTheHillEventProgressMessage();
                        global::ProtoBuf.ProtoReader.NoteObject(object2, source);
                    }
                    // As elsewhere, the current nested object is passed down so repeated
                    // occurrences of field 6 accumulate into one instance.
                    ForeignUserInfoMessage dethronedByUserInfo = object2.dethronedByUserInfo;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    ForeignUserInfoMessage message2 = Read(dethronedByUserInfo, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    ForeignUserInfoMessage message = message2;
                    if (message != null)
                    {
                        object2.dethronedByUserInfo = message;
                    }
                    continue;
                }
                if (num == 7)
                {
                    if (object.ReferenceEquals(object2, null))
                    {
                        object2 = new KingOfTheHillEventProgressMessage();
                        global::ProtoBuf.ProtoReader.NoteObject(object2, source);
                    }
                    object2.lastBeatenLevel = (int) source.ReadInt32();
                    continue;
                }
                if (num == 8)
                {
                    if (object.ReferenceEquals(object2, null))
                    {
                        object2 = new KingOfTheHillEventProgressMessage();
                        global::ProtoBuf.ProtoReader.NoteObject(object2, source);
                    }
                    object2.points = (int) source.ReadInt32();
                    continue;
                }
                if (num == 9)
                {
                    if (object.ReferenceEquals(object2, null))
                    {
                        object2 = new KingOfTheHillEventProgressMessage();
                        global::ProtoBuf.ProtoReader.NoteObject(object2, source);
                    }
                    object2.worldId = (int) source.ReadInt32();
                    continue;
                }
                // Any number above 9, or otherwise unmatched, falls through to SkipField after the
                // instance is ensured.
                if (object.ReferenceEquals(object2, null))
                {
                    object2 = new KingOfTheHillEventProgressMessage();
                    global::ProtoBuf.ProtoReader.NoteObject(object2, source);
                }
                source.SkipField();
            }
            // Ensures a non-null result for an empty body when no instance was supplied.
            if (object.ReferenceEquals(object2, null))
            {
                object2 = new KingOfTheHillEventProgressMessage();
                global::ProtoBuf.ProtoReader.NoteObject(object2, source);
            }
            return object2;
        }

        /// <summary>
        /// Writes the single optional field 1, the RequestMessage, as a length-delimited
        /// sub-message after the exact-type check; when it is null the message body is zero bytes
        /// long.
        /// </summary>
        private static void Write(KingOfTheHillGetPotentialBracketMessage message, global::ProtoBuf.ProtoWriter dest)
        {
            if (!(message.GetType() == typeof(KingOfTheHillGetPotentialBracketMessage)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(KingOfTheHillGetPotentialBracketMessage), message.GetType());
            }
            RequestMessage requestMessage = message.RequestMessage;
			if (requestMessage != null)
			{
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(requestMessage, dest);
                Write(requestMessage, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
		
        /// <summary>
        /// Mirror of the writer above: field 1 merges into the existing RequestMessage and
        /// everything else is skipped; an empty body returns a fresh instance with RequestMessage
        /// as the constructor left it.
        /// </summary>
        private static KingOfTheHillGetPotentialBracketMessage Read(KingOfTheHillGetPotentialBracketMessage object2, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    if (object.ReferenceEquals(object2, null))
                    {
                        object2 = new KingOfTheHillGetPotentialBracketMessage();
                        global::ProtoBuf.ProtoReader.NoteObject(object2, source);
                    }
                    RequestMessage requestMessage = object2.RequestMessage;
                    // The length prefix bounds the nested RequestMessage read, so a malformed
                    // inner message cannot consume bytes belonging to the outer message.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    RequestMessage message2 = Read(requestMessage, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    RequestMessage message = message2;
                    if (message != null)
                    {
                        object2.RequestMessage = message;
                    }
                    continue;
                }
                if (object.ReferenceEquals(object2, null))
                {
                    object2 = new KingOfTheHillGetPotentialBracketMessage();
                    global::ProtoBuf.ProtoReader.NoteObject(object2, source);
                }
                source.SkipField();
            }
            if (object.ReferenceEquals(object2, null))
            {
                object2 = new KingOfTheHillGetPotentialBracketMessage();
                global::ProtoBuf.ProtoReader.NoteObject(object2, source);
            }
            return object2;
        }

        /// <summary>
        /// The three leaderboard lists share one type and one Write overload, so only the field
        /// number tells them apart on the wire: 1 for bucketedList, 2 for friendsList, 3 for
        /// globalList. Each is written only when non-null, so any subset may be present.
        /// </summary>
        private static void Write(KingOfTheHillLeaderboardMessage message, global::ProtoBuf.ProtoWriter dest)
        {
            if (!(message.GetType() == typeof(KingOfTheHillLeaderboardMessage)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(KingOfTheHillLeaderboardMessage), message.GetType());
            }
            // Each list gets its own token; tokens from different sub-items must not be swapped,
            // because each EndSubItem back-fills the length for the sub-item its token started.
            KingOfTheHillLeaderboardUserListMessage bucketedList = message.bucketedList;
			if (bucketedList != null)
			{
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(bucketedList, dest);
                Write(bucketedList, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            KingOfTheHillLeaderboardUserListMessage message2 = message.friendsList;
			if (message2 != null)
			{
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(message2, dest);
                Write(message2, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
            }
            KingOfTheHillLeaderboardUserListMessage globalList = message.globalList;
			if (globalList != null)
			{
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoWriter.StartSubItem(globalList, dest);
                Write(globalList, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token3, dest);
            }
        }
		
        /// <summary>
        /// Each field number routes to its own list property, and each list is merged rather than
        /// replaced if its field repeats; swapping numbers here would silently load one list into
        /// another since the payload types are identical.
        /// </summary>
        private static KingOfTheHillLeaderboardMessage Read(KingOfTheHillLeaderboardMessage object2, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    if (object.ReferenceEquals(object2, null))
                    {
                        object2 = new KingOfTheHillLeaderboardMessage();
                        global::ProtoBuf.ProtoReader.NoteObject(object2, source);
                    }
                    // The existing bucketedList, possibly null, is passed to the list reader,
                    // which either extends it or returns a new one for the non-null check below.
                    KingOfTheHillLeaderboardUserListMessage bucketedList = object2.bucketedList;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    KingOfTheHillLeaderboardUserListMessage message2 = Read(bucketedList, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    KingOfTheHillLeaderboardUserListMessage message = message2;
                    if (message != null)
                    {
                        object2.bucketedList = message;
                    }
                    continue;
                }
                if (num == 2)
                {
                    if (object.ReferenceEquals(object2, null))
                    {
                        object2 = new KingOfTheHillLeaderboardMessage();
                        global::ProtoBuf.ProtoReader.NoteObject(object2, source);
                    }
                    KingOfTheHillLeaderboardUserListMessage friendsList = object2.friendsList;
                    global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    KingOfTheHillLeaderboardUserListMessage message4 = Read(friendsList, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token2, source);
                    KingOfTheHillLeaderboardUserListMessage message3 = message4;
                    if (message3 != null)
                    {
                        object2.friendsList = message3;
                    }
                    continue;
                }
                if (num == 3)
                {
                    if (object.ReferenceEquals(object2, null))
                    {
                        object2 = new KingOfTheHillLeaderboardMessage();
                        global::ProtoBuf.ProtoReader.NoteObject(object2, source);
                    }
                    KingOfTheHillLeaderboardUserListMessage globalList = object2.globalList;
                    global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    KingOfTheHillLeaderboardUserListMessage message6 = Read(globalList, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token3, source);
                    KingOfTheHillLeaderboardUserListMessage message5 = message6;
                    if (message5 != null)
                    {
                        object2.globalList = message5;
                    }
                    continue;
                }
                if (object.ReferenceEquals(object2, null))
                {
                    object2 = new KingOfTheHillLeaderboardMessage();
                    global::ProtoBuf.ProtoReader.NoteObject(object2, source);
                }
                source.SkipField();
            }
            if (object.ReferenceEquals(object2, null))
            {
                object2 = new KingOfTheHillLeaderboardMessage();
                global::ProtoBuf.ProtoReader.NoteObject(object2, source);
            }
            return object2;
        }
        
        /// <summary>
        /// Writes userInfo as optional nested field 1, then points and lifetimePoints as fields 2
        /// and 3, which are always written even when zero.
        /// </summary>
        private static void Write(KingOfTheHillLeaderboardUserMessage message, global::ProtoBuf.ProtoWriter dest)
        {
            if (!(message.GetType() == typeof(KingOfTheHillLeaderboardUserMessage)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(KingOfTheHillLeaderboardUserMessage), message.GetType());
            }
            // With userInfo null the entry is still written, holding only the two point counts.
            ForeignUserInfoMessage userInfo = message.userInfo;
			if (userInfo != null)
			{
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(userInfo, dest);
                Write(userInfo, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            // Example: points of 150 is two varint bytes, 96 01, after the tag byte 10.
            int points = message.points;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(points, dest);
            int lifetimePoints = message.lifetimePoints;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(lifetimePoints, dest);
        }
        
        /// <summary>
        /// Reads one leaderboard entry: field 1 merges into an existing userInfo, fields 2 and 3
        /// overwrite their ints, and unknown fields are skipped.
        /// </summary>
        private static KingOfTheHillLeaderboardUserMessage Read(KingOfTheHillLeaderboardUserMessage object2, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    if (object.ReferenceEquals(object2, null))
                    {
                        object2 = new KingOfTheHillLeaderboardUserMessage();
                        global::ProtoBuf.ProtoReader.NoteObject(object2, source);
                    }
                    ForeignUserInfoMessage userInfo = object2.userInfo;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    ForeignUserInfoMessage message2 = Read(userInfo, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    ForeignUserInfoMessage message = message2;
                    if (message != null)
                    {
                        object2.userInfo = message;
                    }
                    continue;
                }
                if (num == 2)
                {
                    if (object.ReferenceEquals(object2, null))
                    {
                        object2 = new KingOfTheHillLeaderboardUserMessage();
                        global::ProtoBuf.ProtoReader.NoteObject(object2, source);
                    }
                    object2.points = (int) source.ReadInt32();
                    continue;
                }
                if (num == 3)
                {
                    if (object.ReferenceEquals(object2, null))
                    {
                        object2 = new KingOfTheHillLeaderboardUserMessage();
                        global::ProtoBuf.ProtoReader.NoteObject(object2, source);
                    }
                    object2.lifetimePoints = (int) source.ReadInt32();
                    continue;
                }
                if (object.ReferenceEquals(object2, null))
                {
                    object2 = new KingOfTheHillLeaderboardUserMessage();
                    global::ProtoBuf.ProtoReader.NoteObject(object2, source);
                }
                source.SkipField();
            }
            if (object.ReferenceEquals(object2, null))
            {
                object2 = new KingOfTheHillLeaderboardUserMessage();
                global::ProtoBuf.ProtoReader.NoteObject(object2, source);
            }
            return object2;
        }

        /// <summary>
        /// Same shape as the potential-bracket writer: only an optional RequestMessage in field 1,
        /// with the exact type required.
        /// </summary>
        private static void Write(KingOfTheHillMatchmakeUserMessage message, global::ProtoBuf.ProtoWriter dest)
        {
            if (!(message.GetType() == typeof(KingOfTheHillMatchmakeUserMessage)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(KingOfTheHillMatchmakeUserMessage), message.GetType());
            }
            RequestMessage requestMessage = message.RequestMessage;
			if (requestMessage != null)
			{
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(requestMessage, dest);
                Write(requestMessage, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
		
        /// <summary>
        /// Reader for the matchmake message: merges field 1 into RequestMessage and skips the rest;
        /// the result is never null.
        /// </summary>
        private static KingOfTheHillMatchmakeUserMessage Read(KingOfTheHillMatchmakeUserMessage object2, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    if (object.ReferenceEquals(object2, null))
                    {
                        object2 = new KingOfTheHillMatchmakeUserMessage();
                        global::ProtoBuf.ProtoReader.NoteObject(object2, source);
                    }
                    RequestMessage requestMessage = object2.RequestMessage;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // The RequestMessage overload is chosen by the local's static type, exactly as
                    // in the potential-bracket reader.
                    RequestMessage message2 = Read(requestMessage, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    RequestMessage message = message2;
                    if (message != null)
                    {
                        object2.RequestMessage = message;
                    }
                    continue;
                }
                if (object.ReferenceEquals(object2, null))
                {
                    object2 = new KingOfTheHillMatchmakeUserMessage();
                    global::ProtoBuf.ProtoReader.NoteObject(object2, source);
                }
                source.SkipField();
            }
            if (object.ReferenceEquals(object2, null))
            {
                object2 = new KingOfTheHillMatchmakeUserMessage();
                global::ProtoBuf.ProtoReader.NoteObject(object2, source);
            }
            return object2;
        }
    }
}
