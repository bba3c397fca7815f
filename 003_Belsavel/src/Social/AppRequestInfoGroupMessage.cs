/*
 * A protobuf message type that declares no members of its own.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Social
{
    [Serializable]
    [ProtoContract]
    public class AppRequestInfoGroupMessage : ProtobufMessage
    {
    }
}
