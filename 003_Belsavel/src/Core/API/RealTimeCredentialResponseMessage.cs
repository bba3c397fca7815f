/*
 * Declares no fields of its own; the login response carries it at tag 2.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.API
{
    [Serializable]
    [ProtoContract]
    public class RealTimeCredentialResponseMessage : ProtobufMessage
    {
    }
}
