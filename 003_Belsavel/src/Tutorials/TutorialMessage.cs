/*
 * Protobuf tutorial: its id, its steps, and an array of tutorial-level actions.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Tutorials
{
	[Serializable]
	[ProtoContract]
	public class TutorialMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public int tutorialId;
		[ProtoMember(2)]
		public TutorialStepMessage[] steps;
		[ProtoMember(3)]
		public TutorialActionMessage[] actions;
	}
}
