using System;
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.API
{
    /// <summary>
    /// Session the server opened for this client; its token goes back in RequestMessage.st.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class SessionMessage : ProtobufMessage
    {
        [ProtoMember(1)] public string token;
        [ProtoMember(2)] public long userId;
    }
}
