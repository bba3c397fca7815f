/*
 * Builds the API request whose only serialized member is a RequestMessage for the order board
 * ticket list call; the parameterless constructor is for deserialization and leaves RequestMessage
 * null.
 */
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.API
{
    [ProtoContract()]
    public class OrderBoardUpdateTicketsMessage : ProtobufMessage, IAPIRequest, ISerializableByteArray
    {
        public OrderBoardUpdateTicketsMessage() {}

        public OrderBoardUpdateTicketsMessage(bool blocking)
        {
            this.RequestMessage = new RequestMessage("getOrderBoardTicketList");
            this.RequestMessage.vsdrf = "patch2";

            // ct is set only for blocking requests; otherwise it keeps whatever value
            // RequestMessage's constructor gave it.
            if(blocking)
                this.RequestMessage.ct = "b";
        }

        [ProtoMember(1, IsRequired = true, Name="requestMessage", DataFormat = DataFormat.Default)]
        public RequestMessage RequestMessage
        {
          get;set;
        }
    }
}
