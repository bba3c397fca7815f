/*
 * Serializes and deserializes a group of login, social, notice, asset-path and building
 * change-event messages in the protocol buffer wire format, using the protobuf-net low-level
 * writer and reader. Each message type has a Write that emits its fields in ascending field-number
 * order. Each also has a Read that loops over field headers until the reader reports none left,
 * creating the target object when first needed and merging into it. Nested messages go through
 * GarnoLor's Write and Read overloads for their own types, bracketed by sub-item tokens so each
 * nested body is length-delimited. Strings and nested messages are written only when non-null,
 * while the two numeric fields are written every time.
 */
using Belsavel.Core.API;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Editor;
using Belsavel.Core.SocialSignOn;
using Belsavel.DisplayNotice;
using Belsavel.Social;
using System;

namespace Belsavel.Core.Protobuf
{
    public sealed partial class GarnoLor : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Encodes up to six fields of a login message. A null member produces no bytes at all, so
        /// a message whose members are all null encodes as an empty body of length zero.
        /// </summary>
        private static void Write(FacebookLoginMessage message, ProtoBuf.ProtoWriter writer)
        {
            // Only the exact FacebookLoginMessage type passes; an instance of a derived type
            // reaches ThrowUnexpectedSubtype instead of being written with just the base fields.
            if (message.GetType() != typeof(FacebookLoginMessage))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(FacebookLoginMessage), message.GetType());
            }
            RequestMessage requestMessage = message.RequestMessage;
            if (requestMessage != null)
            {
                // Field 1 with wire type String (length-delimited) gives the tag byte (1 << 3) | 2
                // = 0x0A, and the nested RequestMessage body follows it behind a length prefix.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                // StartSubItem opens the length-delimited region and EndSubItem closes it and
                // settles its length. The nested Write must run between the two calls, and the
                // same token must be handed back.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(requestMessage, writer);
                GarnoLor.Write(requestMessage, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            string fbuid = message.fbuid;
            if (fbuid != null)
            {
                // Strings are written as a length prefix followed by UTF-8 bytes; field 2 gives
                // the tag byte (2 << 3) | 2 = 0x12. An empty string still writes the tag and a
                // zero length, because only null is skipped.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(fbuid, writer);
            }
            string fbProfile = message.fbProfile;
            if (fbProfile != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(fbProfile, writer);
            }
            string appRequests = message.appRequests;
            if (appRequests != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(appRequests, writer);
            }
            string accessToken = message.accessToken;
            if (accessToken != null)
            {
                // Field 5 gives the tag byte 0x2A. These numbers must match the cases in the Read
                // switch below, or values land in the wrong member after a round trip.
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(accessToken, writer);
            }
            string encryptedFbProfile = message.encryptedFbProfile;
            if (encryptedFbProfile != null)
            {
                // Field 6 is the last field and gives the tag byte (6 << 3) | 2 = 0x32.
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(encryptedFbProfile, writer);
            }
        }

        /// <summary>
        /// Builds or fills a FacebookLoginMessage from the reader. A non-null message argument is
        /// updated in place. A null argument is replaced by a new instance, created either when the
        /// first field arrives or at the end, so the result is never null.
        /// </summary>
        private static FacebookLoginMessage Read(FacebookLoginMessage message, ProtoBuf.ProtoReader reader)
        {
            for (;;)
            {
                // ReadFieldHeader gives the next field number, or zero once the current message or
                // sub-item has no more data. That zero is what leads out of the loop to the return
                // below.
                int field = reader.ReadFieldHeader();
                if (field > 0)
                {
                    switch (field)
                    {
                        case 1:
                        {
                            // Creation is lazy and repeated in each branch. NoteObject registers
                            // the fresh instance with the reader before any field value is stored
                            // in it.
                            if (message == null)
                            {
                                FacebookLoginMessage created = new FacebookLoginMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            // Passing the existing RequestMessage into the nested Read lets a
                            // second occurrence of field 1 merge into the first rather than
                            // replace it.
                            RequestMessage current = message.RequestMessage;
                            // StartSubItem reads the length prefix and limits the reader to that
                            // span. The nested Read therefore sees a zero field header at the end
                            // of the sub-message instead of running on into the outer fields.
                            // EndSubItem then restores the outer limit.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            RequestMessage read = GarnoLor.Read(current, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            RequestMessage value = read;
                            // A null result from the nested Read leaves the current member as it
                            // was.
                            if (value != null)
                            {
                                message.RequestMessage = value;
                            }
                            continue;
                        }
                        case 2:
                        {
                            if (message == null)
                            {
                                FacebookLoginMessage created = new FacebookLoginMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            // A repeated field simply overwrites: if the stream holds field 2 with
                            // "a" and then with "b", fbuid ends up as "b".
                            string value = reader.ReadString();
                            if (value != null)
                            {
                                message.fbuid = value;
                            }
                            continue;
                        }
                        case 3:
                        {
                            if (message == null)
                            {
                                FacebookLoginMessage created = new FacebookLoginMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            string value = reader.ReadString();
                            if (value != null)
                            {
                                message.fbProfile = value;
                            }
                            continue;
                        }
                        case 4:
                        {
                            if (message == null)
                            {
                                FacebookLoginMessage created = new FacebookLoginMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            // appRequests arrives as one string, and any structure inside it is
                            // left to whoever consumes the member.
                            string value = reader.ReadString();
                            if (value != null)
                            {
                                message.appRequests = value;
                            }
                            continue;
                        }
                        case 5:
                        {
                            if (message == null)
                            {
                                FacebookLoginMessage created = new FacebookLoginMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            string value = reader.ReadString();
                            if (value != null)
                            {
                                message.accessToken = value;
                            }
                            continue;
                        }
                        case 6:
                        {
                            if (message == null)
                            {
                                FacebookLoginMessage created = new FacebookLoginMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            // Field 6 fills encryptedFbProfile on its own; nothing here relates it
                            // to the plain fbProfile read from field 3.
                            string value = reader.ReadString();
                            if (value != null)
                            {
                                message.encryptedFbProfile = value;
                            }
                            continue;
                        }
                    }
                    // A field number not handled above, such as 7, still causes the instance to be
                    // created. Its payload is then skipped according to its wire type, so data
                    // carrying extra fields stays readable.
                    if (message == null)
                    {
                        FacebookLoginMessage created = new FacebookLoginMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    reader.SkipField();
                    continue;
                }
                // An empty body, where the very first header is already zero, still returns a new,
                // empty FacebookLoginMessage.
                if (message == null)
                {
                    FacebookLoginMessage created = new FacebookLoginMessage();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                return message;
            }
        }

        /// <summary>
        /// Only field 1, the nested RequestMessage, is encoded, so a logout message with a null
        /// RequestMessage has an empty body.
        /// </summary>
        private static void Write(FacebookLogoutMessage message, ProtoBuf.ProtoWriter writer)
        {
            if (message.GetType() != typeof(FacebookLogoutMessage))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(FacebookLogoutMessage), message.GetType());
            }
            RequestMessage requestMessage = message.RequestMessage;
            if (requestMessage != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(requestMessage, writer);
                GarnoLor.Write(requestMessage, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }

        /// <summary>
        /// Uses the same loop as the login reader, but with a single known field, so a plain if
        /// stands in for the switch.
        /// </summary>
        private static FacebookLogoutMessage Read(FacebookLogoutMessage message, ProtoBuf.ProtoReader reader)
        {
            for (;;)
            {
                int field = reader.ReadFieldHeader();
                if (field > 0)
                {
                    if (field == 1)
                    {
                        if (message == null)
                        {
                            FacebookLogoutMessage created = new FacebookLogoutMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        // Merges into the existing RequestMessage, as in the login reader, so
                        // several field 1 entries combine rather than replace one another.
                        RequestMessage current = message.RequestMessage;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        RequestMessage read = GarnoLor.Read(current, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        RequestMessage value = read;
                        if (value != null)
                        {
                            message.RequestMessage = value;
                        }
                        continue;
                    }
                    // Every other field number is skipped after the instance has been ensured.
                    if (message == null)
                    {
                        FacebookLogoutMessage created = new FacebookLogoutMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    reader.SkipField();
                    continue;
                }
                // With no fields at all, the result is a fresh FacebookLogoutMessage whose
                // RequestMessage is left untouched.
                if (message == null)
                {
                    FacebookLogoutMessage created = new FacebookLogoutMessage();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                return message;
            }
        }

        /// <summary>
        /// Carries no RequestMessage. Members with the same names use different numbers from
        /// FacebookLoginMessage: fbuid is field 1 here and 2 there, fbProfile is 2 here and 3
        /// there, and the access token is 3 here and 5 there. Bytes of one type therefore do not
        /// decode correctly as the other.
        /// </summary>
        private static void Write(FacebookSignInParametersMessage message, ProtoBuf.ProtoWriter writer)
        {
            if (message.GetType() != typeof(FacebookSignInParametersMessage))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(FacebookSignInParametersMessage), message.GetType());
            }
            string fbuid = message.fbuid;
            if (fbuid != null)
            {
                // Field 1 as String gives the tag byte 0x0A, the same tag the login message uses
                // for its nested RequestMessage.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(fbuid, writer);
            }
            string fbProfile = message.fbProfile;
            if (fbProfile != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(fbProfile, writer);
            }
            string facebookAccessToken = message.facebookAccessToken;
            if (facebookAccessToken != null)
            {
                // The access token goes out as field 3 (tag byte 0x1A) and is read back into
                // facebookAccessToken by case 3 below.
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(facebookAccessToken, writer);
            }
            string appRequests = message.appRequests;
            if (appRequests != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(appRequests, writer);
            }
        }

        /// <summary>
        /// Reads the four string fields into a new or existing instance. Unknown fields are
        /// skipped, and the last occurrence of a repeated field wins.
        /// </summary>
        private static FacebookSignInParametersMessage Read(FacebookSignInParametersMessage message, ProtoBuf.ProtoReader reader)
        {
            for (;;)
            {
                int field = reader.ReadFieldHeader();
                if (field > 0)
                {
                    switch (field)
                    {
                        case 1:
                        {
                            if (message == null)
                            {
                                FacebookSignInParametersMessage created = new FacebookSignInParametersMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            // A null string from the reader leaves fbuid unchanged, so an existing
                            // value survives.
                            string value = reader.ReadString();
                            if (value != null)
                            {
                                message.fbuid = value;
                            }
                            continue;
                        }
                        case 2:
                        {
                            if (message == null)
                            {
                                FacebookSignInParametersMessage created = new FacebookSignInParametersMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            string value = reader.ReadString();
                            if (value != null)
                            {
                                message.fbProfile = value;
                            }
                            continue;
                        }
                        case 3:
                        {
                            if (message == null)
                            {
                                FacebookSignInParametersMessage created = new FacebookSignInParametersMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            // Field 3 lands in facebookAccessToken, keeping the numbering used by
                            // the matching Write above.
                            string value = reader.ReadString();
                            if (value != null)
                            {
                                message.facebookAccessToken = value;
                            }
                            continue;
                        }
                        case 4:
                        {
                            if (message == null)
                            {
                                FacebookSignInParametersMessage created = new FacebookSignInParametersMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            string value = reader.ReadString();
                            if (value != null)
                            {
                                message.appRequests = value;
                            }
                            continue;
                        }
                    }
                    // This is reached for any field number outside 1 to 4.
                    if (message == null)
                    {
                        FacebookSignInParametersMessage created = new FacebookSignInParametersMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    reader.SkipField();
                    continue;
                }
                // An empty body still returns a non-null instance.
                if (message == null)
                {
                    FacebookSignInParametersMessage created = new FacebookSignInParametersMessage();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                return message;
            }
        }

        /// <summary>
        /// Encodes a nested RequestMessage as field 1 and the friends data as a single string in
        /// field 2, not as a repeated field.
        /// </summary>
        private static void Write(FacebookUpdateGameFriendsMessage message, ProtoBuf.ProtoWriter writer)
        {
            if (message.GetType() != typeof(FacebookUpdateGameFriendsMessage))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(FacebookUpdateGameFriendsMessage), message.GetType());
            }
            RequestMessage requestMessage = message.RequestMessage;
            if (requestMessage != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(requestMessage, writer);
                GarnoLor.Write(requestMessage, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            string facebookGameFriends = message.facebookGameFriends;
            if (facebookGameFriends != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(facebookGameFriends, writer);
            }
        }

        /// <summary>
        /// Combines the nested-message merge of case 1 with a plain string overwrite for case 2.
        /// </summary>
        private static FacebookUpdateGameFriendsMessage Read(FacebookUpdateGameFriendsMessage message, ProtoBuf.ProtoReader reader)
        {
            for (;;)
            {
                int field = reader.ReadFieldHeader();
                if (field > 0)
                {
                    switch (field)
                    {
                        case 1:
                        {
                            if (message == null)
                            {
                                FacebookUpdateGameFriendsMessage created = new FacebookUpdateGameFriendsMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            // The existing RequestMessage is handed to the nested Read so it is
                            // filled in rather than rebuilt.
                            RequestMessage current = message.RequestMessage;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            RequestMessage read = GarnoLor.Read(current, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            RequestMessage value = read;
                            if (value != null)
                            {
                                message.RequestMessage = value;
                            }
                            continue;
                        }
                        case 2:
                        {
                            if (message == null)
                            {
                                FacebookUpdateGameFriendsMessage created = new FacebookUpdateGameFriendsMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            // facebookGameFriends is replaced whole by each occurrence of field 2;
                            // no per-friend merging happens at this level.
                            string value = reader.ReadString();
                            if (value != null)
                            {
                                message.facebookGameFriends = value;
                            }
                            continue;
                        }
                    }
                    if (message == null)
                    {
                        FacebookUpdateGameFriendsMessage created = new FacebookUpdateGameFriendsMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    reader.SkipField();
                    continue;
                }
                if (message == null)
                {
                    FacebookUpdateGameFriendsMessage created = new FacebookUpdateGameFriendsMessage();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                return message;
            }
        }

        /// <summary>
        /// Encodes four optional AppRequestInfoMessage members as fields 1 to 4, each in its own
        /// length-delimited sub-item, followed by a numeric field 100 that is always present.
        /// </summary>
        private static void Write(FacebookUserInfoMessage message, ProtoBuf.ProtoWriter writer)
        {
            if (message.GetType() != typeof(FacebookUserInfoMessage))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(FacebookUserInfoMessage), message.GetType());
            }
            AppRequestInfoMessage giftSendInfo = message.giftSendInfo;
            if (giftSendInfo != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                // Each nested member has its own token. Every StartSubItem must be closed by
                // EndSubItem with that same token before the next field starts, or the length
                // prefixes come out wrong.
                ProtoBuf.SubItemToken giftSendToken = ProtoBuf.ProtoWriter.StartSubItem(giftSendInfo, writer);
                GarnoLor.Write(giftSendInfo, writer);
                ProtoBuf.ProtoWriter.EndSubItem(giftSendToken, writer);
            }
            AppRequestInfoMessage giftAcceptInfo = message.giftAcceptInfo;
            if (giftAcceptInfo != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken giftAcceptToken = ProtoBuf.ProtoWriter.StartSubItem(giftAcceptInfo, writer);
                GarnoLor.Write(giftAcceptInfo, writer);
                ProtoBuf.ProtoWriter.EndSubItem(giftAcceptToken, writer);
            }
            AppRequestInfoMessage askForHelpAcceptInfo = message.askForHelpAcceptInfo;
            if (askForHelpAcceptInfo != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken askForHelpAcceptToken = ProtoBuf.ProtoWriter.StartSubItem(askForHelpAcceptInfo, writer);
                GarnoLor.Write(askForHelpAcceptInfo, writer);
                ProtoBuf.ProtoWriter.EndSubItem(askForHelpAcceptToken, writer);
            }
            AppRequestInfoMessage askForHelpSendInfo = message.askForHelpSendInfo;
            if (askForHelpSendInfo != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken askForHelpSendToken = ProtoBuf.ProtoWriter.StartSubItem(askForHelpSendInfo, writer);
                GarnoLor.Write(askForHelpSendInfo, writer);
                ProtoBuf.ProtoWriter.EndSubItem(askForHelpSendToken, writer);
            }
            // Unlike the nested fields, field 100 is written even when its value is 0. Its header
            // value is (100 << 3) | 0 = 800, which takes two varint bytes, 0xA0 0x06. A negative
            // value is written as a ten-byte varint.
            long hudButtonDismissTime = message.hudButtonDismissTime;
            ProtoBuf.ProtoWriter.WriteFieldHeader(100, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(hudButtonDismissTime, writer);
        }

        /// <summary>
        /// Reads the four nested request-info members and the field 100 value into a new or
        /// existing instance.
        /// </summary>
        private static FacebookUserInfoMessage Read(FacebookUserInfoMessage message, ProtoBuf.ProtoReader reader)
        {
            for (;;)
            {
                int field = reader.ReadFieldHeader();
                if (field > 0)
                {
                    switch (field)
                    {
                        case 1:
                        {
                            if (message == null)
                            {
                                FacebookUserInfoMessage created = new FacebookUserInfoMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            // Each of the four nested cases merges into its own existing member,
                            // so gift and ask-for-help data stay apart, keyed only by field
                            // number.
                            AppRequestInfoMessage current = message.giftSendInfo;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            AppRequestInfoMessage read = GarnoLor.Read(current, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            AppRequestInfoMessage value = read;
                            if (value != null)
                            {
                                message.giftSendInfo = value;
                            }
                            continue;
                        }
                        case 2:
                        {
                            if (message == null)
                            {
                                FacebookUserInfoMessage created = new FacebookUserInfoMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            AppRequestInfoMessage current = message.giftAcceptInfo;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            AppRequestInfoMessage read = GarnoLor.Read(current, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            AppRequestInfoMessage value = read;
                            if (value != null)
                            {
                                message.giftAcceptInfo = value;
                            }
                            continue;
                        }
                        case 3:
                        {
                            if (message == null)
                            {
                                FacebookUserInfoMessage created = new FacebookUserInfoMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            AppRequestInfoMessage current = message.askForHelpAcceptInfo;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            AppRequestInfoMessage read = GarnoLor.Read(current, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            AppRequestInfoMessage value = read;
                            if (value != null)
                            {
                                message.askForHelpAcceptInfo = value;
                            }
                            continue;
                        }
                        case 4:
                        {
                            if (message == null)
                            {
                                FacebookUserInfoMessage created = new FacebookUserInfoMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            AppRequestInfoMessage current = message.askForHelpSendInfo;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            AppRequestInfoMessage read = GarnoLor.Read(current, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            AppRequestInfoMessage value = read;
                            if (value != null)
                            {
                                message.askForHelpSendInfo = value;
                            }
                            continue;
                        }
                        case 100:
                        {
                            if (message == null)
                            {
                                FacebookUserInfoMessage created = new FacebookUserInfoMessage();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            // ReadInt64 decodes the varint. A long always has a value, so there is
                            // no null check and the last occurrence wins.
                            long value = reader.ReadInt64();
                            message.hudButtonDismissTime = value;
                            continue;
                        }
                    }
                    // Numbers between 5 and 99, and those above 100, fall through to here and are
                    // skipped.
                    if (message == null)
                    {
                        FacebookUserInfoMessage created = new FacebookUserInfoMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    reader.SkipField();
                    continue;
                }
                if (message == null)
                {
                    FacebookUserInfoMessage created = new FacebookUserInfoMessage();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                return message;
            }
        }

        /// <summary>
        /// Encodes only the nested DisplayNoticeMessage as field 1; a null notice leaves the body
        /// empty.
        /// </summary>
        private static void Write(FBLoginNoticeMessage message, ProtoBuf.ProtoWriter writer)
        {
            if (message.GetType() != typeof(FBLoginNoticeMessage))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(FBLoginNoticeMessage), message.GetType());
            }
            DisplayNoticeMessage displayNotice = message.displayNotice;
            if (displayNotice != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(displayNotice, writer);
                GarnoLor.Write(displayNotice, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }

        /// <summary>
        /// Reads the nested notice and merges it into any notice the message already holds.
        /// </summary>
        private static FBLoginNoticeMessage Read(FBLoginNoticeMessage message, ProtoBuf.ProtoReader reader)
        {
            for (;;)
            {
                int field = reader.ReadFieldHeader();
                if (field > 0)
                {
                    if (field == 1)
                    {
                        if (message == null)
                        {
                            FBLoginNoticeMessage created = new FBLoginNoticeMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        DisplayNoticeMessage current = message.displayNotice;
                        // The sub-item limit is what stops the DisplayNoticeMessage reader at the
                        // end of the notice's own bytes.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        DisplayNoticeMessage read = GarnoLor.Read(current, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        DisplayNoticeMessage value = read;
                        if (value != null)
                        {
                            message.displayNotice = value;
                        }
                        continue;
                    }
                    if (message == null)
                    {
                        FBLoginNoticeMessage created = new FBLoginNoticeMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    reader.SkipField();
                    continue;
                }
                if (message == null)
                {
                    FBLoginNoticeMessage created = new FBLoginNoticeMessage();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                return message;
            }
        }

        /// <summary>
        /// Encodes four path-like strings as fields 1 to 4, skipping any that are null.
        /// </summary>
        private static void Write(FBXData message, ProtoBuf.ProtoWriter writer)
        {
            if (message.GetType() != typeof(FBXData))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(FBXData), message.GetType());
            }
            string transferUVFBX = message.TransferUVFBX;
            if (transferUVFBX != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(transferUVFBX, writer);
            }
            string transferUVAssetPath = message.TransferUVAssetPath;
            if (transferUVAssetPath != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(transferUVAssetPath, writer);
            }
            string transferPrefabAssetPath = message.TransferPrefabAssetPath;
            if (transferPrefabAssetPath != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(transferPrefabAssetPath, writer);
            }
            string transferOriginalFBXPath = message.TransferOriginalFBXPath;
            if (transferOriginalFBXPath != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(transferOriginalFBXPath, writer);
            }
        }

        /// <summary>
        /// Reads the four strings back by field number. Anything else is skipped, and a member
        /// absent from the stream keeps its prior value.
        /// </summary>
        private static FBXData Read(FBXData message, ProtoBuf.ProtoReader reader)
        {
            for (;;)
            {
                int field = reader.ReadFieldHeader();
                if (field > 0)
                {
                    switch (field)
                    {
                        case 1:
                        {
                            if (message == null)
                            {
                                FBXData created = new FBXData();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            string value = reader.ReadString();
                            if (value != null)
                            {
                                message.TransferUVFBX = value;
                            }
                            continue;
                        }
                        case 2:
                        {
                            if (message == null)
                            {
                                FBXData created = new FBXData();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            string value = reader.ReadString();
                            if (value != null)
                            {
                                message.TransferUVAssetPath = value;
                            }
                            continue;
                        }
                        case 3:
                        {
                            if (message == null)
                            {
                                FBXData created = new FBXData();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            string value = reader.ReadString();
                            if (value != null)
                            {
                                message.TransferPrefabAssetPath = value;
                            }
                            continue;
                        }
                        case 4:
                        {
                            if (message == null)
                            {
                                FBXData created = new FBXData();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                message = created;
                            }
                            // Field 4 fills TransferOriginalFBXPath; the reader does not check the
                            // text or look it up.
                            string value = reader.ReadString();
                            if (value != null)
                            {
                                message.TransferOriginalFBXPath = value;
                            }
                            continue;
                        }
                    }
                    if (message == null)
                    {
                        FBXData created = new FBXData();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    reader.SkipField();
                    continue;
                }
                if (message == null)
                {
                    FBXData created = new FBXData();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                return message;
            }
        }

        /// <summary>
        /// Encodes the nested CellChangeEventMessage as field 1 when present, followed by the cost
        /// as field 2, which is always written.
        /// </summary>
        private static void Write(FertilizeBuildingChangeEventMessage message, ProtoBuf.ProtoWriter writer)
        {
            if (message.GetType() != typeof(FertilizeBuildingChangeEventMessage))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(FertilizeBuildingChangeEventMessage), message.GetType());
            }
            CellChangeEventMessage cellChangeEventMessage = message.cellChangeEventMessage;
            if (cellChangeEventMessage != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                // The nested cell change event is length-delimited like every other sub-message
                // here, and its body comes from GarnoLor's own writer for that type.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(cellChangeEventMessage, writer);
                GarnoLor.Write(cellChangeEventMessage, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            int proratedFertilizedCost = message.proratedFertilizedCost;
            // Field 2 with wire type Variant gives the tag byte (2 << 3) | 0 = 0x10. A cost of 300
            // then encodes as 0xAC 0x02, a cost of 0 as 0x00, and a negative cost as a ten-byte
            // varint.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(proratedFertilizedCost, writer);
        }

        /// <summary>
        /// Reads the nested cell change event and the cost. Uses chained ifs instead of a switch,
        /// since there are only two known fields.
        /// </summary>
        private static FertilizeBuildingChangeEventMessage Read(FertilizeBuildingChangeEventMessage message, ProtoBuf.ProtoReader reader)
        {
            for (;;)
            {
                int field = reader.ReadFieldHeader();
                if (field > 0)
                {
                    if (field == 1)
                    {
                        if (message == null)
                        {
                            FertilizeBuildingChangeEventMessage created = new FertilizeBuildingChangeEventMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        // The existing CellChangeEventMessage is passed in, so repeated field 1
                        // entries merge into one event.
                        CellChangeEventMessage current = message.cellChangeEventMessage;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        CellChangeEventMessage read = GarnoLor.Read(current, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        CellChangeEventMessage value = read;
                        if (value != null)
                        {
                            message.cellChangeEventMessage = value;
                        }
                        continue;
                    }
                    if (field == 2)
                    {
                        if (message == null)
                        {
                            FertilizeBuildingChangeEventMessage created = new FertilizeBuildingChangeEventMessage();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            message = created;
                        }
                        // The cost is assigned straight from ReadInt32 on each occurrence. If
                        // field 2 never appears, proratedFertilizedCost keeps whatever value the
                        // instance already had.
                        int cost = reader.ReadInt32();
                        message.proratedFertilizedCost = cost;
                        continue;
                    }
                    // Field numbers other than 1 and 2 are skipped after the instance has been
                    // ensured, so the loop continues with the next header.
                    if (message == null)
                    {
                        FertilizeBuildingChangeEventMessage created = new FertilizeBuildingChangeEventMessage();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }
                    reader.SkipField();
                    continue;
                }
                // An empty body yields a new FertilizeBuildingChangeEventMessage whose members
                // have not been set by the reader.
                if (message == null)
                {
                    FertilizeBuildingChangeEventMessage created = new FertilizeBuildingChangeEventMessage();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    message = created;
                }
                return message;
            }
        }
    }
}
