/*
 * Protobuf message holding one array of long values, MaxExp, under tag 1.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core
{
    [Serializable]
    [ProtoContract]
    public class LevelScheduleMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public long[] MaxExp;
    }
}
