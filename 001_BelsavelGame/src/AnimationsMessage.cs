/*
 * Holds five optional protobuf string-to-string dictionaries, each under its own field number from
 * 1 to 5. Every one starts null, so a reader must check whether a field is present before using
 * it.
 */
using System;
using Belsavel.Core.Protobuf;

using ProtoBuf;

namespace Belsavel.Game
{
	[ProtoContract(), Serializable()]
	public class AnimationsMessage : ProtobufMessage
	{
	
		[ProtoMember(1)]
		public StringToStringDictionaryMessage baby_quad = null;
		
		[ProtoMember(2)]
		public StringToStringDictionaryMessage standard_biped = null;
		
		[ProtoMember(3)]
		public StringToStringDictionaryMessage obstacle_gopher_recipe = null;
		
		[ProtoMember(4)]
		public StringToStringDictionaryMessage gopherObstacle = null;
		
		[ProtoMember(5)]
		public StringToStringDictionaryMessage obstacle_orangutan_recipe = null;

	}

}
