/*
 * Protobuf message carrying four string-to-string dictionary messages, one per tagged field.
 */
using System;
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	[Serializable]
	[ProtoBuf.ProtoContract]
	public class AnimationsMessage : ProtobufMessage
	{
		/// <summary>
		/// Tag numbers, not field names, identify each value in serialized data.
		/// </summary>
		[ProtoMember(1)]
		public StringToStringDictionaryMessage baby_quad;
		
		[ProtoMember(2)]
		public StringToStringDictionaryMessage standard_biped;
		
		[ProtoMember(3)]
		public StringToStringDictionaryMessage obstacle_gopher_recipe;

		[ProtoMember(4)]
		public StringToStringDictionaryMessage gopherObstacle;
	}
}
