/*
 * Protobuf response to social sign-in holding a string-to-string map in field 1, which is null
 * when absent.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.SocialSignOn
{
    [Serializable]
    [ProtoContract]
    public class SocialSignInResponseMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public StringToStringDictionaryMessage socialIdsWithSocialAccount;
    }
}
