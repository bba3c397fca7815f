using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.PerformanceTracking.ChangeEvents
{
    /// <summary>
    /// Stall count plus float average, maximum and standard deviation for one sample.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class StallSampleMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int stalls;
        [ProtoMember(2)]
        public float stallsAvg;
        [ProtoMember(3)]
        public float stallsMax;
        [ProtoMember(4)]
        public float stallsStdDeviation;
    }
}
