using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using Belsavel.Core.ChangeEvents;
using ProtoBuf;

namespace Belsavel.Game.ChangeEvents
{
/// <summary>
/// Reports one gift item id sent to the listed friends. The empty constructor is used for
/// deserialization.
/// </summary>
[ProtoContract]
public class ThirdPartySendGiftChangeEventMessage : ProtobufMessage, IChangeEvent 
{
    [ProtoMember(1, Name="changeEventMessage", IsRequired = true)]
    public ChangeEventMessage ChangeEventMessage { get; private set; }
    [ProtoMember(2)] public List<string> fbuids; 
	[ProtoMember(3)] public int giftItemId;

    public ThirdPartySendGiftChangeEventMessage() 
    {
    }
    
    public ThirdPartySendGiftChangeEventMessage(List<string> fbuids, int giftItemId) : this()
    {
        // Member 1 is required, so a message built for sending always has it filled.
        ChangeEventMessage = new ChangeEventMessage();
        this.fbuids = fbuids;
		this.giftItemId = giftItemId;
    }
}

}
