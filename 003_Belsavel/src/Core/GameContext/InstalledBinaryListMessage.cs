/*
 * Declares a message holding an id array and an int-to-int map named for user levels, under tags 1
 * and 2.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.GameContext
{
    [Serializable]
    [ProtoContract]
    public class InstalledBinaryListMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public int[] ids;
        [ProtoMember(2)]
        public IntToIntDictionaryMessage idToUserLevelMap;
    }
}
