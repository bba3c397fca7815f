using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Tutorials
{
	[Serializable]
	[ProtoContract]
	public class TutorialListMessage : ProtobufList<TutorialMessage>
	{
	}
}
