using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.LimitedTimeSpaces
{
    /// <summary>
    /// Protobuf list of LimitedTimeSpaceMessage entries; it adds no members of its own.
    /// </summary>
    [Serializable]
    [ProtoContractTemplate]
    public class LimitedTimeSpaceListMessage : ProtobufList<LimitedTimeSpaceMessage>
    {
    }
}
