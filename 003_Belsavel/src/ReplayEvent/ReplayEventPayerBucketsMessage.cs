using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.ReplayEvent
{
    [Serializable]
    [ProtoContract]
    public class ReplayEventPayerBucketsMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int winMultiplier;
        [ProtoMember(2)]
        public int loseMultiplier;
        /// <summary>
        /// The tokens a replayed level places on new tiles: average plus or minus spread, each new
        /// tile taking one with the given probability (ReplayEventTokenManager.Setup).
        /// </summary>
        [ProtoMember(3)]
        public int tokenAverage;
        [ProtoMember(4)]
        public int tokenSpread;
        [ProtoMember(5)]
        public float tokenProbability;
    }
}
