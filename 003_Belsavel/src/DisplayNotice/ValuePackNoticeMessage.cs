/*
 * Protobuf message whose field 1 holds the display notice; it also names, by namespace and class
 * name, the controller that should present it.
 */
using System;
using ProtoBuf;
using Belsavel.Core.Protobuf;
using Belsavel.DisplayNotice;

namespace Belsavel.DisplayNotice
{
    [ProtoContract]
    [Serializable]
    public class ValuePackNoticeMessage : ProtobufMessage, INoticeMessage
    {
        [ProtoMember(1)]
        public DisplayNoticeMessage displayNotice;
        public ValuePackNoticeMessage() : base() { }
        public DisplayNoticeMessage DisplayNotice { get { return displayNotice; } }
        public string ControllerNamespaceAndClassName { get { return "Belsavel.Game.ValuePackViewController"; } }
    }
}
