/*
 * Protobuf message reporting frame-rate average and deviation, zoom level and sample count. Each
 * field is a plain int next to the shared header.
 */
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.ChangeEvents
{
    [ProtoContract]
    public class DevicePerformanceStatsChangeEventMessage : ProtobufMessage, IChangeEvent
    {
        /// <summary>
        /// Header created here; the stats fields start at 0 until the caller fills them.
        /// </summary>
        public DevicePerformanceStatsChangeEventMessage() { ChangeEventMessage = new ChangeEventMessage(); }

        [ProtoMember(1, Name = "changeEventMessage", IsRequired = true)]
        public ChangeEventMessage ChangeEventMessage { get; internal set; }
        
        [ProtoMember(2)]
        public int averageFrameRate;
        
        [ProtoMember(3)]
        public int frameRateDeviation;
        
        [ProtoMember(4)]
        public int zoomLevel;
        
        [ProtoMember(5)]
        public int numberOfSamples;
    }
}
