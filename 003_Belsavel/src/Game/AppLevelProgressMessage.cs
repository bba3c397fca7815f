/*
 * Wraps shared level progress as a protobuf message behind the level progress interface; the
 * constructor makes levelProgress non-null on each new instance.
 */
using System;

namespace Belsavel.Game
{
    using ProtoBuf;
    using Belsavel.Core;
    using Belsavel.Core.Protobuf;
    using Belsavel.Levels;

    [ProtoContract, Serializable]
    public class AppLevelProgressMessage : ProtobufMessage, ILevelProgressMessage
    {
        [ProtoMember(1)]
        public LevelProgressMessage levelProgress;

        public AppLevelProgressMessage() 
        {
            this.levelProgress = new LevelProgressMessage();
        }

        public LevelProgressMessage LevelProgress { get { return levelProgress; } }
    }
}
