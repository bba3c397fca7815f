using ProtoBuf;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;

namespace Belsavel.PerformanceTracking.ChangeEvents
{
    /// <summary>
    /// Protobuf field numbers are the wire format; keep them fixed when fields are added.
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class FPSSampleMessage : ProtobufMessage
    {
        /// <summary>
        /// Average FPS of samples
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public float fpsAvg = 0;
        /// <summary>
        /// Standard deviation of FPS samples
        /// </summary>
        [ProtoBuf.ProtoMember(2)]
        public float fpsStdDeviation = 0;
        /// <summary>
        /// Minimum FPS of samples
        /// </summary>
        [ProtoBuf.ProtoMember(3)]
        public float fpsMin = 0;
        /// <summary>
        /// Range of FPS buckets (start inclusive, end exclusive).
        /// If fpsBuckets = [0, 5, 10], then there are two buckets: [0, 5) and [5, 10)
        /// </summary>
        [ProtoBuf.ProtoMember(4)]
        public int[] fpsBuckets;
        /// <summary>
        /// Number of FPS samples that fell into a given bucket.
        /// </summary>
        [ProtoBuf.ProtoMember(5)]
        public int[] fpsBucketCounts;
        /// <summary>
        /// Time spent at that FPS rate, in seconds
        /// </summary>
        [ProtoBuf.ProtoMember(6)]
        public float[] fpsBucketTimes;

        [ProtoBuf.ProtoMember(7)]
        public float frameTimeAvg;
        [ProtoBuf.ProtoMember(8)]
        public float frameTimeMax;
        [ProtoBuf.ProtoMember(9)]
        public float frameTimeStdDeviation;
        [ProtoBuf.ProtoMember(10)]
        public float drawCallCount;
        [ProtoBuf.ProtoMember(11)]
        public float batchCount;
    }

    [ProtoContract()]
    [System.Serializable]
    public class LoadTimeEventMessage : ProtobufMessage
    {
        /// <summary>
        /// Identifies the type of change event this is used for.
        /// </summary>
        [ProtoMember(1)]
        public string identifier = null;

        /// <summary>
        /// Load time in milliseconds
        /// </summary>
        [ProtoMember(2)]
        public long loadTimeMS = 0;

        /// <summary>
        /// Indicates whether or not the load action timed out before completion
        /// </summary>
        [ProtoMember(3)]
        public bool timedOut = false;

        /// <summary>
        /// Whether or not this was the initial launch of the app.
        /// </summary>
        [ProtoMember(4)]
        public bool isFirstLaunch = false;

        /// <summary>
        /// Parameterless constructor used by deserialization.
        /// </summary>
        public LoadTimeEventMessage() {}

        public LoadTimeEventMessage(string id, long loadTime, bool timedOut, bool isFirstLaunch)
        {
            this.identifier = id;
            this.loadTimeMS = loadTime;
            this.timedOut = timedOut;
            this.isFirstLaunch = isFirstLaunch;
        }

        [ProtoMember(5)]
        public string subcategory;
        [ProtoMember(6)]
        public long loadTimeLaunchMS;
        [ProtoMember(7)]
        public long loadTimeLoadMS;
        [ProtoMember(8)]
        public long loadTimeLoginMS;
    }

    [ProtoContract()]
    public class PerformanceTrackingChangeEventMessage : ProtobufMessage, IChangeEvent, ISerializableByteArray
    {
        public PerformanceTrackingChangeEventMessage() {}

        public PerformanceTrackingChangeEventMessage(FPSSampleMessage fpsData, LoadTimeEventMessage[] loadTimeData)
        {
            // A fresh ChangeEventMessage is made here; the parameterless path leaves it null until
            // it is deserialized.
            this.ChangeEventMessage = new ChangeEventMessage();
            this.fpsSample = fpsData;
            this.loadTimes = loadTimeData;
        }

        [ProtoMember(1, Name = "changeEventMessage")]
        public ChangeEventMessage ChangeEventMessage { get; set; }

        [ProtoMember(2)]
        public FPSSampleMessage fpsSample = null;

        [ProtoMember(3)]
        public LoadTimeEventMessage[] loadTimes = null;

        [ProtoMember(4)]
        public DialogShowTimeMessage[] dialogTimes;
    }
}
