// Game server stand-in: the player's settings, ad rewards and views, debug changes, the device token and the
// performance samples the game reports.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace GameServerStandIn
{
    public partial class PlayerState
    {
        /// <summary>
        /// The last device token the game registered (SetDeviceTokenMessage), null before.
        /// </summary>
        public string DeviceToken { get; set; }

        /// <summary>
        /// The performance samples received (PerformanceTrackingChangeEventMessage), oldest first.
        /// </summary>
        public readonly List<object> PerformanceSamples = new List<object>();

        private object Settings
        {
            get { return MessageBuilder.GetMember(UserInfo, "settings"); }
        }

        /// <summary>
        /// Sound, notification and hint settings are kept as sent, so the next login gives them back.
        /// </summary>
        private void ApplySettings(string name, object e)
        {
            switch (name)
            {
                case "SoundSettingsChangeEventMessage":
                    MessageBuilder.SetMember(Settings, "soundSettings", MessageBuilder.GetMember(e, "settingsMessage"));
                    break;
                case "NotificationSettingsChangeEventMessage":
                    MessageBuilder.SetMember(Settings, "notificationSettings", MessageBuilder.GetMember(e, "settingsMessage"));
                    break;
                case "PuzzleHintsChangeEventMessage":
                    MessageBuilder.SetMember(PuzzleUserInfo, "isHintsEnabled", MessageBuilder.GetMember(e, "hintsEnabled"));
                    break;
            }
        }

        /// <summary>
        /// A watched video's reward: gems or an item (lives go to energy), and the placement's view balance,
        /// sequence step and view time in the player's RewardedVideoAdsUserViews. A placement whose balance is 0
        /// grants nothing.
        /// </summary>
        private void GrantVideoReward(object e)
        {
            var views = Model0("RewardedVideoAdsUserViews");
            var placement = views == null ? null : Entry(Dictionary(views, "placements"), Convert.ToInt32(MessageBuilder.GetMember(e, "placementId")));
            if (placement != null && Convert.ToInt32(MessageBuilder.GetMember(placement, "balance")) == 0) return;
            int quantity = Convert.ToInt32(MessageBuilder.GetMember(e, "quantity"));
            var item = ItemOf(Convert.ToInt32(MessageBuilder.GetMember(e, "rewardId")));
            if ((string) MessageBuilder.GetMember(e, "rewardType") == "Gem")
            {
                MessageBuilder.SetMember(UserInfo, "favorAmount", UserInt("favorAmount") + quantity);
            }
            else if (item != null && MessageBuilder.GetMember(item, "bonusType").ToString() == "BonusTypeEnergy")
            {
                MessageBuilder.SetMember(UserInfo, "energy", UserInt("energy") + quantity);
            }
            else if (item != null)
            {
                AddItem(Convert.ToInt32(MessageBuilder.GetMember(item, "bonusType")), quantity);
            }
            if (views == null) return;
            if (placement != null)
            {
                MessageBuilder.SetMember(placement, "balance", Convert.ToInt32(MessageBuilder.GetMember(placement, "balance")) - 1);
            }
            var sequence = Entry(Dictionary(views, "sequences"), Convert.ToInt32(MessageBuilder.GetMember(e, "sequenceId")));
            MessageBuilder.SetMember(sequence, "startTimestamp", MessageBuilder.GetMember(e, "startTimestamp"));
            MessageBuilder.SetMember(sequence, "lastSequenceIndex", MessageBuilder.GetMember(e, "sequenceIndex"));
            var seen = MessageBuilder.GetMember(views, "seenVideoTimestamps") as IList;
            if (seen == null)
            {
                seen = (IList) Activator.CreateInstance(MessageBuilder.MemberType(views.GetType(), "seenVideoTimestamps"));
                MessageBuilder.SetMember(views, "seenVideoTimestamps", seen);
            }
            seen.Add(MessageBuilder.GetMember(e, "rewardTime"));
        }

        /// <summary>
        /// The entry of that key in a message dictionary, created when missing.
        /// </summary>
        private static object Entry(IDictionary dictionary, int key)
        {
            if (dictionary == null) return null;
            if (!dictionary.Contains(key))
            {
                dictionary[key] = Activator.CreateInstance(dictionary.GetType().GetGenericArguments()[1]);
            }
            return dictionary[key];
        }

        /// <summary>
        /// An interstitial seen at the event's time: the next one comes after the constants' period, and after the
        /// day's cap not before the next day (UTC), as the client reckons.
        /// </summary>
        private void InterstitialSeen(object e)
        {
            long seen = Convert.ToInt64(MessageBuilder.GetMember(MessageBuilder.GetMember(e, "ChangeEventMessage"), "time"));
            var shared = MessageBuilder.GetMember(Model0("AppConstants"), "sharedConstants");
            int period = Convert.ToInt32(MessageBuilder.GetMember(shared, "minTimeUntilNextInterstitialAdInSeconds") ?? 0);
            int cap = Convert.ToInt32(MessageBuilder.GetMember(shared, "interstitialAdsDayCap") ?? 0);
            long day = seen - seen % 86400;
            long next = seen + period;
            int count = Convert.ToInt32(MessageBuilder.GetMember(UserInfo, "interstitialAdsViewCountToday") ?? 0);
            if (cap > 0)
            {
                count = day == Convert.ToInt64(MessageBuilder.GetMember(UserInfo, "interstitialAdsLastSeenDayTimestamp") ?? 0L) ? count + 1 : 1;
                if (count >= cap)
                {
                    count = 0;
                    day += 86400;
                    next = day;
                }
                MessageBuilder.SetMember(UserInfo, "interstitialAdsLastSeenDayTimestamp", day);
                MessageBuilder.SetMember(UserInfo, "interstitialAdsViewCountToday", count);
            }
            MessageBuilder.SetMember(UserInfo, "interstitialAdsNextAvailableTimestamp", next);
        }

        /// <summary>
        /// A debug change of a currency by its id (0 coins, 1 gems, 2 the second coin), up or down.
        /// </summary>
        private void DebugCurrency(object e)
        {
            bool cost = (bool) MessageBuilder.GetMember(e, "isCost");
            var amounts = MessageBuilder.GetMember(MessageBuilder.GetMember(e, "currencyAmount"), "currencyAmounts") as IEnumerable;
            foreach (var amount in amounts == null ? new object[0] : amounts.Cast<object>())
            {
                var field = new[] { "cash", "favorAmount", "cash2" }.ElementAtOrDefault(Convert.ToInt32(MessageBuilder.GetMember(amount, "currencyId")));
                if (field == null) continue;
                long change = Convert.ToInt64(MessageBuilder.GetMember(amount, "amount"));
                MessageBuilder.SetMember(UserInfo, field, (int) Math.Max(0, UserInt(field) + (cost ? -change : change)));
            }
        }
    }
}
