/*
 * Protobuf string arrays of game object names, tags and layers that a tutorial action refers to.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Tutorials
{
	[Serializable]
	[ProtoContract]
	public class TutorialActionGameObjectInfoMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public string[] names;
		[ProtoMember(2)]
		public string[] tags;
		[ProtoMember(3)]
		public string[] layers;
	}
}
