using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
    /// <summary>
    /// Message for baby that have been acquired
    /// </summary>
    [System.Serializable]
    [ProtoContractTemplate]
    public class OwnedBabiesMessage : ProtobufDictionary<int, UserBabyMessage> { }
}
