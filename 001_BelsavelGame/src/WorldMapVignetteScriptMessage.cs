/*
 * A protobuf message for one vignette script entry: a character position code, a float delay and
 * the script text.
 */
using System;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoBuf.ProtoContract]
	public class WorldMapVignetteScriptMessage : ProtobufMessage
    {
		[ProtoBuf.ProtoMember(1)]
        public int characterPosition;

		[ProtoBuf.ProtoMember(2)]
		public float delay;
		
		[ProtoBuf.ProtoMember(3)]
		public string script;
	}
}
