/*
 * A fixed snapshot of another user's id, name, Facebook id and level. It can be built from a
 * ForeignUserInfoMessage, from a UserInfo or from plain values, and it can be turned back into a
 * message. A null source leaves the defaults: id 0, a null name and a null Facebook id, and level
 * 0. The Name property gives the local user's current name instead of the stored one when the ids
 * match.
 */
using Belsavel.Core;
using S8Debug = Belsavel.Core.S8Debug;

namespace Belsavel.Social
{
    public class ForeignUserInfo
    {
        private long _userId;
        private string _name;
        
        private string _fbuid;
        private int _level;

        public ForeignUserInfo(ForeignUserInfoMessage userInfoMessage)
        {
            // With a null message every field keeps its default value.
            if (userInfoMessage != null)
            {
                _userId = userInfoMessage.userId;
                _name = userInfoMessage.name;
                _fbuid = userInfoMessage.fbuid;
                _level = userInfoMessage.level;
            }
        }

        public ForeignUserInfo(UserInfo userInfo)
        {
            if (userInfo != null)
            {
                _userId = userInfo.Id;
                _name = userInfo.Name;
                _fbuid = userInfo.FacebookId;
                _level = userInfo.Level;
            }
        }

        public ForeignUserInfo(long userId, string name, string fbuid, int level)
        {
            _userId = userId;
            _name = name;
            _fbuid = fbuid;
            _level = level;
        }

        public long UserId
        {
            get { return _userId; }
        }

        public string Name
        {
            get
            {
                // Checked on every read, so a change to the local user's name shows up without
                // rebuilding this object.
                if (UserId == UserInfo.Instance.Id)
                {
                    return UserInfo.Instance.Name;
                }
                return _name;
            }
        }

        public string Fbuid
        {
            get { return _fbuid; }
        }

        public int Level
        {
            get { return _level; }
        }

        public ForeignUserInfoMessage Message()
        {
            // Uses the stored name, so the message can differ from what Name returns for the local
            // user.
            return new ForeignUserInfoMessage()
            {
                userId = _userId,
                name = _name,
                fbuid = _fbuid,
                level = _level
            };
        }
    }
}
