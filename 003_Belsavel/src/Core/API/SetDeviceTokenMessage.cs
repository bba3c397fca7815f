using System;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core.API
{
    [Serializable]
    [ProtoContract]
    public class SetDeviceTokenMessage : ProtobufMessage, IAPIRequest
    {
        /// <summary>
        /// The method name is fixed on construction. Only deviceToken is left to fill.
        /// </summary>
        public SetDeviceTokenMessage()
        {
            RequestMessage = new RequestMessage("setDeviceToken");
        }

        [ProtoMember(1, IsRequired = true, Name = "requestMessage")]
        public RequestMessage RequestMessage { get; set; }
        [ProtoMember(2)]
        public string deviceToken;
    }
}
