/*
 * A protobuf message type for quest rewards that declares no fields.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

[Serializable]
[ProtoContract]
public class QuestRewardsMessage : ProtobufMessage
{
}
