/*
 * Protobuf-serialized user record combining general user info, puzzle-specific info, a
 * declined-connect counter and third-party data. Only the first two are exposed through read-only
 * interface properties.
 */
using UnityEngine;

using Belsavel.Core.Protobuf;
using Belsavel.Core.GameContext;

namespace Belsavel.Game
{
    [System.SerializableAttribute()]
    [ProtoBuf.ProtoContract()]
    public class AppUserInfoMessage : ProtobufMessage, IPuzzleUserInfoMessage, IUserInfoMessage
    {   
        /// <summary>
        /// Tags 1 to 4 identify fields on the wire, so changing or reusing them would break reading
        /// previously serialized data.
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public global::Belsavel.Core.GameContext.UserInfoMessage userInfo;

        [ProtoBuf.ProtoMember(2)]
        public global::Belsavel.Core.GameContext.PuzzleUserInfoMessage puzzleUserInfo;

        [ProtoBuf.ProtoMember(3)]
        public int numberOfTimesDeclinedFBConnect;

        [ProtoBuf.ProtoMember(4)]
        public ThirdPartyUserDataMessage thirdPartyUserData;

        /// <summary>
        /// Only thirdPartyUserData is created here; userInfo and puzzleUserInfo stay null until
        /// they are assigned or deserialized.
        /// </summary>
        public AppUserInfoMessage()
        {
            thirdPartyUserData = new ThirdPartyUserDataMessage();
        }

        public global::Belsavel.Core.GameContext.UserInfoMessage UserInfo
        {
            get { return userInfo;  }
        }
        
        public global::Belsavel.Core.GameContext.PuzzleUserInfoMessage PuzzleUserInfo
        {
            get { return puzzleUserInfo; }
        }
    }
}
