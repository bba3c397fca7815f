/*
 * Protobuf record of another player: user id, display name, the fbuid string and level, in fields
 * 1 to 4.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Social
{
    [Serializable]
    [ProtoContract]
    public class ForeignUserInfoMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public long userId;
        [ProtoMember(2)]
        public string name;
        [ProtoMember(3)]
        public string fbuid;
        [ProtoMember(4)]
        public int level;
    }
}
