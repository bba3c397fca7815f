using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.PerformanceTracking.ChangeEvents
{
    /// <summary>
    /// Display-time statistics for one named dialog. The parameterless constructor is kept for the
    /// serializer, which builds instances without arguments.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class DialogShowTimeMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public string name;
        [ProtoMember(2)]
        public int shownCount;
        [ProtoMember(3)]
        public long avgTime;
        [ProtoMember(4)]
        public long maxTime;

        public DialogShowTimeMessage() {}

        public DialogShowTimeMessage(string name, int shownCount, long avgTime, long maxTime) : this()
        {
            this.name = name;
            this.shownCount = shownCount;
            this.avgTime = avgTime;
            this.maxTime = maxTime;
        }
    }
}
