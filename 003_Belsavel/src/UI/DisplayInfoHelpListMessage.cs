using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.UI
{
    [Serializable]
    [ProtoContract]
    public class DisplayInfoHelpListMessage : ProtobufList<StringToStringDictionaryMessage>
    {
    }
}
