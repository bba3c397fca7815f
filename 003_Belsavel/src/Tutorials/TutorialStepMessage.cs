/*
 * Protobuf tutorial step: id, delay in milliseconds, checkpoint flag, order, and its own action
 * messages in field 100.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Tutorials
{
	[Serializable]
	[ProtoContract]
	public class TutorialStepMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public int stepId;
		[ProtoMember(2)]
		public int delayMs;
		[ProtoMember(3)]
		public bool checkpoint;
		[ProtoMember(4)]
		public int order;
		[ProtoMember(100)]
		public TutorialActionMessage[] actions;
	}
}
