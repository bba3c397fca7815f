/*
 * A protobuf API request that carries only its required request header, which the constructor
 * names "unlockAllLevels".
 */
using ProtoBuf;

using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.Protobuf;

namespace Belsavel.Levels
{
    [ProtoContract]
    public class UnlockAllLevelsMessage : ProtobufMessage, IAPIRequest
    {
        public UnlockAllLevelsMessage()
		{
			this.RequestMessage = new RequestMessage("unlockAllLevels");
		}

        [ProtoMember(1, Name = "requestMessage", IsRequired = true)]
		public RequestMessage RequestMessage { get; set; }
    }
}
