/*
 * Defines a protobuf change event that carries request ids. Both constructors run the
 * parameterless one, so the required field 1 always holds a new ChangeEventMessage.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using Belsavel.Core.ChangeEvents;
using ProtoBuf;

namespace Belsavel.Game.ChangeEvents
{
/// <summary>
/// Reports accepted requests to the server.
/// </summary>
[ProtoContract]
public class ThirdPartyAcceptRequestChangeEventMessage : ProtobufMessage, IChangeEvent 
{
    [ProtoMember(1, Name="changeEventMessage", IsRequired = true)]
    public ChangeEventMessage ChangeEventMessage { get; private set; }
    [ProtoMember(2)] public List<string> requestIds; 

    public ThirdPartyAcceptRequestChangeEventMessage() 
    {
        ChangeEventMessage = new ChangeEventMessage();
    }
    
    public ThirdPartyAcceptRequestChangeEventMessage(List<string> requestIds) : this()
    {
        // Keeps the caller's list itself rather than a copy, so later edits to that list change
        // this message.
        this.requestIds = requestIds;
    }
}

}
