/*
 * A protobuf API request with its RequestMessage as required field 1, named "requestMessage", plus
 * a username and an int favorCost as fields 2 and 3.
 */
using System;
using Belsavel.Core.API;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Core
{
    [Serializable]
    [ProtoContract]
    public class EditUsernameMessage : ProtobufMessage, IAPIRequest
    {
        [ProtoMember(1, IsRequired = true, Name = "requestMessage")]
        public RequestMessage RequestMessage { get; set; }
        [ProtoMember(2)]
        public string username;
        [ProtoMember(3)]
        public int favorCost;
    }
}
