/*
 * Protobuf list of TutorialMessage entries, declared with ProtoContractTemplate on a ProtobufList
 * base.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Tutorials
{
	[Serializable]
	[ProtoContractTemplate]
	public class TutorialListMessage : ProtobufList<TutorialMessage>
	{
	}
}
