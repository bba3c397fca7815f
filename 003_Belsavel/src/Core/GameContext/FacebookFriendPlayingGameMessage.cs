/*
 * Carries one friend's record as protobuf fields and exposes it through the IFBUserProfile
 * properties. Fbuid and Fullname return the stored fields directly, while PictureLink is built
 * from the id on each read through the shared FacebookHelper singleton.
 */
using System;
using UnityEngine;
using ProtoBuf;
using Belsavel.Core.Protobuf;
using Belsavel.Core.GameContext;
using Belsavel.Social;

namespace Belsavel.Core.GameContext
{
    [ProtoContract]
    [Serializable]
    public class FacebookFriendPlayingGameMessage : ProtobufMessage, IFBUserProfile
    {
        [ProtoMember(1)]
        public string fbuid;
        [ProtoMember(2)]
        public string fbName;
        [ProtoMember(3)]
        public int level;
        [ProtoMember(4)]
        public string profileId;
        /// <summary>
        /// The two send flags and profileId are exposed only as public fields, not through the
        /// profile properties.
        /// </summary>
        [ProtoMember(5)]
        public bool cantSendRequest;
        [ProtoMember(6)]
        public bool cantSendGift;

        public string Fbuid
        {
            get
            {
                return fbuid;
            }
        }

        public string Fullname
        {
            get
            {
                return fbName;
            }
        }

        public string PictureLink
        {
            get
            {
                // Has no ProtoMember attribute, so it is never stored; it is computed on every
                // read and asks for the "square" picture type.
                return Singleton<FacebookHelper>.Instance.GraphProfilePictureUrlForFbuid(Fbuid, "square");
            }
        }

        public int Level
        {
            get
            {
                return level;
            }
        }
    }
}
