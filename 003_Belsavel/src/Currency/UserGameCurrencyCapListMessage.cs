using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Currency
{
    [Serializable]
    [ProtoContract]
    public class UserGameCurrencyCapListMessage : ProtobufList<UserGameCurrencyCapMessage>
    {
    }
}
