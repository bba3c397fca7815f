/*
 * Serialized record pairing a numeric id and an item id with a name.
 */
using System;
using UnityEngine;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.CellBoard
{
	[Serializable, ProtoContract]
	public class CitizenMessage : ProtobufMessage
	{
		[ProtoMember(1)]
		public int id;

		[ProtoMember(2)]
		public int itemId;

		[ProtoMember(3)]
		public string name;
	}
}
