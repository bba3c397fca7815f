using System;
using ProtoBuf;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.API
{
    /// <summary>
    /// Envelope carried as field 1 of every request message: method name, client version and OS,
    /// session token, call type ("b" = blocking), retry count and the piggy-backed change events.
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class RequestMessage : ProtobufMessage
    {
        [ProtoMember(1)] public string method;
        [ProtoMember(2)] public string cv;
        [ProtoMember(3)] public string osName;
        [ProtoMember(4)] public string st;
        [ProtoMember(5)] public string ct;
        [ProtoMember(6)] public string vsdrf;
        [ProtoMember(7)] public long requestTime;
        [ProtoMember(8)] public int numConnectionErrors;
        [ProtoMember(9)] public ChangeEventMessageList changeEventMessageList;

        public RequestMessage()
        {
        }

        public RequestMessage(string method)
        {
            this.method = method;
        }

        public bool IsBlockingCall
        {
            get { return ct == "b"; }
        }
    }
}
