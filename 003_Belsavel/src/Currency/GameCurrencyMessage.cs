/*
 * Protobuf description of one currency: its id, its name and a display image string, in fields 1
 * to 3.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Currency
{
    [Serializable]
    [ProtoContract]
    public class GameCurrencyMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int currencyId;
        [ProtoMember(2)]
        public string name;
        [ProtoMember(3)]
        public string displayImage;
    }
}
