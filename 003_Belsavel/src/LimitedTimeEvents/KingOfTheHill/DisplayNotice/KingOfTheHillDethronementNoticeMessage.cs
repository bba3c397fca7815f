/*
 * Display notice for a King of the Hill dethronement; it exposes its notice payload and, as a
 * fixed string, the full name of the view controller class that is meant to show it.
 */
using System;
using Belsavel.Core.Protobuf;
using Belsavel.DisplayNotice;
using ProtoBuf;

namespace Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice
{
    [Serializable]
    [ProtoContract]
    public class KingOfTheHillDethronementNoticeMessage : ProtobufMessage, INoticeMessage
    {
        [ProtoMember(1)]
        public DisplayNoticeMessage displayNotice;

        public DisplayNoticeMessage DisplayNotice { get { return displayNotice; } }
        public string ControllerNamespaceAndClassName { get { return "Belsavel.Game.LimitedTimeEvents.KingOfTheHill.KingOfTheHillNewKingViewController"; } }
    }
}
