using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.UserStat
{
	[Serializable]
	[ProtoContract]
	public class UserStatSubkeyDictionaryMessage : ProtobufDictionary<string, long>
	{
	}
}
