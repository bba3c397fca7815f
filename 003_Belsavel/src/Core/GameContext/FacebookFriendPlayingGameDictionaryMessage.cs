/*
 * Protobuf-serializable dictionary from string keys to friend records of type
 * FacebookFriendPlayingGameMessage; it declares no members of its own.
 */
using ProtoBuf;
using System;
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.GameContext
{
    [ProtoContractTemplate]
    [Serializable]
    public class FacebookFriendPlayingGameDictionaryMessage : ProtobufDictionary<String, FacebookFriendPlayingGameMessage>
    {
    }
}
