/*
 * A protobuf message for a level's world map vignette: a level id, animation names and scripts.
 * The constructor creates animationNames but not scripts, which can stay null.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoBuf.ProtoContract]
	public class WorldMapVignetteMessage : ProtobufMessage
    {
		[ProtoBuf.ProtoMember(1)]
        public int levelId;

		[ProtoBuf.ProtoMember(2)]
		public List<string> animationNames;
		
		[ProtoBuf.ProtoMember(3)]
		public List<WorldMapVignetteScriptMessage> scripts;

		public WorldMapVignetteMessage()
		{
			animationNames = new List<string>();
		}
	}
}
