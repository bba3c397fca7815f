using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.API
{
    [Serializable]
    [ProtoContract]
    public class SetDeviceTokenMessage : ProtobufMessage
    {
    }
}
