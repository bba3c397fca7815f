using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.MysteryBox
{
    /// <summary>
    /// Per-user play counts, with free and paid kept apart, and the time of the last free play.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class MysteryBoxUserDataMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public long lastFreePlay;
        [ProtoMember(2)]
        public int numFreeTimesPlayed;
        [ProtoMember(3)]
        public int numPaidTimesPlayed;
    }
}
