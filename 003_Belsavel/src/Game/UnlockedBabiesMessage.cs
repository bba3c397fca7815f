using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
    /// <summary>
    /// Message for baby that have been unlocked
    /// </summary>
    [System.Serializable]
    [ProtoContractTemplate]
    public class UnlockedBabiesMessage : ProtobufDictionary<int, UserBabyMessage> { }
}
