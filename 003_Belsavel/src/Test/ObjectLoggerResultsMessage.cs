/*
 * Protobuf record of six counts: game objects, running animations, mesh renderers, sprite
 * renderers, Update calls and FixedUpdate calls, in fields 1 to 6.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Test
{
    [Serializable]
    [ProtoContract]
    public class ObjectLoggerResultsMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int numGameObjects;
        [ProtoMember(2)]
        public int numRunningAnimations;
        [ProtoMember(3)]
        public int numMeshRenderers;
        [ProtoMember(4)]
        public int numSpriteRenderers;
        [ProtoMember(5)]
        public int numUpdates;
        [ProtoMember(6)]
        public int numFixedUpdates;
    }
}
