/*
 * Protobuf component that holds a list of item requirements; the list starts null, because the
 * field has no initializer.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.EntityComponentSystem
{
	[Serializable]
	[ProtoContract]
	public class ItemRequirementComponentMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public List<ItemRequirementMessage> requirements;
	}
}
