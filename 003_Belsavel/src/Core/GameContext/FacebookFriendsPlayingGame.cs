using System;
using System.Collections.Generic;

namespace Belsavel.Core.GameContext
{
    /// <summary>
    /// The player's Facebook friends who play the game, from the "FacebookFriendsPlayingGame"
    /// game context property, by Facebook id.
    /// </summary>
    public class FacebookFriendsPlayingGame : GameContextModel<FacebookFriendPlayingGameDictionaryMessage>
    {
        private static FacebookFriendsPlayingGame _instance;
        public static FacebookFriendsPlayingGame Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new FacebookFriendsPlayingGame();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Null until the property arrives.
        /// </summary>
        public FacebookFriendPlayingGameDictionaryMessage FriendsPlayingGame
        {
            get { return Data; }
        }

        /// <summary>
        /// Up to max friends the checker allows a request to, in the order they were received.
        /// </summary>
        public List<FacebookFriendPlayingGameMessage> RequestableFriends(int max, Func<FacebookFriendPlayingGameMessage, bool> canSendRequest)
        {
            var friends = new List<FacebookFriendPlayingGameMessage>();
            if (Data == null || Data.data == null)
            {
                return friends;
            }
            foreach (var friend in Data.data.Values)
            {
                if (friends.Count >= max)
                {
                    break;
                }
                if (friend != null && (canSendRequest == null || canSendRequest(friend)))
                {
                    friends.Add(friend);
                }
            }
            return friends;
        }

        protected override void HandleOnDispose()
        {
            _instance = null;
            base.HandleOnDispose();
        }
    }
}
