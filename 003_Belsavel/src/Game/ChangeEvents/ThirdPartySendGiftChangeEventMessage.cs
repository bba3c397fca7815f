/*
 * Defines a protobuf change event with a list of recipient ids and one int gift item id. The
 * parameterless constructor, which the other constructor chains to, fills the required field 1.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using Belsavel.Core.ChangeEvents;
using ProtoBuf;

namespace Belsavel.Game.ChangeEvents
{
/// <summary>
/// Reports one gift item id sent to the listed friends.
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
        ChangeEventMessage = new ChangeEventMessage();
    }
    
    public ThirdPartySendGiftChangeEventMessage(List<string> fbuids, int giftItemId) : this()
    {
        // The caller's list is stored by reference, not copied, so later edits to it change this
        // message.
        this.fbuids = fbuids;
		this.giftItemId = giftItemId;
    }
}

}
