/*
 * Protobuf-serializable string-to-string dictionary; it declares no members, so all behaviour
 * comes from the generic base class.
 */
using ProtoBuf;
using System;
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.GameContext
{
    [ProtoContractTemplate]
    [Serializable]
    public class AppStringsMessage : ProtobufDictionary<string, string>
    {
    }
}
