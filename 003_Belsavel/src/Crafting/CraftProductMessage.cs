/*
 * Protobuf record for a craft's output: the produced item id, its quantity and an xp amount.
 */
using Belsavel.Core.Protobuf;
using System;

namespace Belsavel.Crafting
{
  [ProtoBuf.ProtoContract]
  [Serializable]
  public class CraftProductMessage : ProtobufMessage
  {
    [ProtoBuf.ProtoMember(1)]
    public int itemId;
    [ProtoBuf.ProtoMember(2)]
    public int quantity;
    [ProtoBuf.ProtoMember(3)]
    public int xp;
  }
}
