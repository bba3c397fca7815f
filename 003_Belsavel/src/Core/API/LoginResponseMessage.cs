using System;
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.API
{
    /// <summary>
    /// Return message of a login (GarnoLor.Login.cs): which social networks already have an account.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class LoginResponseMessage : ProtobufMessage
    {
        [ProtoMember(1)] public StringToStringDictionaryMessage socialIdsWithSocialAccount;
        [ProtoMember(2)] public RealTimeCredentialResponseMessage realTimeCredential;
    }
}
