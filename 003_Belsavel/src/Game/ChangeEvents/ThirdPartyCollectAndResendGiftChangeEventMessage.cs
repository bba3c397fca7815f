/*
 * Defines a protobuf change event that pairs gift ids with a string-to-int map. The map travels
 * wrapped in a StringToIntDictionaryMessage because field 3 is typed as that message, not as a
 * bare dictionary.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using Belsavel.Core.ChangeEvents;
using ProtoBuf;

namespace Belsavel.Game.ChangeEvents
{
[ProtoContract]
public class ThirdPartyCollectAndResendGiftChangeEventMessage : ProtobufMessage, IChangeEvent 
{
    [ProtoMember(1, Name="changeEventMessage", IsRequired = true)]
    public ChangeEventMessage ChangeEventMessage { get; private set; }
    [ProtoMember(2)] public List<string> giftIds; 
	[ProtoMember(3)] public StringToIntDictionaryMessage fbuidToGiftItemIdMap;

    public ThirdPartyCollectAndResendGiftChangeEventMessage() 
    {
        ChangeEventMessage = new ChangeEventMessage();
    }
    
    public ThirdPartyCollectAndResendGiftChangeEventMessage(List<string> giftIds, Dictionary<string,int> fbuidToGiftItemIdMap) : this()
    {
        this.giftIds = giftIds;
		// Wraps rather than copies: the caller's dictionary becomes the wrapper's data, so later
		// edits to it show up here.
		this.fbuidToGiftItemIdMap = new StringToIntDictionaryMessage();
		this.fbuidToGiftItemIdMap.data = fbuidToGiftItemIdMap;
    }
}

}
