/*
 * Declares a serializable protobuf dictionary type that maps int keys to object values.
 */
using Belsavel.Core.Protobuf;
using System;

namespace Belsavel.Crafting
{
  [ProtoContractTemplate(true)]
  [Serializable]
  public class CraftDictionaryMessage : ProtobufDictionary<int, object>
  {
  }
}
