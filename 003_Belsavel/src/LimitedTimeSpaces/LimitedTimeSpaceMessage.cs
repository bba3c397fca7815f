using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.LimitedTimeSpaces
{
    /// <summary>
    /// One time-bounded space with long start and end times, a level gate, and a background prefab
    /// and position.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class LimitedTimeSpaceMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int id;
        [ProtoMember(2)]
        public long startTime;
        [ProtoMember(3)]
        public long endTime;
        [ProtoMember(4)]
        public int minLevel;
        [ProtoMember(5)]
        public string backgroundPrefabName;
        [ProtoMember(6)]
        public Vector3Message backgroundServerPosition;
    }
}
