/*
 * Serializable protobuf record describing one craft: its product, required parts, costs, level
 * gates, maturity and release window. Every field carries an explicit protobuf tag from 1 to 17,
 * and existing serialized data is read back by those numbers, so a tag must not be reused or
 * renumbered. Instances sort by minLevel first, then by craftId.
 */
using Belsavel.Core.Protobuf;
using System;
using System.Collections.Generic;

namespace Belsavel.Crafting
{
  [ProtoBuf.ProtoContract]
  [Serializable]
  public class CraftMessage : ProtobufMessage, IComparable
  {
    [ProtoBuf.ProtoMember(1)]
    public int craftId;
    [ProtoBuf.ProtoMember(2)]
    public CraftProductMessage product;
    [ProtoBuf.ProtoMember(3)]
    public List<CraftPartMessage> parts = new List<CraftPartMessage>();
    [ProtoBuf.ProtoMember(4)]
    public string name;
    [ProtoBuf.ProtoMember(5)]
    public string detail;
    [ProtoBuf.ProtoMember(6)]
    public int minLevel;
    [ProtoBuf.ProtoMember(7)]
    public int maturity;
    [ProtoBuf.ProtoMember(8)]
    public int fertilizeCost;
    [ProtoBuf.ProtoMember(9)]
    public int cost;
    [ProtoBuf.ProtoMember(10)]
    public int favorCost;
    [ProtoBuf.ProtoMember(11)]
    public long releaseStartTime;
    [ProtoBuf.ProtoMember(12)]
    public long releaseEndTime;
    [ProtoBuf.ProtoMember(13)]
    public bool isLimitedTimeCraft;
    [ProtoBuf.ProtoMember(14)]
    public int minVisibleLevel;
    [ProtoBuf.ProtoMember(15)]
    public bool lockedByTask;

    /// <summary>
    /// The cast makes a non-CraftMessage argument throw InvalidCastException, and a null argument
    /// throws NullReferenceException when its minLevel is read. Example: minLevel 3 against 5 gives
    /// a negative result, while equal minLevel 4 with craftId 10 against 7 gives a positive one.
    /// </summary>
    public int CompareTo(object obj)
    {
      CraftMessage craftMessage = (CraftMessage) obj;
      int comparison = this.minLevel.CompareTo(craftMessage.minLevel);
      if (comparison != 0)
        return comparison;
      return this.craftId.CompareTo(craftMessage.craftId);
    }

    [ProtoBuf.ProtoMember(16)]
    public Belsavel.Currency.GameCurrencyAmountGroupMessage currencyCostGroupMessage;
    [ProtoBuf.ProtoMember(17)]
    public Belsavel.Currency.GameCurrencyAmountGroupMessage fertilizeCurrencyCostGroupMessage;
  }
}
