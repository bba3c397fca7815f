/*
 * Protobuf record of a price that combines coin and favor amounts, item parts and a currency
 * amount group, with tags 1 to 4 fixing its wire layout.
 */
using Belsavel.Core.Protobuf;
using Belsavel.Items;
using System;

namespace Belsavel.Currency
{
  [ProtoBuf.ProtoContract]
  [Serializable]
  public class CostMessage : ProtobufMessage
  {
    [ProtoBuf.ProtoMember(1)]
    public int coinCost;
    [ProtoBuf.ProtoMember(2)]
    public int favorCost;
    [ProtoBuf.ProtoMember(3)]
    public ItemPartMessage[] items;

    [ProtoBuf.ProtoMember(4)]
    public GameCurrencyAmountGroupMessage currencyAmountGroup;
  }
}
