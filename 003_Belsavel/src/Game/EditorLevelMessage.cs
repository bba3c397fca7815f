/*
 * Stores a level editor's name and comments as a protobuf message; the copy constructor can share
 * both strings because .NET strings are immutable.
 */
using System;

namespace Belsavel.Game
{
    using ProtoBuf;
    using Belsavel.Core;
    using Belsavel.Core.Protobuf;

    [ProtoContract, Serializable]
    public class EditorLevelMessage : ProtobufMessage
    {
        [ProtoMember(1)] 
        public string name;

        [ProtoMember(2)] 
        public string comments;

        public EditorLevelMessage() { }

        public EditorLevelMessage(EditorLevelMessage other)
        {
            this.name = other.name;
            this.comments = other.comments;
        }
    }
}
