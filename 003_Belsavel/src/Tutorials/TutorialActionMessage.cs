/*
 * Protobuf definition of one tutorial action: id, type string, delay in milliseconds, revert flag
 * and order, followed by optional detail blocks from field 100 on. TutorialActionCellInfo and
 * TutorialActionPositionInfo read cellInfo and positionInfo, and skip loading when theirs is null.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Tutorials
{
	[Serializable]
	[ProtoContract]
	public class TutorialActionMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public int actionId;
		[ProtoMember(2)]
		public string type;
		[ProtoMember(3)]
		public int delayMs;
		[ProtoMember(4)]
		public bool revertsOnEnded;
		[ProtoMember(5)]
		public int order;
		[ProtoMember(100)]
		public TutorialActionDialogInfoMessage dialogInfo;
		[ProtoMember(101)]
		public TutorialActionGameObjectInfoMessage gameObjectInfo;
		[ProtoMember(102)]
		public TutorialActionCellInfoMessage cellInfo;
		[ProtoMember(103)]
		public TutorialActionStateInfoMessage stateInfo;
		[ProtoMember(104)]
		public TutorialActionCraftInfoMessage craftInfo;
		[ProtoMember(105)]
		public TutorialActionPositionInfoMessage positionInfo;
	}
}
