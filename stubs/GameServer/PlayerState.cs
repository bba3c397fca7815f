// Game server stand-in: the one player's state kept by the server, changed by the change events the game sends.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;

namespace GameServerStandIn
{
    /// <summary>
    /// Holds every model the server answers with (built once from the data files) and applies change
    /// events to the player's ones: energy (Energy.cs), level progress, inventory, name. Each event's version
    /// follows the last one applied, which is the context's change event version.
    /// </summary>
    public partial class PlayerState
    {
        private readonly Dictionary<string, object> _models = new Dictionary<string, object>();
        public readonly List<string> AppliedEvents = new List<string>();

        public string SessionToken { get; private set; }

        /// <summary>
        /// Every session handed out to the player, one a login (the player may play on several devices); the newest is
        /// SessionToken.
        /// </summary>
        public readonly HashSet<string> Sessions = new HashSet<string>();

        public uint ChangeEventVersion { get; private set; }

        /// <summary>
        /// Seconds the server's clock runs ahead of this machine's.
        /// </summary>
        public static long ClockOffset;

        public static long UnixTime
        {
            get { return DateTimeOffset.UtcNow.ToUnixTimeSeconds() + ClockOffset; }
        }

        public PlayerState(GameData data)
        {
            foreach (var key in data.Keys)
            {
                _models[key] = data.Build(key);
            }
            UnlockLevels();
            StartEvents();
        }

        public object Model(string key)
        {
            object model;
            _models.TryGetValue(key, out model);
            if (key == "GameContext" && model != null)
            {
                MessageBuilder.SetMember(model, "ChangeEventVersion", ChangeEventVersion);
            }
            if (key == "LevelDatas" && model != null)
            {
                LinkTutorials(model);
                WritePresetLevelsLast(model);
            }
            if (key == "UserInfo" && model != null)
            {
                MessageBuilder.SetMember(UserInfo, "serverTime", UnixTime);
            }
            return model;
        }

        public void StartSession()
        {
            SessionToken = Guid.NewGuid().ToString("N");
            Sessions.Add(SessionToken);
            StartTimedOffers();
        }

        private object UserInfo
        {
            get { return MessageBuilder.GetMember(Model0("UserInfo"), "userInfo"); }
        }

        private object PuzzleUserInfo
        {
            get { return MessageBuilder.GetMember(Model0("UserInfo"), "puzzleUserInfo"); }
        }

        private object Model0(string key)
        {
            object model;
            _models.TryGetValue(key, out model);
            return model;
        }

        public int UserInt(string name)
        {
            return Convert.ToInt32(MessageBuilder.GetMember(UserInfo, name) ?? 0);
        }

        public string UserName
        {
            get { return (string) MessageBuilder.GetMember(UserInfo, "name"); }
        }

        public void Rename(string name)
        {
            MessageBuilder.SetMember(UserInfo, "name", name);
        }

        /// <summary>
        /// Applies the events in version order, each of which must follow the last one applied. False (a sync error: the
        /// game clears its local data and takes the server's models) at the first that doesn't: one without a version, a
        /// version already used (another device's) or one skipped; it and the events after it are refused.
        /// </summary>
        public bool Apply(IEnumerable<IChangeEvent> events, ISet<string> changed, Action<string> log)
        {
            foreach (var changeEvent in events.OrderBy(e => e.ChangeEventMessage != null ? e.ChangeEventMessage.version : 0))
            {
                uint version = changeEvent.ChangeEventMessage != null ? changeEvent.ChangeEventMessage.version : 0;
                var name = changeEvent.GetType().Name;
                if (version != ChangeEventVersion + 1)
                {
                    log(string.Format("change event {0} v{1} does not follow v{2}: sync error", name, version, ChangeEventVersion));
                    return false;
                }
                ChangeEventVersion = version;
                log(string.Format("change event {0} v{1}", name, version));
                ApplyOne(name, changeEvent);
                // Listed once applied, so a reader that sees it sees its effect.
                AppliedEvents.Add(name + "#" + version);
                changed.Add("UserInfo");
                changed.UnionWith(TakeEventModelsChanged());
            }
            return true;
        }

        private void ApplyOne(string name, object e)
        {
            switch (name)
            {
                case "StartLevelChangeEventMessage":
                    StartLevel(e);
                    break;
                case "FinishLevelChangeEventMessage":
                    int level = Convert.ToInt32(MessageBuilder.GetMember(e, "levelNumber"));
                    int stars = Convert.ToInt32(MessageBuilder.GetMember(e, "stars"));
                    if (stars > 0)
                    {
                        SetLevelProgress(level, Convert.ToInt32(MessageBuilder.GetMember(e, "score")), stars);
                        UnlockLevels();
                        OwnAcquiredBabies(e);
                    }
                    FinishLevelEnergy(level, stars);
                    FinishEventLevel((Belsavel.Game.ChangeEvents.FinishLevelChangeEventMessage) e);
                    break;
                case "AppBuyItemChangeEventMessage":
                    var bought = ItemOf(Convert.ToInt32(MessageBuilder.GetMember(e, "itemId")));
                    int quantity = Convert.ToInt32(MessageBuilder.GetMember(e, "quantity"));
                    int price = bought == null ? 0 : Convert.ToInt32(MessageBuilder.GetMember(bought, "favorCost")) * quantity;
                    // Bought with gems (the client spends them first); a price the player can't pay buys nothing.
                    if (bought != null && price <= UserInt("favorAmount"))
                    {
                        MessageBuilder.SetMember(UserInfo, "favorAmount", UserInt("favorAmount") - price);
                        AddItem(Convert.ToInt32(MessageBuilder.GetMember(bought, "bonusType")), quantity);
                    }
                    break;
                case "AppUseItemChangeEventMessage":
                    AddItem(Convert.ToInt32(MessageBuilder.GetMember(e, "bonusType")), -Math.Max(1, Convert.ToInt32(MessageBuilder.GetMember(e, "quantity"))));
                    UseItemEnergy(Convert.ToInt32(MessageBuilder.GetMember(e, "bonusType")));
                    break;
                case "InfiniteEnergyChangeEventMessage":
                    SetInfiniteEnergy(e);
                    break;
                case "ThirdPartySendGiftChangeEventMessage":
                case "ThirdPartySendRequestChangeEventMessage":
                case "ThirdPartyAcceptRequestChangeEventMessage":
                case "ThirdPartyCollectAndResendGiftChangeEventMessage":
                    ApplySocial(e);
                    break;
                case "ReachGateChangeEventMessage": ReachGate(e); break;
                case "QuestTaskChangeEventMessage": QuestTask(e); break;
                case "QuestCompleteChangeEventMessage": CompleteQuest(e); break;
                case "PassGateChangeEventMessage": PassGate(e); break;
                case "TutorialCompletedChangeEventMessage":
                    CompleteTutorial(Convert.ToInt32(MessageBuilder.GetMember(e, "tutorialId")));
                    break;
                case "EventStateFinishedChangeEventMessage":
                case "KingOfTheHillDethronementChangeEventMessage":
                case "ReplayEventProgressChangeEventMessage":
                case "ReplayEventGainInitialProgressBonusChangeEventMessage":
                    ApplyEventChange(name, e);
                    break;
                case "DebugSetUserLevelChangeEventMessage":
                    MessageBuilder.SetMember(UserInfo, "level", MessageBuilder.GetMember(e, "level"));
                    break;
                case "SoundSettingsChangeEventMessage":
                case "NotificationSettingsChangeEventMessage":
                case "PuzzleHintsChangeEventMessage":
                    ApplySettings(name, e);
                    break;
                case "GrantRewardedVideoAdsRewardChangeEventMessage":
                    GrantVideoReward(e);
                    break;
                case "InterstitialAdsSeenChangeEventMessage":
                    InterstitialSeen(e);
                    break;
                case "DebugCurrencyChangeEventMessage":
                    DebugCurrency(e);
                    break;
                case "PerformanceTrackingChangeEventMessage":
                    PerformanceSamples.Add(e);
                    break;
            }
        }

        public int Stars(int level)
        {
            var progress = Dictionary(PuzzleUserInfo, "levelProgress");
            if (progress == null || !progress.Contains(level)) return 0;
            var entry = progress[level];
            var inner = MessageBuilder.GetMember(entry, "levelProgress") ?? entry;
            return Convert.ToInt32(MessageBuilder.GetMember(inner, "stars") ?? 0);
        }

        public void UnlockAllLevels()
        {
            var levels = Dictionary(Model0("LevelDatas"), null);
            if (levels == null) return;
            foreach (var key in levels.Keys.Cast<object>().ToArray())
            {
                if (Stars(Convert.ToInt32(key)) == 0) SetLevelProgress(Convert.ToInt32(key), 0, 1);
            }
        }

        private void SetLevelProgress(int level, int score, int stars)
        {
            var progress = Dictionary(PuzzleUserInfo, "levelProgress");
            if (progress == null) return;
            var valueType = progress.GetType().GetGenericArguments()[1];
            if (valueType == typeof(object))
            {
                valueType = MessageBuilder.FindType("Belsavel.Game.AppLevelProgressMessage");
            }
            var entry = progress.Contains(level) ? progress[level] : Activator.CreateInstance(valueType);
            var inner = MessageBuilder.GetMember(entry, "levelProgress") ?? entry;
            int oldStars = Convert.ToInt32(MessageBuilder.GetMember(inner, "stars") ?? 0);
            int oldScore = Convert.ToInt32(MessageBuilder.GetMember(inner, "highScore") ?? 0);
            MessageBuilder.SetMember(inner, "stars", Math.Max(stars, oldStars));
            MessageBuilder.SetMember(inner, "highScore", Math.Max(score, oldScore));
            progress[level] = entry;
        }

        /// <summary>
        /// The item of that id in "Items", or null. The inventory counts items by bonus type, as the client's boosts do.
        /// </summary>
        private object ItemOf(int itemId)
        {
            var items = MessageBuilder.GetMember(Model0("Items"), "values") as IEnumerable;
            return items == null ? null : items.Cast<object>().FirstOrDefault(i => Convert.ToInt32(MessageBuilder.GetMember(MessageBuilder.GetMember(i, "baseItem"), "itemId")) == itemId);
        }

        private void AddItem(int bonusType, int quantity)
        {
            var inventory = Dictionary(PuzzleUserInfo, "inventory");
            if (inventory == null) return;
            var valueType = inventory.GetType().GetGenericArguments()[1];
            int current = inventory.Contains(bonusType) ? Convert.ToInt32(inventory[bonusType]) : 0;
            inventory[bonusType] = Convert.ChangeType(Math.Max(0, current + quantity), valueType == typeof(object) ? typeof(int) : valueType);
        }

        /// <summary>
        /// The live dictionary of a ProtobufDictionary member (created when missing).
        /// </summary>
        private static IDictionary Dictionary(object owner, string member)
        {
            if (owner == null) return null;
            var holder = member == null ? owner : MessageBuilder.GetMember(owner, member);
            if (holder == null && member != null)
            {
                var type = MessageBuilder.MemberType(owner.GetType(), member);
                if (type == null || type.IsAbstract) return null;
                holder = Activator.CreateInstance(type);
                MessageBuilder.SetMember(owner, member, holder);
            }
            var data = holder as IDictionary ?? MessageBuilder.GetMember(holder, "data") as IDictionary;
            if (data == null && holder != null && MessageBuilder.MemberType(holder.GetType(), "data") != null)
            {
                data = (IDictionary) Activator.CreateInstance(MessageBuilder.MemberType(holder.GetType(), "data"));
                MessageBuilder.SetMember(holder, "data", data);
            }
            return data;
        }
    }
}
