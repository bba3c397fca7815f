/*
 * Describes a login as a protobuf message. The constructor names the method and marks the call
 * blocking. Every other field starts empty, false or zero and is written under its own fixed tag
 * once something fills it in.
 */
using System;
using ProtoBuf;
using Belsavel.Core.Protobuf;
using Belsavel.Core.SocialSignOn;

namespace Belsavel.Core.API
{
    /// <summary>
    /// The login request: device ids, device and client facts, and social sign-on ids
    /// (fields as GarnoLor.Login.cs writes them; filled by LoginMessageExtensions.Initialize).
    /// </summary>
    [Serializable]
    [ProtoContract]
    public class LoginMessage : ProtobufMessage, IAPIRequest, ISerializableByteArray
    {
        /// <summary>
        /// Tag 1 holds the envelope, as in the other request messages, but here it is not marked
        /// required.
        /// </summary>
        [ProtoMember(1)] public RequestMessage RequestMessage { get; set; }
        [ProtoMember(2)] public string udid;
        [ProtoMember(3)] public string openUdid;
        [ProtoMember(4)] public string asid;
        [ProtoMember(5)] public string adid;
        [ProtoMember(6)] public string uuid;
        [ProtoMember(7)] public string idfv;
        [ProtoMember(8)] public string idfa;
        [ProtoMember(9)] public bool tefa;
        [ProtoMember(10)] public string advertisingId;
        [ProtoMember(11)] public string sr;
        [ProtoMember(12)] public int points;
        [ProtoMember(13)] public string model;
        [ProtoMember(14)] public string osName;
        [ProtoMember(15)] public string osVersion;
        [ProtoMember(16)] public string clientVersion;
        [ProtoMember(17)] public string hw;
        [ProtoMember(18)] public string systemDataVersion;
        [ProtoMember(19)] public string systemDataPatchId;
        [ProtoMember(20)] public bool premium;
        [ProtoMember(21)] public string secret;
        [ProtoMember(22)] public string refId;
        [ProtoMember(23)] public string source;
        [ProtoMember(24)] public string loc;
        [ProtoMember(25)] public string lang;
        [ProtoMember(26)] public string m;
        [ProtoMember(27)] public string fbAttributionId;
        [ProtoMember(28)] public int bv;
        [ProtoMember(29)] public string profileId;
        [ProtoMember(30)] public string thirdPartyId;
        [ProtoMember(31)] public string thirdPartyToken;
        [ProtoMember(32)] public string q;
        /// <summary>
        /// Both nested messages stay null unless they are set, and protobuf-net writes nothing for
        /// a null member.
        /// </summary>
        [ProtoMember(33)] public StringToStringDictionaryMessage socialIds;
        [ProtoMember(34)] public SocialNetworkSignInParametersMessage signinParameters;
        [ProtoMember(35)] public float deviceSize;
        [ProtoMember(36)] public string serial;
        [ProtoMember(37)] public string cachedIdfv;
        [ProtoMember(38)] public string adAttributionDetails;
        [ProtoMember(39)] public string timeZone;
        /// <summary>
        /// Tag 40 is skipped between timeZone and this field. Tags, not field order, fix the wire
        /// layout, so existing numbers must not be changed or reused.
        /// </summary>
        [ProtoMember(41)] public string timeZoneOffset;

        public LoginMessage()
        {
            RequestMessage = new RequestMessage("login");
            // Setting ct to "b" makes RequestMessage.IsBlockingCall true for every login built
            // here.
            RequestMessage.ct = "b";
        }
    }
}
