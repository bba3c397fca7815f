/*
 * Holds a single string-to-bool map under tag 1 and nothing else.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core
{
    [Serializable]
    [ProtoContract]
    public class AppVersionsMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public StringToBoolDictionaryMessage featureSupport;
    }
}
