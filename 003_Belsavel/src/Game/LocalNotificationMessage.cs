/*
 * Protobuf-serialisable record for one local notification, holding its id, type, interval,
 * priority and a list of text strings.
 */
using ProtoBuf;
using Belsavel.Core.Protobuf;
using System;
using System.Collections.Generic;

namespace Belsavel.Game
{
    [Serializable]
    [ProtoContract]
    public class LocalNotificationMessage : ProtobufMessage
    {
        /// <summary>
        /// Members are identified on the wire by these fixed field numbers, so renumbering them
        /// stops older serialised data from being read correctly.
        /// </summary>
        [ProtoMember(1)]
        public int notificationId;

        [ProtoMember(2)]
        public LocalNotificationType notificationType;

        [ProtoMember(3)]
        public int interval;

        [ProtoMember(4)]
        public int priority;

        [ProtoMember(5)]
        public List<string> texts;
    }
}
