/*
 * Carries three strings for a reward view: a hint, an image and text.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

[Serializable]
[ProtoContract]
public class RewardViewMessage : ProtobufMessage
{
	[ProtoMember(1)]
	public string hint;
	[ProtoMember(2)]
	public string image;
	[ProtoMember(3)]
	public string text;
}
