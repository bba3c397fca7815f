/*
 * A protobuf message holding one colour number as field 1, with a copy constructor that takes the
 * value from another message.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Game
{
    [Serializable]
    [ProtoContract]
    public class TilePrimaryPropertyMorphMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int color;

        public TilePrimaryPropertyMorphMessage() {}

        public TilePrimaryPropertyMorphMessage(TilePrimaryPropertyMorphMessage other) : this()
        {
            color = other.color;
        }
    }
}
