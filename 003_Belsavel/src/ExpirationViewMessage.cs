/*
 * Protobuf message for an expiration view: image and text, plus reward-skip and show flags.
 */
using ProtoBuf;
using Belsavel.Core.GameContext;
using System;

[ProtoContract]
[Serializable]
public class ExpirationViewMessage : Belsavel.Core.Protobuf.ProtobufMessage
{
    /// <summary>
    /// The field numbers for image and text are the reverse of those in DetailsViewMessage.
    /// </summary>
    [ProtoMember(1)]
    public string image;
    [ProtoMember(2)]
    public string text;
    [ProtoMember(3)]
    public bool skipReward;
    [ProtoMember(4)]
    public bool showExpirationView;
}
