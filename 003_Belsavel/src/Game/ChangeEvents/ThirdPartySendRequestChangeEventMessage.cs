/*
 * Defines a protobuf change event that names recipient ids and one int request item id, in the
 * same shape as the gift-sending event. Both constructors leave the required field 1 set to a new
 * ChangeEventMessage.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using Belsavel.Core.ChangeEvents;
using ProtoBuf;

namespace Belsavel.Game.ChangeEvents
{
[ProtoContract]
public class ThirdPartySendRequestChangeEventMessage : ProtobufMessage, IChangeEvent 
{
    [ProtoMember(1, Name="changeEventMessage", IsRequired = true)]
    public ChangeEventMessage ChangeEventMessage { get; private set; }
    [ProtoMember(2)] public List<string> fbuids; 
	[ProtoMember(3)] public int requestItemId;

    public ThirdPartySendRequestChangeEventMessage() 
    {
        ChangeEventMessage = new ChangeEventMessage();
    }
    
    public ThirdPartySendRequestChangeEventMessage(List<string> fbuids, int requestItemId) : this()
    {
        // Holds the caller's list itself rather than a copy.
        this.fbuids = fbuids;
		this.requestItemId = requestItemId;
    }
}

}
