/*
 * Serializable dictionary mapping int keys to MetaWorldMessage world entries.
 */
using System;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{	
	[System.Serializable]
	[ProtoContractTemplate]
	public class WorldsMessage : ProtobufDictionary<int, MetaWorldMessage>
	{
	}
}
