/*
 * Maps each stat key to that stat's values per subkey.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.UserStat
{
	[Serializable]
	[ProtoContractTemplate]
	public class SharedUserStatDictionaryMessage : ProtobufDictionary<string, UserStatSubkeyDictionaryMessage>
	{
	}
}
