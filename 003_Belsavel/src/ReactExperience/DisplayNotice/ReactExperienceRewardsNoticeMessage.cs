/*
 * A protobuf message type that declares no fields of its own.
 */
using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.ReactExperience.DisplayNotice
{
    [Serializable]
    [ProtoContract]
    public class ReactExperienceRewardsNoticeMessage : ProtobufMessage
    {
    }
}
