/*
 * Groups a replay event's display data as three string-to-string dictionaries and two lists of
 * such dictionaries, under protobuf field numbers one to five.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.ReplayEvent
{
    [Serializable]
    [ProtoContract]
    public class ReplayEventDisplayInfoMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public StringToStringDictionaryMessage displayStrings;
        [ProtoMember(2)]
        public StringToStringDictionaryMessage iconNames;
        [ProtoMember(3)]
        public StringToStringDictionaryMessage images;
        [ProtoMember(4)]
        public ReplayEventDisplayInfoHelpListMessage tokenInfo;
        [ProtoMember(5)]
        public ReplayEventDisplayInfoHelpListMessage leaderboardInfo;
    }
}
