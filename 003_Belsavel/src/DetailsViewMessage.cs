/*
 * Protobuf message pairing a text string with an image string for a details view.
 */
using ProtoBuf;
using Belsavel.Core.GameContext;
using System;

[ProtoContract]
[Serializable]
public class DetailsViewMessage : Belsavel.Core.Protobuf.ProtobufMessage
{
    [ProtoMember(1)]
    public string text;
    [ProtoMember(2)]
    public string image;
}
