/*
 * Holds the serialized third-party state: three string-to-int maps of send times per id, and a
 * list of redeem times.
 */
using System.Collections.Generic;
using Belsavel.Core.Protobuf;
using ProtoBuf;

namespace Belsavel.Game {

[System.Serializable]
[ProtoContract]
public class ThirdPartyUserDataMessage : ProtobufMessage 
{
    [ProtoMember(1)] public StringToIntDictionaryMessage invitationsSent;
	[ProtoMember(2)] public StringToIntDictionaryMessage giftRequestsSent;
	[ProtoMember(3)] public StringToIntDictionaryMessage giftsSent;
    [ProtoMember(4)] public List<int> giftRedeemHistory;
     
    /// <summary>
    /// Creates all four members, so a new instance has no null field for the manager to
    /// dereference.
    /// </summary>
    public ThirdPartyUserDataMessage() {
        invitationsSent = new StringToIntDictionaryMessage();
		giftRequestsSent = new StringToIntDictionaryMessage();
		giftsSent = new StringToIntDictionaryMessage(); 
        giftRedeemHistory = new List<int>(); 
    }
}

}
