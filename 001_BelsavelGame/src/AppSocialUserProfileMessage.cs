/*
 * Protobuf record of one social-network profile: account, network, names, last-login age, level
 * and favor amount. Field 8 is declared out of order, but protobuf-net maps members by number, so
 * their position in the class does not matter.
 */
using ProtoBuf;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
    [ProtoContract]
    public class AppSocialUserProfileMessage : ProtobufMessage
    {
        [ProtoMember(1)]
        public bool isCurrentProfile;
        
        [ProtoMember(2)]
        public string accountId;
        
        [ProtoMember(3)]
        public string network;

        [ProtoMember(4)]
        public string networkDisplayName;

        [ProtoMember(8)]
        public int secsSinceLastLogin;

        [ProtoMember(5)]
        public string name;

        [ProtoMember(6)]
        public int level;

        [ProtoMember(7)]
        public int favorAmount;
    }
}
