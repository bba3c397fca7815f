/*
 * Protobuf record for one entry of a craft's parts list: an item id and its quantity.
 */
using Belsavel.Core.Protobuf;
using System;

namespace Belsavel.Crafting
{
  [ProtoBuf.ProtoContract]
  [Serializable]
  public class CraftPartMessage : ProtobufMessage
  {
    [ProtoBuf.ProtoMember(1)]
    public int itemId;
    [ProtoBuf.ProtoMember(2)]
    public int quantity;
  }
}
