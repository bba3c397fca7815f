/*
 * Serializes and deserializes a set of game-settings, gate, API request and gift messages in the
 * protobuf wire format through protobuf-net's ProtoWriter and ProtoReader, as part of the partial
 * GarnoLor type model. Each Write overload emits a message's fields in ascending field-number
 * order, and the matching Read overloads walk field headers until the reader reports that none
 * remain. Nested messages are handled by the overloads for their own types, inside length-prefixed
 * sub-items whose tokens must be ended in the order they were started. Read creates its target
 * lazily, so a caller may pass null for a new object or an existing one to merge into.
 */
namespace Belsavel.Core.Protobuf {

    using System;
    
    
    public sealed partial class GarnoLor : global::ProtoBuf.Meta.TypeModel {
        /// <summary>
        /// Requires a non-null obj, because GetType is called on it before anything is written, and
        /// its runtime type must be exactly GameSettingsMessage.
        /// </summary>
        private static void Write(global::Belsavel.Core.GameContext.GameSettingsMessage obj, global::ProtoBuf.ProtoWriter writer) {
            // The casts to object turn this into a reference comparison of Type instances, so it
            // matches one runtime type only and a derived class fails the test.
            if ((object)((object)(obj)).GetType() != (object)typeof(global::Belsavel.Core.GameContext.GameSettingsMessage)) {
                // A derived instance is rejected here instead of being written as its base type.
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.GameContext.GameSettingsMessage), ((object)(obj)).GetType());
            }
            bool isHintsEnabled = obj.isHintsEnabled;
            // Field 1 is written even when false, so every encoded settings message carries it.
            // The header byte is (1 << 3) | 0 = 8 and a Boolean is a single varint byte, 0 or 1,
            // so the whole body is two bytes.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(isHintsEnabled, writer);
        }
        
        /// <summary>
        /// Reads fields until ReadFieldHeader returns zero at the end of the message or sub-item,
        /// and stores each known field on obj. Passing an existing instance merges into it, and
        /// fields absent from the input keep their current values.
        /// </summary>
        private static global::Belsavel.Core.GameContext.GameSettingsMessage Read(global::Belsavel.Core.GameContext.GameSettingsMessage obj, global::ProtoBuf.ProtoReader reader) {
            int num;
            // A header value above zero is the field number. The wire type stays with the reader
            // and is used by ReadBoolean or SkipField.
            while (((num = reader.ReadFieldHeader()) > 0)) {
                switch (num) {
                    case 1:
                        // The instance is created only when the first field arrives, and
                        // NoteObject registers it with the reader before any value is stored on
                        // it.
                        if (((object)(obj) == null)) {
                            global::ProtoBuf.ProtoReader.NoteObject((obj = new global::Belsavel.Core.GameContext.GameSettingsMessage()), reader);
                        }
                        obj.isHintsEnabled = reader.ReadBoolean();
                        continue;
                }
                // Unknown field numbers fall through the switch. The object is still created, and
                // SkipField consumes the payload according to its wire type so the next header is
                // read from the right position.
                if (((object)(obj) == null)) {
                    global::ProtoBuf.ProtoReader.NoteObject((obj = new global::Belsavel.Core.GameContext.GameSettingsMessage()), reader);
                }
                reader.SkipField();
            }
            // Empty input yields no header at all, so this step makes Read return a new default
            // instance rather than null.
            if (((object)(obj) == null)) {
                global::ProtoBuf.ProtoReader.NoteObject((obj = new global::Belsavel.Core.GameContext.GameSettingsMessage()), reader);
            }
            return obj;
        }
        
        /// <summary>
        /// Has the same exact-type precondition as the other Write overloads. The four integers are
        /// always written, and the currency cost only when it is set.
        /// </summary>
        private static void Write(global::Belsavel.Gate.GateMessage obj, global::ProtoBuf.ProtoWriter writer) {
            if ((object)((object)(obj)).GetType() != (object)typeof(global::Belsavel.Gate.GateMessage)) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Gate.GateMessage), ((object)(obj)).GetType());
            }
            int sourceId = obj.sourceId;
            // Int32 values use varint encoding, so sourceId 5 becomes header byte 8 followed by
            // byte 5. A negative value such as -1 is sign-extended to ten bytes, so negative
            // counts or times enlarge the message.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(sourceId, writer);
            int requiredGems = obj.requiredGems;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(requiredGems, writer);
            int requiredFriends = obj.requiredFriends;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(requiredFriends, writer);
            int maturityTime = obj.maturityTime;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(maturityTime, writer);
            global::Belsavel.Currency.GameCurrencyAmountGroupMessage currencyCost = obj.currencyCost;
            // A null currency cost writes nothing for field 5, so a reader sees the field as
            // absent and keeps whatever its target already holds.
            if (((object)(currencyCost) != null)) {
                // Field 5 uses the length-delimited wire type, with header (5 << 3) | 2 = 42.
                // StartSubItem opens a length-prefixed sub-item, the currency Write fills the
                // body, and EndSubItem with the same token closes it. These three calls must stay
                // in this order.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(currencyCost, writer);
                Write(currencyCost, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        
        /// <summary>
        /// Each case makes sure obj exists before assigning. The integer fields overwrite any
        /// earlier value, so if a field number repeats in the input, the last occurrence wins.
        /// </summary>
        private static global::Belsavel.Gate.GateMessage Read(global::Belsavel.Gate.GateMessage obj, global::ProtoBuf.ProtoReader reader) {
            int num;
            while (((num = reader.ReadFieldHeader()) > 0)) {
                switch (num) {
                    case 1:
                        if (((object)(obj) == null)) {
                            global::ProtoBuf.ProtoReader.NoteObject((obj = new global::Belsavel.Gate.GateMessage()), reader);
                        }
                        obj.sourceId = reader.ReadInt32();
                        continue;
                    case 2:
                        if (((object)(obj) == null)) {
                            global::ProtoBuf.ProtoReader.NoteObject((obj = new global::Belsavel.Gate.GateMessage()), reader);
                        }
                        obj.requiredGems = reader.ReadInt32();
                        continue;
                    case 3:
                        if (((object)(obj) == null)) {
                            global::ProtoBuf.ProtoReader.NoteObject((obj = new global::Belsavel.Gate.GateMessage()), reader);
                        }
                        obj.requiredFriends = reader.ReadInt32();
                        continue;
                    case 4:
                        if (((object)(obj) == null)) {
                            global::ProtoBuf.ProtoReader.NoteObject((obj = new global::Belsavel.Gate.GateMessage()), reader);
                        }
                        obj.maturityTime = reader.ReadInt32();
                        continue;
                    case 5:
                        if (((object)(obj) == null)) {
                            global::ProtoBuf.ProtoReader.NoteObject((obj = new global::Belsavel.Gate.GateMessage()), reader);
                        }
                        {
                            // StartSubItem bounds the reader to the nested message's length, so
                            // the nested Read's header loop ends at the sub-item's end and not at
                            // the end of the outer message. EndSubItem then returns the reader to
                            // the outer message.
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Passing the current currencyCost lets the nested Read merge into it.
                            // When the field is null, the nested Read is given null and builds its
                            // own instance.
                            global::Belsavel.Currency.GameCurrencyAmountGroupMessage currencyCost = Read(obj.currencyCost, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            // Only a non-null result is assigned, so an existing cost is never
                            // cleared by this step.
                            if (((object)(currencyCost) != null)) {
                                obj.currencyCost = currencyCost;
                            }
                        }
                        continue;
                }
                if (((object)(obj) == null)) {
                    global::ProtoBuf.ProtoReader.NoteObject((obj = new global::Belsavel.Gate.GateMessage()), reader);
                }
                reader.SkipField();
            }
            if (((object)(obj) == null)) {
                global::ProtoBuf.ProtoReader.NoteObject((obj = new global::Belsavel.Gate.GateMessage()), reader);
            }
            return obj;
        }
        
        /// <summary>
        /// Writes all four flags unconditionally, so each encoded message carries fields 1 to 4. At
        /// two bytes apiece, that makes an eight-byte body.
        /// </summary>
        private static void Write(global::Belsavel.Gate.GatePassOptionsMessage obj, global::ProtoBuf.ProtoWriter writer) {
            if ((object)((object)(obj)).GetType() != (object)typeof(global::Belsavel.Gate.GatePassOptionsMessage)) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Gate.GatePassOptionsMessage), ((object)(obj)).GetType());
            }
            bool passWithGems = obj.passWithGems;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(passWithGems, writer);
            bool passWithTime = obj.passWithTime;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(passWithTime, writer);
            bool passWithFriends = obj.passWithFriends;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(passWithFriends, writer);
            bool passWithCurrencyCost = obj.passWithCurrencyCost;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(passWithCurrencyCost, writer);
        }
        
        /// <summary>
        /// Reads the four flags by field number. A flag missing from the input keeps its value on a
        /// passed-in object, or the default value on a newly created one.
        /// </summary>
        private static global::Belsavel.Gate.GatePassOptionsMessage Read(global::Belsavel.Gate.GatePassOptionsMessage obj, global::ProtoBuf.ProtoReader reader) {
            int num;
            while (((num = reader.ReadFieldHeader()) > 0)) {
                switch (num) {
                    case 1:
                        if (((object)(obj) == null)) {
                            global::ProtoBuf.ProtoReader.NoteObject((obj = new global::Belsavel.Gate.GatePassOptionsMessage()), reader);
                        }
                        obj.passWithGems = reader.ReadBoolean();
                        continue;
                    case 2:
                        if (((object)(obj) == null)) {
                            global::ProtoBuf.ProtoReader.NoteObject((obj = new global::Belsavel.Gate.GatePassOptionsMessage()), reader);
                        }
                        obj.passWithTime = reader.ReadBoolean();
                        continue;
                    case 3:
                        if (((object)(obj) == null)) {
                            global::ProtoBuf.ProtoReader.NoteObject((obj = new global::Belsavel.Gate.GatePassOptionsMessage()), reader);
                        }
                        obj.passWithFriends = reader.ReadBoolean();
                        continue;
                    case 4:
                        if (((object)(obj) == null)) {
                            global::ProtoBuf.ProtoReader.NoteObject((obj = new global::Belsavel.Gate.GatePassOptionsMessage()), reader);
                        }
                        obj.passWithCurrencyCost = reader.ReadBoolean();
                        continue;
                }
                // Unrecognized fields, for example ones added to this message by a newer writer,
                // are consumed and dropped. They are not kept on obj.
                if (((object)(obj) == null)) {
                    global::ProtoBuf.ProtoReader.NoteObject((obj = new global::Belsavel.Gate.GatePassOptionsMessage()), reader);
                }
                reader.SkipField();
            }
            if (((object)(obj) == null)) {
                global::ProtoBuf.ProtoReader.NoteObject((obj = new global::Belsavel.Gate.GatePassOptionsMessage()), reader);
            }
            return obj;
        }
        
        /// <summary>
        /// Writes the two integers, then each list as a repeated field with one header per element
        /// rather than one packed block. A list of three invites therefore becomes three field-3
        /// entries, in list order.
        /// </summary>
        private static void Write(global::Belsavel.Gate.GateProgressMessage obj, global::ProtoBuf.ProtoWriter writer) {
            if ((object)((object)(obj)).GetType() != (object)typeof(global::Belsavel.Gate.GateProgressMessage)) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Gate.GateProgressMessage), ((object)(obj)).GetType());
            }
            int sourceId = obj.sourceId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(sourceId, writer);
            int timeReached = obj.timeReached;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(timeReached, writer);
            global::System.Collections.Generic.List<string> friendInvites = obj.friendInvites;
            // A null list and an empty list both write nothing for the field, so a reader cannot
            // tell them apart.
            if (((object)(friendInvites) != null)) {
                // The List enumerator is a struct that is disposed in the finally block. Changing
                // the list while this loop runs makes MoveNext throw InvalidOperationException.
                global::System.Collections.Generic.List<string>.Enumerator friendInvitesEnumerator = friendInvites.GetEnumerator();
                try {
                    while (friendInvitesEnumerator.MoveNext()) {
                        string friendInvite = friendInvitesEnumerator.Current;
                        // Each invite is written as header (3 << 3) | 2 = 26, then a varint byte
                        // count, then the string's UTF-8 bytes.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.ProtoWriter.WriteString(friendInvite, writer);
                    }
                }
                finally {
                    friendInvitesEnumerator.Dispose();
                }
            }
            global::System.Collections.Generic.List<string> thirdPartyIds = obj.thirdPartyIds;
            if (((object)(thirdPartyIds) != null)) {
                global::System.Collections.Generic.List<string>.Enumerator thirdPartyIdsEnumerator = thirdPartyIds.GetEnumerator();
                try {
                    while (thirdPartyIdsEnumerator.MoveNext()) {
                        string thirdPartyId = thirdPartyIdsEnumerator.Current;
                        // Follows the same one-header-per-element pattern for field 4, with header
                        // byte (4 << 3) | 2 = 34.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.ProtoWriter.WriteString(thirdPartyId, writer);
                    }
                }
                finally {
                    thirdPartyIdsEnumerator.Dispose();
                }
            }
        }
        
        /// <summary>
        /// The integer fields overwrite earlier values, while the two string lists accumulate
        /// across every occurrence of their field numbers.
        /// </summary>
        private static global::Belsavel.Gate.GateProgressMessage Read(global::Belsavel.Gate.GateProgressMessage obj, global::ProtoBuf.ProtoReader reader) {
            int num;
            while (((num = reader.ReadFieldHeader()) > 0)) {
                switch (num) {
                    case 1:
                        if (((object)(obj) == null)) {
                            global::ProtoBuf.ProtoReader.NoteObject((obj = new global::Belsavel.Gate.GateProgressMessage()), reader);
                        }
                        obj.sourceId = reader.ReadInt32();
                        continue;
                    case 2:
                        if (((object)(obj) == null)) {
                            global::ProtoBuf.ProtoReader.NoteObject((obj = new global::Belsavel.Gate.GateProgressMessage()), reader);
                        }
                        obj.timeReached = reader.ReadInt32();
                        continue;
                    case 3:
                        if (((object)(obj) == null)) {
                            global::ProtoBuf.ProtoReader.NoteObject((obj = new global::Belsavel.Gate.GateProgressMessage()), reader);
                        }
                        {
                            // New strings are appended to the list already on obj, so reading into
                            // an existing object adds entries to it rather than replacing them. A
                            // null list is replaced by a new one.
                            global::System.Collections.Generic.List<string> list = obj.friendInvites;
                            global::System.Collections.Generic.List<string> original = list;
                            if (((object)(list) == null)) {
                                list = new global::System.Collections.Generic.List<string>();
                            }
                            // The field number is kept so the loop can go on consuming adjacent
                            // entries with the same number. TryReadFieldHeader advances only when
                            // the next header matches and leaves any other header for the outer
                            // loop.
                            int fieldNumber = reader.FieldNumber;
                            // The outer loop has already read the first element's header, which is
                            // why the body runs once before the condition is tested. For headers
                            // 3, 3, 4, this loop reads two strings and leaves field 4 to the
                            // switch.
                            do  {
                                list.Add(reader.ReadString());
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                            // original is set to null when the list is the one already attached to
                            // obj, and to the new list otherwise. Only a freshly created list is
                            // assigned back.
                            original = (((object)(original) == ((object)(list))) ? null : list);
                            if (((object)(original) != null)) {
                                obj.friendInvites = original;
                            }
                        }
                        // If field-3 entries are split by other fields in the input, a later pass
                        // through this case finds the list already attached and appends to it. All
                        // invites end up in one list.
                        continue;
                    case 4:
                        if (((object)(obj) == null)) {
                            global::ProtoBuf.ProtoReader.NoteObject((obj = new global::Belsavel.Gate.GateProgressMessage()), reader);
                        }
                        {
                            // Applies the same append-and-attach logic to field 4, and it gathers
                            // entries into one list even when they are not adjacent.
                            global::System.Collections.Generic.List<string> list = obj.thirdPartyIds;
                            global::System.Collections.Generic.List<string> original = list;
                            if (((object)(list) == null)) {
                                list = new global::System.Collections.Generic.List<string>();
                            }
                            int fieldNumber = reader.FieldNumber;
                            do  {
                                list.Add(reader.ReadString());
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                            original = (((object)(original) == ((object)(list))) ? null : list);
                            if (((object)(original) != null)) {
                                obj.thirdPartyIds = original;
                            }
                        }
                        continue;
                }
                if (((object)(obj) == null)) {
                    global::ProtoBuf.ProtoReader.NoteObject((obj = new global::Belsavel.Gate.GateProgressMessage()), reader);
                }
                reader.SkipField();
            }
            if (((object)(obj) == null)) {
                global::ProtoBuf.ProtoReader.NoteObject((obj = new global::Belsavel.Gate.GateProgressMessage()), reader);
            }
            return obj;
        }
        
        /// <summary>
        /// Writes an optional nested request message as field 1 and an optional access-token string
        /// as field 2. Either one is omitted when null.
        /// </summary>
        private static void Write(global::Belsavel.Core.API.GetGroupDataMessage obj, global::ProtoBuf.ProtoWriter writer) {
            if ((object)((object)(obj)).GetType() != (object)typeof(global::Belsavel.Core.API.GetGroupDataMessage)) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.API.GetGroupDataMessage), ((object)(obj)).GetType());
            }
            global::Belsavel.Core.API.RequestMessage requestMessage = obj.RequestMessage;
            if (((object)(requestMessage) != null)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(requestMessage, writer);
                // Overload resolution chooses the Write for RequestMessage from the variable's
                // static type, and the nested body goes inside the sub-item opened just above.
                Write(requestMessage, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            string facebookAccessToken = obj.facebookAccessToken;
            if (((object)(facebookAccessToken) != null)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(facebookAccessToken, writer);
            }
        }
        
        /// <summary>
        /// Field 1 merges into any RequestMessage already on obj, while field 2 replaces the token
        /// string.
        /// </summary>
        private static global::Belsavel.Core.API.GetGroupDataMessage Read(global::Belsavel.Core.API.GetGroupDataMessage obj, global::ProtoBuf.ProtoReader reader) {
            int num;
            while (((num = reader.ReadFieldHeader()) > 0)) {
                switch (num) {
                    case 1:
                        if (((object)(obj) == null)) {
                            global::ProtoBuf.ProtoReader.NoteObject((obj = new global::Belsavel.Core.API.GetGroupDataMessage()), reader);
                        }
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // When obj.RequestMessage is null, the nested Read builds a new
                            // request. Otherwise the existing one is passed in to be filled.
                            global::Belsavel.Core.API.RequestMessage requestMessage = Read(obj.RequestMessage, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            if (((object)(requestMessage) != null)) {
                                obj.RequestMessage = requestMessage;
                            }
                        }
                        continue;
                    case 2:
                        if (((object)(obj) == null)) {
                            global::ProtoBuf.ProtoReader.NoteObject((obj = new global::Belsavel.Core.API.GetGroupDataMessage()), reader);
                        }
                        {
                            // Only a non-null result of ReadString replaces the current token, so
                            // earlier values survive a null read.
                            string facebookAccessToken = reader.ReadString();
                            if (((object)(facebookAccessToken) != null)) {
                                obj.facebookAccessToken = facebookAccessToken;
                            }
                        }
                        continue;
                }
                if (((object)(obj) == null)) {
                    global::ProtoBuf.ProtoReader.NoteObject((obj = new global::Belsavel.Core.API.GetGroupDataMessage()), reader);
                }
                reader.SkipField();
            }
            if (((object)(obj) == null)) {
                global::ProtoBuf.ProtoReader.NoteObject((obj = new global::Belsavel.Core.API.GetGroupDataMessage()), reader);
            }
            return obj;
        }
        
        /// <summary>
        /// Uses the same layout as the group-data message, with the nested request in field 1 and
        /// the token string in field 2. The two therefore encode to identical bytes for equal
        /// contents.
        /// </summary>
        private static void Write(global::Belsavel.Core.API.GetLeaderboardMessage obj, global::ProtoBuf.ProtoWriter writer) {
            if ((object)((object)(obj)).GetType() != (object)typeof(global::Belsavel.Core.API.GetLeaderboardMessage)) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.API.GetLeaderboardMessage), ((object)(obj)).GetType());
            }
            global::Belsavel.Core.API.RequestMessage requestMessage = obj.RequestMessage;
            if (((object)(requestMessage) != null)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(requestMessage, writer);
                Write(requestMessage, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            string facebookAccessToken = obj.facebookAccessToken;
            if (((object)(facebookAccessToken) != null)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(facebookAccessToken, writer);
            }
        }
        
        /// <summary>
        /// Has the same field handling as the group-data Read, apart from the type it creates.
        /// </summary>
        private static global::Belsavel.Core.API.GetLeaderboardMessage Read(global::Belsavel.Core.API.GetLeaderboardMessage obj, global::ProtoBuf.ProtoReader reader) {
            int num;
            while (((num = reader.ReadFieldHeader()) > 0)) {
                switch (num) {
                    case 1:
                        if (((object)(obj) == null)) {
                            global::ProtoBuf.ProtoReader.NoteObject((obj = new global::Belsavel.Core.API.GetLeaderboardMessage()), reader);
                        }
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            global::Belsavel.Core.API.RequestMessage requestMessage = Read(obj.RequestMessage, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            if (((object)(requestMessage) != null)) {
                                obj.RequestMessage = requestMessage;
                            }
                        }
                        continue;
                    case 2:
                        if (((object)(obj) == null)) {
                            global::ProtoBuf.ProtoReader.NoteObject((obj = new global::Belsavel.Core.API.GetLeaderboardMessage()), reader);
                        }
                        {
                            string facebookAccessToken = reader.ReadString();
                            if (((object)(facebookAccessToken) != null)) {
                                obj.facebookAccessToken = facebookAccessToken;
                            }
                        }
                        continue;
                }
                if (((object)(obj) == null)) {
                    global::ProtoBuf.ProtoReader.NoteObject((obj = new global::Belsavel.Core.API.GetLeaderboardMessage()), reader);
                }
                reader.SkipField();
            }
            if (((object)(obj) == null)) {
                global::ProtoBuf.ProtoReader.NoteObject((obj = new global::Belsavel.Core.API.GetLeaderboardMessage()), reader);
            }
            return obj;
        }
        
        /// <summary>
        /// Writes field 1 only. A message whose request is null encodes to zero bytes and reads
        /// back as a new default instance.
        /// </summary>
        private static void Write(global::Belsavel.Core.API.GetNewsMessage obj, global::ProtoBuf.ProtoWriter writer) {
            if ((object)((object)(obj)).GetType() != (object)typeof(global::Belsavel.Core.API.GetNewsMessage)) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.API.GetNewsMessage), ((object)(obj)).GetType());
            }
            global::Belsavel.Core.API.RequestMessage requestMessage = obj.RequestMessage;
            if (((object)(requestMessage) != null)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(requestMessage, writer);
                Write(requestMessage, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        
        /// <summary>
        /// Any field other than 1 is skipped rather than rejected. For example, field 2 from bytes
        /// in the group-data layout is dropped here.
        /// </summary>
        private static global::Belsavel.Core.API.GetNewsMessage Read(global::Belsavel.Core.API.GetNewsMessage obj, global::ProtoBuf.ProtoReader reader) {
            int num;
            while (((num = reader.ReadFieldHeader()) > 0)) {
                switch (num) {
                    case 1:
                        if (((object)(obj) == null)) {
                            global::ProtoBuf.ProtoReader.NoteObject((obj = new global::Belsavel.Core.API.GetNewsMessage()), reader);
                        }
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            global::Belsavel.Core.API.RequestMessage requestMessage = Read(obj.RequestMessage, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            if (((object)(requestMessage) != null)) {
                                obj.RequestMessage = requestMessage;
                            }
                        }
                        continue;
                }
                if (((object)(obj) == null)) {
                    global::ProtoBuf.ProtoReader.NoteObject((obj = new global::Belsavel.Core.API.GetNewsMessage()), reader);
                }
                reader.SkipField();
            }
            if (((object)(obj) == null)) {
                global::ProtoBuf.ProtoReader.NoteObject((obj = new global::Belsavel.Core.API.GetNewsMessage()), reader);
            }
            return obj;
        }
        
        /// <summary>
        /// Has the same layout as the news message: a single nested request in field 1, written
        /// only when it is non-null.
        /// </summary>
        private static void Write(global::Belsavel.Core.API.GetReplayEventLeaderboardMessage obj, global::ProtoBuf.ProtoWriter writer) {
            if ((object)((object)(obj)).GetType() != (object)typeof(global::Belsavel.Core.API.GetReplayEventLeaderboardMessage)) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.API.GetReplayEventLeaderboardMessage), ((object)(obj)).GetType());
            }
            global::Belsavel.Core.API.RequestMessage requestMessage = obj.RequestMessage;
            if (((object)(requestMessage) != null)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(requestMessage, writer);
                Write(requestMessage, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        
        /// <summary>
        /// Differs from the news Read only in the type it creates and returns.
        /// </summary>
        private static global::Belsavel.Core.API.GetReplayEventLeaderboardMessage Read(global::Belsavel.Core.API.GetReplayEventLeaderboardMessage obj, global::ProtoBuf.ProtoReader reader) {
            int num;
            while (((num = reader.ReadFieldHeader()) > 0)) {
                switch (num) {
                    case 1:
                        if (((object)(obj) == null)) {
                            global::ProtoBuf.ProtoReader.NoteObject((obj = new global::Belsavel.Core.API.GetReplayEventLeaderboardMessage()), reader);
                        }
                        {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            global::Belsavel.Core.API.RequestMessage requestMessage = Read(obj.RequestMessage, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            if (((object)(requestMessage) != null)) {
                                obj.RequestMessage = requestMessage;
                            }
                        }
                        continue;
                }
                if (((object)(obj) == null)) {
                    global::ProtoBuf.ProtoReader.NoteObject((obj = new global::Belsavel.Core.API.GetReplayEventLeaderboardMessage()), reader);
                }
                reader.SkipField();
            }
            if (((object)(obj) == null)) {
                global::ProtoBuf.ProtoReader.NoteObject((obj = new global::Belsavel.Core.API.GetReplayEventLeaderboardMessage()), reader);
            }
            return obj;
        }
        
        /// <summary>
        /// Writes thirteen fields in number order. String fields are written only when non-null,
        /// and the integer and Boolean fields are always written.
        /// </summary>
        private static void Write(global::Belsavel.Core.GameContext.GiftMessage obj, global::ProtoBuf.ProtoWriter writer) {
            if ((object)((object)(obj)).GetType() != (object)typeof(global::Belsavel.Core.GameContext.GiftMessage)) {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Belsavel.Core.GameContext.GiftMessage), ((object)(obj)).GetType());
            }
            // Field 1 is the first string field. A null id writes nothing, so a reader leaves its
            // own value for this field unchanged.
            string giftId = obj.giftId;
            if (((object)(giftId) != null)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(giftId, writer);
            }
            // Field 2 is a varint flag that is present even when false, at two bytes.
            bool hasAcceptedGift = obj.hasAcceptedGift;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(hasAcceptedGift, writer);
            string senderAccountId = obj.senderAccountId;
            if (((object)(senderAccountId) != null)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(senderAccountId, writer);
            }
            string senderProfileId = obj.senderProfileId;
            if (((object)(senderProfileId) != null)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(senderProfileId, writer);
            }
            string senderName = obj.senderName;
            if (((object)(senderName) != null)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(senderName, writer);
            }
            // Fields 6 to 8 go out on every call, so zero values still cost two bytes each: one
            // header byte plus a zero varint byte.
            int itemId = obj.itemId;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(itemId, writer);
            int itemQuantity = obj.itemQuantity;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(itemQuantity, writer);
            int receivedTime = obj.receivedTime;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(receivedTime, writer);
            // Field 9 is placed between the Int32 fields 8 and 13 because the fields are written
            // in number order, not grouped by type.
            string senderAvatar = obj.senderAvatar;
            if (((object)(senderAvatar) != null)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(senderAvatar, writer);
            }
            // Field 10's header is (10 << 3) | 0 = 80, followed by a single 0 or 1 byte.
            bool fromRequest = obj.fromRequest;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(fromRequest, writer);
            // Fields 11 and 12 are strings that are omitted when null, like the other optional
            // sender strings.
            string senderFbuid = obj.senderFbuid;
            if (((object)(senderFbuid) != null)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(senderFbuid, writer);
            }
            string senderFBName = obj.senderFBName;
            if (((object)(senderFBName) != null)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(senderFBName, writer);
            }
            int senderLevel = obj.senderLevel;
            // Field 13's header is (13 << 3) | 0 = 104, which still fits in one byte. Field
            // numbers of 16 and above would need two header bytes.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(senderLevel, writer);
        }
    }
}
