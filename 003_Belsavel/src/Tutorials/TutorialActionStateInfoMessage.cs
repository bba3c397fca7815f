/*
 * Protobuf animator target for a tutorial action: a state name, plus a parameter name with its
 * value held as a string.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Tutorials
{
	[Serializable]
	[ProtoContract]
	public class TutorialActionStateInfoMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public string stateName;
		[ProtoMember(2)]
		public string animatorParameter;
		[ProtoMember(3)]
		public string parameterValue;
	}
}
