// Game server stand-in: the live events (limited-time events, the global event, King of the Hill, the replay event):
// the server's clock, the event requests and the event change events, through the game's own message classes.
using System;
using System.Collections.Generic;
using System.Linq;
using Belsavel.Core.API;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Protobuf;
using Belsavel.DisplayNotice;
using Belsavel.Game;
using Belsavel.Game.ChangeEvents;
using Belsavel.Game.LimitedTimeEvents;
using Belsavel.LimitedTimeEvents;
using Belsavel.LimitedTimeEvents.GlobalEvents;
using Belsavel.LimitedTimeEvents.KingOfTheHill;
using Belsavel.LimitedTimeEvents.KingOfTheHill.DisplayNotice;
using Belsavel.ReplayEvent;
using Belsavel.Social;

namespace GameServerStandIn
{
    public partial class PlayerState
    {
        /// <summary>
        /// Event times in the data below this are seconds from the server's start.
        /// </summary>
        const long RelativeTimeLimit = 1000000000;

        const int SpecialWorldTask = 1, KingOfTheHillTask = 2, GlobalEventTask = 3;

        readonly HashSet<string> _eventModelsChanged = new HashSet<string>();

        T Model<T>(string key) where T : class
        {
            return Model0(key) as T;
        }

        /// <summary>
        /// The event windows, the King of the Hill throne and the replay progress given relative to the start become times.
        /// </summary>
        void StartEvents()
        {
            long start = UnixTime;
            Func<long, long> at = t => Math.Abs(t) < RelativeTimeLimit ? start + t : t;
            foreach (var specialEvent in Events())
            {
                specialEvent.eventMessage.startTime = (int) at(specialEvent.eventMessage.startTime);
                specialEvent.eventMessage.endTime = (int) at(specialEvent.eventMessage.endTime);
            }
            foreach (var bracket in Values(Model<KingOfTheHillBracketListMessage>("KingOfTheHillBracket")))
            {
                bracket.enthronementTime = at(bracket.enthronementTime);
            }
            foreach (var replayEvent in Values(Model<ReplayEventListMessage>("ReplayEvents")))
            {
                replayEvent.startTime = at(replayEvent.startTime);
                replayEvent.endTime = at(replayEvent.endTime);
            }
        }

        static T[] Values<T>(ProtobufList<T> list)
        {
            return list == null || list.values == null ? new T[0] : list.values;
        }

        static void Add<T>(ProtobufList<T> list, T value)
        {
            list.values = Values(list).Concat(new[] { value }).ToArray();
        }

        IEnumerable<SpecialWorldEventMessage> Events()
        {
            return Values(Model<AppLimitedTimeEventListMessage>("AppLimitedTimeEventList"));
        }

        /// <summary>
        /// The running event whose task is of that type, or null.
        /// </summary>
        SpecialWorldEventMessage ActiveEvent(int taskType)
        {
            long now = UnixTime;
            return Events().FirstOrDefault(e => e.tasks != null && e.tasks.Any(t => t.taskType == taskType)
                && e.eventMessage.startTime <= now && now <= e.eventMessage.endTime);
        }

        ForeignUserInfoMessage PlayerInfo()
        {
            return new ForeignUserInfoMessage { userId = UserInt("id"), name = UserName, level = UserInt("level") };
        }

        int[] LevelsInWorld(int worldId)
        {
            MetaWorldMessage world = null;
            var worlds = Model<WorldsMessage>("Worlds");
            if (worlds != null && worlds.data != null)
            {
                worlds.data.TryGetValue(worldId, out world);
            }
            return world == null || world.levels == null ? new int[0] : world.levels;
        }

        /// <summary>
        /// Change events of the live events; the models they change go back with the answer.
        /// </summary>
        void ApplyEventChange(string name, object e)
        {
            switch (name)
            {
                case "EventStateFinishedChangeEventMessage":
                    var seen = (EventStateFinishedChangeEventMessage) e;
                    var eventProgress = EventProgress(seen.eventId);
                    eventProgress.eventDialogSeenFlag |= seen.eventState;
                    eventProgress.lastEventDialogSeenTime = (int) UnixTime;
                    break;
                case "KingOfTheHillDethronementChangeEventMessage":
                    var kohProgress = KingOfTheHillProgress();
                    if (kohProgress != null)
                    {
                        kohProgress.dialogSeenFlag |= (int) KingOfTheHillEventProgress.DialogSeenFlag.DialogSeenFlagDethronement;
                        _eventModelsChanged.Add("KingOfTheHillEventProgress");
                    }
                    break;
                case "ReplayEventProgressChangeEventMessage":
                    var gained = (ReplayEventProgressChangeEventMessage) e;
                    GainReplayProgress(gained.eventId, gained.eventStartTime, gained.progressGained);
                    break;
                case "ReplayEventGainInitialProgressBonusChangeEventMessage":
                    var bonus = (ReplayEventGainInitialProgressBonusChangeEventMessage) e;
                    GainReplayProgress(bonus.eventId, bonus.startTime, bonus.bonusAmount);
                    ((AppUserInfoMessage) Model0("UserInfo")).puzzleUserInfo.receivedReplayEventInitialBonus = true;
                    break;
            }
        }

        /// <summary>
        /// What a finished level means to the events: global event points, and on a King of the Hill level the
        /// reign's last level beaten, or the client's rule for a level left before its end (moves made: the hill's
        /// progress is wiped; none: the life is given back).
        /// </summary>
        void FinishEventLevel(FinishLevelChangeEventMessage finish)
        {
            if (finish.globalEventPointsEarned > 0)
            {
                var progress = GlobalProgress(finish.globalEventPromotionEventId);
                if (progress != null)
                {
                    progress.points += finish.globalEventPointsEarned;
                    GrantGlobalEventThresholdRewards(progress.rewardedPoints, finish.globalEventRewardedPoints);
                    progress.rewardedPoints = Math.Max(progress.rewardedPoints, finish.globalEventRewardedPoints);
                    UpdateGlobalLeaderboard(progress);
                }
            }
            var koh = KingOfTheHillProgress();
            if (koh == null || !LevelsInWorld(koh.worldId).Contains(finish.levelNumber))
            {
                return;
            }
            if (finish.stars > 0)
            {
                koh.lastBeatenLevel = finish.levelNumber;
            }
            else if (finish.stars < 0)
            {
                MessageBuilder.SetMember(UserInfo, "energy", Math.Min(UserInt("maxEnergy"), UserInt("energy") + 1));
            }
            else if (finish.leftGameEarly)
            {
                // As the client: the hill's progress goes, and its first level stays open.
                var levels = LevelsInWorld(koh.worldId);
                var levelProgress = Dictionary(PuzzleUserInfo, "levelProgress");
                foreach (var level in levels)
                {
                    levelProgress.Remove(level);
                }
                SetLevelProgress(levels[0], 0, 0);
                koh.lastBeatenLevel = 0;
            }
            _eventModelsChanged.Add("KingOfTheHillEventProgress");
        }

        /// <summary>
        /// The models the last applied change events changed, besides UserInfo.
        /// </summary>
        public IEnumerable<string> TakeEventModelsChanged()
        {
            var changed = _eventModelsChanged.ToArray();
            _eventModelsChanged.Clear();
            return changed;
        }

        /// <summary>
        /// An item reward goes to the inventory by its bonus type, as the inventory counts items.
        /// </summary>
        LimitedTimeEventProgressMessage EventProgress(int eventId)
        {
            var list = Model<LimitedTimeEventProgressListMessage>("EventProgress");
            var progress = Values(list).FirstOrDefault(p => p.eventId == eventId);
            if (progress == null)
            {
                progress = new LimitedTimeEventProgressMessage { eventId = eventId };
                Add(list, progress);
            }
            _eventModelsChanged.Add("EventProgress");
            return progress;
        }

        /// <summary>
        /// Grants a completed event's rewards (its items, by bonus type as the inventory counts them, and its gems) once,
        /// and marks the event complete with its tasks done. False for an event that isn't there or was collected.
        /// </summary>
        public bool CollectEventRewards(int eventId)
        {
            var specialEvent = Events().FirstOrDefault(e => e.eventMessage.eventId == eventId);
            var progress = EventProgress(eventId);
            int complete = (int) LimitedTimeEventDialogSeenState.DialogSeenStateComplete;
            if (specialEvent == null || (progress.eventDialogSeenFlag & complete) != 0)
            {
                return false;
            }
            foreach (var reward in Values(specialEvent.rewardListMessage))
            {
                GrantItem(reward.itemId, reward.itemQuantity);
            }
            MessageBuilder.SetMember(UserInfo, "favorAmount", UserInt("favorAmount") + specialEvent.favorRewards);
            progress.eventDialogSeenFlag |= complete;
            progress.currentTaskId = specialEvent.tasks == null ? 0 : specialEvent.tasks.Count;
            return true;
        }

        /// <summary>
        /// The player's progress in the running global event, matchmade into its bracket (the players of the
        /// leaderboard) on the first ask; null when none runs.
        /// </summary>
        public GlobalEventProgressMessage MatchmakeGlobalEvent()
        {
            var globalEvent = ActiveEvent(GlobalEventTask);
            if (globalEvent == null)
            {
                return null;
            }
            var progress = GlobalProgress(globalEvent.eventMessage.eventId);
            if (progress == null)
            {
                progress = new GlobalEventProgressMessage { promotionEventId = globalEvent.eventMessage.eventId, bracketId = 1 };
                Add(Model<GlobalEventProgressListMessage>("GlobalEventProgress"), progress);
            }
            UpdateGlobalLeaderboard(progress);
            return progress;
        }

        /// <summary>
        /// The threshold rewards the client granted itself between the points rewarded before and now.
        /// </summary>
        void GrantGlobalEventThresholdRewards(long rewardedBefore, long rewardedNow)
        {
            var rewards = Model<GlobalEventRewardsMessage>("GlobalEventRewards");
            if (rewards == null || rewards.thresholdRewards == null)
            {
                return;
            }
            foreach (var tier in rewards.thresholdRewards.data.Where(t => t.Key > rewardedBefore && t.Key <= rewardedNow))
            {
                foreach (var reward in Values(tier.Value))
                {
                    GrantItem(reward.itemId, reward.quantity);
                }
            }
        }

        GlobalEventProgressMessage GlobalProgress(int eventId)
        {
            return Values(Model<GlobalEventProgressListMessage>("GlobalEventProgress")).FirstOrDefault(p => p.promotionEventId == eventId);
        }

        /// <summary>
        /// The player's row in the leaderboard holds their points; the community's points are everyone's, and the
        /// rank is the player's place.
        /// </summary>
        void UpdateGlobalLeaderboard(GlobalEventProgressMessage progress)
        {
            var leaderboard = Model<GlobalEventLeaderboardMessage>("GlobalEventLeaderboard");
            if (leaderboard.userList == null)
            {
                leaderboard.userList = new GlobalEventLeaderboardUserListMessage();
            }
            var row = Values(leaderboard.userList).FirstOrDefault(u => u.userInfo.userId == UserInt("id"));
            if (row == null)
            {
                row = new GlobalEventLeaderboardUserMessage { userInfo = PlayerInfo() };
                Add(leaderboard.userList, row);
            }
            row.points = progress.points;
            leaderboard.userList.values = Values(leaderboard.userList).OrderByDescending(u => u.points).ToArray();
            // The client adds the player's own points to the community's.
            progress.communityPoints = Values(leaderboard.userList).Where(u => u != row).Sum(u => u.points);
            progress.rank = Array.IndexOf(leaderboard.userList.values, row) + 1;
            _eventModelsChanged.Add("GlobalEventProgress");
            _eventModelsChanged.Add("GlobalEventLeaderboard");
        }

        KingOfTheHillEventProgressMessage KingOfTheHillProgress()
        {
            var koh = ActiveEvent(KingOfTheHillTask);
            return koh == null ? null : Values(Model<KingOfTheHillEventProgressListMessage>("KingOfTheHillEventProgress"))
                .FirstOrDefault(p => p.promotionEventId == koh.eventMessage.eventId);
        }

        KingOfTheHillBracketMessage Bracket(KingOfTheHillEventProgressMessage progress)
        {
            return progress == null ? null : Values(Model<KingOfTheHillBracketListMessage>("KingOfTheHillBracket"))
                .FirstOrDefault(b => progress.bracketId != 0 ? b.id == progress.bracketId : b.promotionEventId == progress.promotionEventId);
        }

        KingOfTheHillLeaderboardUserMessage KingOfTheHillRow(long userId)
        {
            var leaderboard = Model<KingOfTheHillLeaderboardMessage>("KingOfTheHillLeaderboard");
            return Values(leaderboard.bucketedList).FirstOrDefault(u => u.userInfo.userId == userId);
        }

        /// <summary>
        /// Places the player in the running King of the Hill event's bracket, beside its players.
        /// </summary>
        public void MatchmakeKingOfTheHill()
        {
            var progress = KingOfTheHillProgress();
            var bracket = Bracket(progress);
            if (bracket == null)
            {
                return;
            }
            progress.bracketId = (int) bracket.id;
            if (KingOfTheHillRow(UserInt("id")) == null)
            {
                Add(Model<KingOfTheHillLeaderboardMessage>("KingOfTheHillLeaderboard").bucketedList,
                    new KingOfTheHillLeaderboardUserMessage { userInfo = PlayerInfo() });
            }
        }

        /// <summary>
        /// The player beat the hill's last level: they take the throne from its king, with a point.
        /// </summary>
        public void Enthrone()
        {
            var progress = KingOfTheHillProgress();
            var bracket = Bracket(progress);
            if (bracket == null || progress.bracketId == 0)
            {
                return;
            }
            long now = UnixTime;
            Crown(bracket, PlayerInfo(), now);
            progress.enthronementTime = now;
            progress.dethronementTime = 0;
            progress.dethronedByUserInfo = null;
            progress.dialogSeenFlag &= ~(int) KingOfTheHillEventProgress.DialogSeenFlag.DialogSeenFlagDethronement;
            progress.points += 1;
            var row = KingOfTheHillRow(UserInt("id"));
            if (row != null)
            {
                row.points = progress.points;
                row.lifetimePoints += 1;
            }
        }

        /// <summary>
        /// While the player reigns, the strongest other player of the bracket takes the throne back once the
        /// bracket's first dethronement interval has passed.
        /// </summary>
        public bool PollDethronement()
        {
            var progress = KingOfTheHillProgress();
            var bracket = Bracket(progress);
            if (bracket == null || bracket.currentKingUserInfo == null || bracket.currentKingUserInfo.userId != UserInt("id"))
            {
                return false;
            }
            int reign = bracket.dethronementIntervals != null && bracket.dethronementIntervals.Count > 0 ? bracket.dethronementIntervals[0] : 3600;
            long now = UnixTime;
            var rival = Values(Model<KingOfTheHillLeaderboardMessage>("KingOfTheHillLeaderboard").bucketedList)
                .Where(u => u.userInfo.userId != UserInt("id")).OrderByDescending(u => u.points).FirstOrDefault();
            if (rival == null || now < bracket.enthronementTime + reign)
            {
                return false;
            }
            Crown(bracket, rival.userInfo, now);
            rival.points += 1;
            progress.dethronementTime = now;
            progress.dethronedByUserInfo = rival.userInfo;
            return true;
        }

        public string KingOfTheHillSummary()
        {
            var progress = KingOfTheHillProgress();
            var bracket = Bracket(progress);
            return bracket == null || progress.bracketId == 0 ? "King of the Hill: not matchmade" : string.Format("King of the Hill bracket {0}: king {1}, the player's points {2}",
                bracket.id, bracket.currentKingUserInfo == null ? "none" : bracket.currentKingUserInfo.name, progress.points);
        }

        static void Crown(KingOfTheHillBracketMessage bracket, ForeignUserInfoMessage king, long now)
        {
            if (bracket.currentKingUserInfo != null && bracket.currentKingUserInfo.userId != 0)
            {
                bracket.recentKingUserInfos = new[] { bracket.currentKingUserInfo }.Concat(bracket.recentKingUserInfos ?? new List<ForeignUserInfoMessage>()).ToList();
            }
            bracket.currentKingUserInfo = king;
            bracket.enthronementTime = now;
        }

        /// <summary>
        /// Tokens gained in a replay event run: the player's progress and their row in the leaderboard.
        /// </summary>
        void GainReplayProgress(int eventId, long startTime, int gained)
        {
            var list = Model<ReplayEventProgressListMessage>("ReplayEventProgress");
            var progress = Values(list).FirstOrDefault(p => p.eventId == eventId && p.eventStartTime == startTime);
            if (progress == null)
            {
                progress = new ReplayEventProgressMessage { userId = UserInt("id"), eventId = eventId, eventStartTime = startTime };
                Add(list, progress);
            }
            // The token rewards the client granted itself on the way are granted here too.
            var replayEvent = Values(Model<ReplayEventListMessage>("ReplayEvents")).FirstOrDefault(r => r.eventId == eventId);
            var tokenRewards = replayEvent == null || replayEvent.rewards == null ? null : replayEvent.rewards.tokenRewardsMessage;
            foreach (var threshold in tokenRewards == null ? new Dictionary<string, Belsavel.Puzzle.PuzzleItemRewardListMessage>() : tokenRewards.data)
            {
                int tokens = int.Parse(threshold.Key);
                if (tokens > progress.currentNumberOfReplayEventTokens && tokens <= progress.currentNumberOfReplayEventTokens + gained)
                {
                    foreach (var reward in Values(threshold.Value))
                    {
                        GrantItem(reward.itemId, reward.itemQuantity);
                    }
                }
            }
            progress.currentNumberOfReplayEventTokens += gained;
            var leaderboard = Model<ReplayEventProgressLeaderboardMessage>("ReplayEventProgressLeaderboard");
            var row = Values(leaderboard.bucketedList).FirstOrDefault(u => u.userId == UserInt("id"));
            if (row == null)
            {
                var league = MessageBuilder.GetMember(Model0("UserReplayEventLeaderboardInfo"), "league");
                row = new ReplayEventLeaderboardUserMessage { userId = UserInt("id"), name = UserName, level = UserInt("level"), league = Convert.ToInt32(league ?? 0) };
                Add(leaderboard.bucketedList, row);
            }
            row.progress = progress.currentNumberOfReplayEventTokens;
            row.lifetimeProgress += gained;
            _eventModelsChanged.Add("ReplayEventProgress");
            _eventModelsChanged.Add("ReplayEventProgressLeaderboard");
        }
    }

    public partial class GameServer
    {
        /// <summary>
        /// The live events' requests: each answered with the models its caller reads.
        /// </summary>
        void AnswerEvent(string name, object request, ResponseMessage response, ISet<string> changed)
        {
            switch (name)
            {
                case "CollectEventCompletedRewardsMessage":
                    int eventId = ((CollectEventCompletedRewardsMessage) request).eventId;
                    Log(string.Format("event {0}: rewards {1}", eventId, Player.CollectEventRewards(eventId) ? "granted" : "already collected"));
                    response.callResult.returnMessage = new SelfDescribingProtobufMessage(new CollectEventCompletedRewardsResponseMessage { eventId = eventId });
                    changed.Add("UserInfo");
                    changed.Add("EventProgress");
                    break;
                case "GlobalEventGetLeaderboardMessage":
                    var progress = Player.MatchmakeGlobalEvent();
                    Log(progress == null ? "no global event" : string.Format("global event {0}: bracket {1}, {2} points, community {3}, rank {4}",
                        progress.promotionEventId, progress.bracketId, progress.points, progress.communityPoints + progress.points, progress.rank));
                    changed.Add("GlobalEventProgress");
                    changed.Add("GlobalEventLeaderboard");
                    break;
                case "KingOfTheHillMatchmakeUserMessage":
                    Player.MatchmakeKingOfTheHill();
                    break;
                case "KingOfTheHillEnthronementMessage":
                    Player.Enthrone();
                    break;
                case "KingOfTheHillDethronementPollMessage":
                    // The dethroned king learns it by the notice that opens the crown-loss dialog.
                    if (Player.PollDethronement())
                    {
                        AddModel(response, "DisplayNotices", new DisplayNoticesMessage { displayNotices = new List<object> { new KingOfTheHillDethronementNoticeMessage { displayNotice = new DisplayNoticeMessage() } } });
                    }
                    break;
            }
            if (name.StartsWith("KingOfTheHill", StringComparison.Ordinal))
            {
                changed.Add("KingOfTheHillEventProgress");
                changed.Add("KingOfTheHillBracket");
                changed.Add("KingOfTheHillLeaderboard");
                Log(Player.KingOfTheHillSummary());
            }
            foreach (var key in Player.TakeEventModelsChanged())
            {
                changed.Add(key);
            }
        }
    }
}
