/*
 * Maps each stat subkey to its numeric value for protobuf.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.UserStat
{
	[Serializable]
	[ProtoContractTemplate]
	public class UserStatSubkeyDictionaryMessage : ProtobufDictionary<string, long>
	{
	}
}
