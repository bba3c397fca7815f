/*
 * Serialized record of a held item: its item id, how many are held, and a name string in
 * lastGiftedName.
 */
using System;
using UnityEngine;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.CellBoard
{
	[Serializable, ProtoContract]
	public class UserItemMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public int itemId;

		[ProtoMember(2)]
		public int count;

		[ProtoMember(3)]
		public string lastGiftedName;

		public UserItemMessage()
			: base()
		{ }

		public UserItemMessage(int itemId, int count)
		{
			this.itemId = itemId;
			this.count = count;
		}
	}
}
