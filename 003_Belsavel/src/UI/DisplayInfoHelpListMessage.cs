/*
 * Protobuf-serializable list of string-to-string dictionary messages; it adds no members.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.UI
{
    [Serializable]
    [ProtoContractTemplate]
    public class DisplayInfoHelpListMessage : ProtobufList<StringToStringDictionaryMessage>
    {
    }
}
