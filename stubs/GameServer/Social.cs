// Game server stand-in: the other players (data/players/<id>/*.json), Facebook friends and their scores, gifts and
// requests between players, and social sign-on (a player's Facebook id ties that social id to the player).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Belsavel.Core.API;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Core.SocialSignOn;
using Belsavel.Game;
using Belsavel.Game.ChangeEvents;
using Belsavel.Levels;

namespace GameServerStandIn
{
    public partial class GameServer
    {
        private readonly List<PlayerState> _players = new List<PlayerState>();

        /// <summary>
        /// Device id (the login's asid) to the id of the player a social sign-in switched that device to.
        /// </summary>
        private readonly Dictionary<string, int> _devices = new Dictionary<string, int>();

        /// <summary>
        /// The player of the data files, then each folder of data/players: a player whose models are the data
        /// files' with those the folder gives in their place.
        /// </summary>
        private void JoinPlayers(string dataDirectory)
        {
            _players.Add(Player);
            Player.Community = _players;
            var folder = Path.Combine(dataDirectory, "players");
            foreach (var directory in Directory.Exists(folder) ? Directory.GetDirectories(folder).OrderBy(d => d, StringComparer.Ordinal).ToArray() : new string[0])
            {
                var player = new PlayerState(Data) { Community = _players };
                var own = new GameData(directory);
                foreach (var key in own.Keys)
                {
                    player.SetModel(key, own.Build(key));
                }
                // The levels its own progress opens.
                player.UnlockLevels();
                _players.Add(player);
            }
        }

        /// <summary>
        /// The current player, as the server stand-in makes it, and the player of each device that switched (a test puts
        /// back the player it started with).
        /// </summary>
        public void SwitchPlayer(int id)
        {
            Player = _players.First(p => p.UserInt("id") == id);
            foreach (var device in _devices.Keys.ToList())
            {
                _devices[device] = id;
            }
        }

        /// <summary>
        /// The player a device logs in as: the one a social sign-in last switched it to, else the data files' player.
        /// </summary>
        private PlayerState PlayerOfDevice(string device)
        {
            int id;
            return device != null && _devices.TryGetValue(device, out id) ? _players.First(p => p.UserInt("id") == id) : _players[0];
        }

        /// <summary>
        /// A player made anew from the data files takes the place of the data files' player among the players and
        /// becomes the current one (a test starts with a player of its own).
        /// </summary>
        public void ReplacePlayer(PlayerState player)
        {
            lock (_lock)
            {
                player.Community = _players;
                _players[0] = player;
                Player = player;
            }
        }

        private static string FacebookIdIn(StringToStringDictionaryMessage socialIds)
        {
            string id = null;
            if (socialIds != null && socialIds.data != null)
            {
                socialIds.data.TryGetValue("facebook", out id);
            }
            return id;
        }

        /// <summary>
        /// The profile of another player the social id is tied to; none when it is free or the current player's.
        /// </summary>
        private void AnswerSocialUserProfile(SocialUserProfileRequestMessage request, ResponseMessage response)
        {
            var reply = new SocialUserProfileResponseMessage();
            var tied = Player.WithFacebookId(FacebookIdIn(request.socialIds));
            if (tied != null && tied != Player)
            {
                reply.socialUserProfile = ProfileOf(tied);
            }
            response.callResult.returnMessage = new SelfDescribingProtobufMessage(reply);
        }

        private static SelfDescribingProtobufMessage ProfileOf(PlayerState player)
        {
            return new SelfDescribingProtobufMessage(new AppSocialUserProfileMessage
            {
                accountId = player.UserInt("id").ToString(), network = "facebook", networkDisplayName = "Facebook",
                name = player.UserName, level = player.UserInt("level"), favorAmount = player.UserInt("favorAmount"),
                secsSinceLastLogin = (int) Math.Max(0, PlayerState.UnixTime - player.LastPlayed),
            });
        }

        /// <summary>
        /// Signing out of the request's social id keeps the device on the player the id is tied to, the device's own (signing
        /// in again finds it): nobody is transferred or reloaded, and the attempt names that player as the one kept. False
        /// when the id is tied to no player of this device.
        /// </summary>
        private bool AnswerSocialSignOut(bool attempt, StringToStringDictionaryMessage socialIds, ResponseMessage response)
        {
            var tied = Player.WithFacebookId(FacebookIdIn(socialIds));
            if (tied != Player)
            {
                return false;
            }
            response.callResult.returnMessage = attempt
                ? new SelfDescribingProtobufMessage(new SocialSignOutAttemptResponseMessage { userWillGetTransferred = false, guestUserProfile = ProfileOf(tied) })
                : new SelfDescribingProtobufMessage(new SocialSignOutResponseMessage { userReloaded = false });
            return true;
        }

        /// <summary>
        /// Signs in with the social id: the player it is tied to becomes the device's (a new session, all its models, as
        /// a login gives; the device's next logins are that player's); a free id is tied to the current player.
        /// </summary>
        private void AnswerSocialSignIn(SocialSignInMessage request, ResponseMessage response, ISet<string> changed)
        {
            var facebookId = FacebookIdIn(request.loginMessage != null ? request.loginMessage.socialIds : null);
            var tied = Player.WithFacebookId(facebookId);
            if (tied != null && tied != Player)
            {
                Log(string.Format("social sign-in: player {0} -> {1}", Player.UserInt("id"), tied.UserInt("id")));
                _devices[request.loginMessage.asid] = tied.UserInt("id");
                Player = tied;
                // As a login of that player: its pending notices (a daily bonus's gems granted) go out with it, once.
                Player.StartSession();
                Player.GrantDailyBonuses();
                foreach (var key in Data.Keys.Where(k => k != "MaintenanceNotices"))
                {
                    AddModel(response, key, Player.Model(key));
                }
                Player.NoticesSent();
                changed.Clear();
            }
            else if (facebookId != null)
            {
                Player.FacebookId = facebookId;
                changed.Add("UserInfo");
            }
            response.callResult.returnMessage = new SelfDescribingProtobufMessage(new SocialSignInResponseMessage { socialIdsWithSocialAccount = SocialIdsOf(Player) });
        }

        private static StringToStringDictionaryMessage SocialIdsOf(PlayerState player)
        {
            var ids = new StringToStringDictionaryMessage();
            if (!string.IsNullOrEmpty(player.FacebookId))
            {
                ids.data["facebook"] = player.FacebookId;
            }
            return ids;
        }

        /// <summary>
        /// The friends who play (the client names its Facebook friends in FacebookUpdateGameFriendsMessage) and their
        /// furthest levels and scores, from those friends' players.
        /// </summary>
        private void AnswerFriends(object request, ISet<string> changed)
        {
            var update = request as FacebookUpdateGameFriendsMessage;
            if (update != null)
            {
                Player.GameFriends.Clear();
                using (var json = JsonDocument.Parse(string.IsNullOrEmpty(update.facebookGameFriends) ? "{}" : update.facebookGameFriends))
                {
                    JsonElement data;
                    if (json.RootElement.TryGetProperty("data", out data))
                    {
                        foreach (var friend in data.EnumerateArray())
                        {
                            Player.GameFriends[friend.GetProperty("id").GetString()] = friend.GetProperty("name").GetString();
                        }
                    }
                }
            }
            var playing = new FacebookFriendPlayingGameDictionaryMessage();
            var leaderboard = new LevelsLeaderboardMessage { creationTime = (int) PlayerState.UnixTime, friends = new LevelsLeaderboardFriendMapMessage(), progress = new LevelsLeaderboardLevelMapMessage() };
            foreach (var friend in Player.GameFriends)
            {
                var player = Player.WithFacebookId(friend.Key);
                if (player == null)
                {
                    continue;
                }
                var scores = player.HighScores();
                playing.data[friend.Key] = new FacebookFriendPlayingGameMessage { fbuid = friend.Key, fbName = friend.Value, level = player.UserInt("level"), profileId = player.UserInt("id").ToString() };
                leaderboard.friends.data[friend.Key] = new LevelsLeaderboardFriendMessage { furthestLevel = player.FurthestLevel() };
                foreach (var score in scores)
                {
                    object level;
                    if (!leaderboard.progress.data.TryGetValue(score.Key, out level))
                    {
                        level = new LevelsLeaderboardLevelMessage { scores = new StringToIntDictionaryMessage() };
                        leaderboard.progress.data[score.Key] = level;
                    }
                    ((LevelsLeaderboardLevelMessage) level).scores.data[friend.Key] = score.Value;
                }
            }
            Player.SetModel("FacebookFriendsPlayingGame", playing);
            Player.SetModel("Leaderboard", leaderboard);
            changed.Add("FacebookFriendsPlayingGame");
            changed.Add("Leaderboard");
        }
    }

    public partial class PlayerState
    {
        internal List<PlayerState> Community;

        /// <summary>
        /// Facebook id to name of the friends who play the game, as the client last named them.
        /// </summary>
        public readonly Dictionary<string, string> GameFriends = new Dictionary<string, string>();

        public string FacebookId
        {
            get { return (string) MessageBuilder.GetMember(UserInfo, "facebookId"); }
            set { MessageBuilder.SetMember(UserInfo, "facebookId", value); }
        }

        private readonly long _started = UnixTime;

        /// <summary>
        /// When the player last played: the time the server last told them (UserInfo's serverTime, renewed as their info
        /// goes out). A data file's time below RelativeTimeLimit counts from the server's start.
        /// </summary>
        internal long LastPlayed
        {
            get
            {
                long time = UserInt("serverTime");
                return Math.Abs(time) < RelativeTimeLimit ? _started + time : time;
            }
        }

        internal void SetModel(string key, object model)
        {
            _models[key] = model;
        }

        internal PlayerState WithFacebookId(string facebookId)
        {
            return string.IsNullOrEmpty(facebookId) || Community == null ? null : Community.FirstOrDefault(p => p.FacebookId == facebookId);
        }

        /// <summary>
        /// Level to high score, for the levels this player has won.
        /// </summary>
        internal Dictionary<int, int> HighScores()
        {
            var scores = new Dictionary<int, int>();
            var progress = Dictionary(PuzzleUserInfo, "levelProgress");
            foreach (var level in progress == null ? new object[0] : progress.Keys.Cast<object>().Where(l => Stars(Convert.ToInt32(l)) > 0).ToArray())
            {
                var entry = progress[level];
                var inner = MessageBuilder.GetMember(entry, "levelProgress") ?? entry;
                scores[Convert.ToInt32(level)] = Convert.ToInt32(MessageBuilder.GetMember(inner, "highScore") ?? 0);
            }
            return scores;
        }

        /// <summary>
        /// The highest level open to this player on the map: the event worlds' (ids above 2000, as the game counts them) are not on it.
        /// </summary>
        internal int FurthestLevel()
        {
            var progress = Dictionary(PuzzleUserInfo, "levelProgress");
            var levels = progress == null ? new int[0] : progress.Keys.Cast<object>().Select(Convert.ToInt32);
            var eventLevels = Model<WorldsMessage>("Worlds").data.Keys.Where(world => world > 2000).SelectMany(LevelsInWorld);
            return levels.Except(eventLevels).DefaultIfEmpty().Max();
        }

        private NewsMessage News
        {
            get
            {
                var news = (NewsMessage) Model0("News");
                if (news == null)
                {
                    news = new NewsMessage();
                    _models["News"] = news;
                }
                news.receivedGifts = news.receivedGifts ?? new List<GiftMessage>();
                news.receivedRequests = news.receivedRequests ?? new List<ReceivedRequestMessage>();
                return news;
            }
        }

        private ThirdPartyUserDataMessage ThirdPartyUserData
        {
            get
            {
                var user = (AppUserInfoMessage) Model0("UserInfo");
                return user.thirdPartyUserData ?? (user.thirdPartyUserData = new ThirdPartyUserDataMessage());
            }
        }

        /// <summary>
        /// Gifts and requests between friends: sending one puts it in the inbox (News) of the friend's player and
        /// notes the time sent; answering a request sends the friend the item asked for; collecting a gift takes its
        /// lives and sends one back.
        /// </summary>
        private void ApplySocial(object e)
        {
            int now = (int) UnixTime;
            var gift = e as ThirdPartySendGiftChangeEventMessage;
            foreach (var fbuid in gift != null && gift.fbuids != null ? gift.fbuids : new List<string>())
            {
                ThirdPartyUserData.giftsSent.data[fbuid] = now;
                Send(fbuid, gift.giftItemId, false);
            }
            var ask = e as ThirdPartySendRequestChangeEventMessage;
            foreach (var fbuid in ask != null && ask.fbuids != null ? ask.fbuids : new List<string>())
            {
                ThirdPartyUserData.giftRequestsSent.data[fbuid] = now;
                Send(fbuid, ask.requestItemId, true);
            }
            var accept = e as ThirdPartyAcceptRequestChangeEventMessage;
            foreach (var request in accept != null && accept.requestIds != null ? News.receivedRequests.Where(r => accept.requestIds.Contains(r.requestId)).ToList() : new List<ReceivedRequestMessage>())
            {
                News.receivedRequests.Remove(request);
                Send(request.senderFbuid, request.itemId, false);
            }
            var collect = e as ThirdPartyCollectAndResendGiftChangeEventMessage;
            foreach (var received in collect != null && collect.giftIds != null ? News.receivedGifts.Where(g => collect.giftIds.Contains(g.giftId)).ToList() : new List<GiftMessage>())
            {
                News.receivedGifts.Remove(received);
                ThirdPartyUserData.giftRedeemHistory.Add(now);
                var item = ItemOf(received.itemId);
                int lives = item == null ? 0 : Convert.ToInt32(MessageBuilder.GetMember(MessageBuilder.GetMember(item, "baseItem"), "quantity"));
                MessageBuilder.SetMember(UserInfo, "energy", Math.Max(UserInt("energy"), Math.Min(UserInt("energy") + lives, UserInt("maxEnergy"))));
            }
            if (collect != null && collect.fbuidToGiftItemIdMap != null)
            {
                foreach (var resend in collect.fbuidToGiftItemIdMap.data)
                {
                    Send(resend.Key, resend.Value, false);
                }
            }
        }

        private void Send(string fbuid, int itemId, bool request)
        {
            var to = WithFacebookId(fbuid);
            if (to == null)
            {
                return;
            }
            string id = Guid.NewGuid().ToString("N");
            if (request)
            {
                to.News.receivedRequests.Add(new ReceivedRequestMessage { requestId = id, senderAccountId = UserInt("id").ToString(), senderName = UserName, itemId = itemId, itemQuantity = 1,
                    receivedTime = (int) UnixTime, senderFbuid = FacebookId, facebookName = UserName, senderLevel = UserInt("level") });
            }
            else
            {
                to.News.receivedGifts.Add(new GiftMessage { giftId = id, senderAccountId = UserInt("id").ToString(), senderName = UserName, itemId = itemId, itemQuantity = 1,
                    receivedTime = (int) UnixTime, senderFbuid = FacebookId, senderFBName = UserName, senderLevel = UserInt("level") });
            }
        }
    }
}
