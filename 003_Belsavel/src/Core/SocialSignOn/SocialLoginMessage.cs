/*
 * Empty protobuf contract that serializes no fields of its own.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.SocialSignOn
{
    [Serializable]
    [ProtoContract]
    public class SocialLoginMessage : ProtobufMessage
    {
    }
}
