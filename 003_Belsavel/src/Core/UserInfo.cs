using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using UnityEngine;

namespace Belsavel.Core
{
    /// <summary>
    /// The player's profile from the "UserInfo" game context property: identity, level,
    /// experience, legacy currencies, settings and interstitial ad counters. Settings changes
    /// are sent to the server as change events.
    /// </summary>
    public class UserInfo : GameContextModel<IUserInfoMessage, UserInfo>, IUserInfoDataSource
    {
        public enum UserInfoKeyType
        {
            All,
            Level,
            Name,
            FacebookId,
            Experience,
            Cash,
            Favor
        }

        public delegate void UserInfoChangedCallback(UserInfoKeyType keyType);

        public static event UserInfoChangedCallback OnUserInfoChanged;

        private const string kRotationEnabledKey = "RotationEnabled";

        /// <summary>
        /// True only when both the data and its UserInfo message are present.
        /// </summary>
        public static bool IsAvailable()
        {
            return IsInstantiated() && Instance.HasData() && Instance.Message != null;
        }

        private UserInfoMessage Message
        {
            get { return Data != null ? Data.UserInfo : null; }
        }

        private UserInfoMessage MessageOrEmpty
        {
            // Without data, reads return a fresh message's defaults (0, null or false) instead of
            // throwing.
            get { return Message ?? new UserInfoMessage(); }
        }

        public int Id { get { return MessageOrEmpty.id; } }

        public string MobId { get { return MessageOrEmpty.mobId; } }

        public string Name { get { return MessageOrEmpty.name; } }

        public bool IsPayer { get { return MessageOrEmpty.isPayer; } }

        public bool IsTestingUser { get { return MessageOrEmpty.isTestingUser; } }

        public int Level
        {
            get { return MessageOrEmpty.level; }
            set
            {
                // Without data, the value is dropped and no change event is raised.
                if (Message == null)
                {
                    return;
                }
                Message.level = value;
                RaiseChanged(UserInfoKeyType.Level);
            }
        }

        public long Experience
        {
            get { return MessageOrEmpty.experience; }
            set
            {
                if (Message == null)
                {
                    return;
                }
                Message.experience = value;
                RaiseChanged(UserInfoKeyType.Experience);
            }
        }

        public int Cash
        {
            get { return MessageOrEmpty.cash; }
            set
            {
                if (Message == null)
                {
                    return;
                }
                Message.cash = value;
                RaiseChanged(UserInfoKeyType.Cash);
            }
        }

        public int FavorAmount
        {
            get { return MessageOrEmpty.favorAmount; }
            set
            {
                if (Message == null)
                {
                    return;
                }
                Message.favorAmount = value;
                RaiseChanged(UserInfoKeyType.Favor);
            }
        }

        public string FacebookId
        {
            get { return MessageOrEmpty.facebookId; }
            set
            {
                if (Message == null)
                {
                    return;
                }
                Message.facebookId = value;
                RaiseChanged(UserInfoKeyType.FacebookId);
            }
        }

        public long InterstitialAdsNextAvailableTimestamp
        {
            get { return MessageOrEmpty.interstitialAdsNextAvailableTimestamp; }
            // The ad counters change silently and raise no OnUserInfoChanged event.
            set { if (Message != null) Message.interstitialAdsNextAvailableTimestamp = value; }
        }

        public long InterstitialAdsLastSeenDayTimestamp
        {
            get { return MessageOrEmpty.interstitialAdsLastSeenDayTimestamp; }
            set { if (Message != null) Message.interstitialAdsLastSeenDayTimestamp = value; }
        }

        public int InterstitialAdsViewCountToday
        {
            get { return MessageOrEmpty.interstitialAdsViewCountToday; }
            set { if (Message != null) Message.interstitialAdsViewCountToday = value; }
        }

        public bool MusicSoundEnabled
        {
            // Reads true when the server sent no sound settings.
            get { return SoundSettings.isMusicSoundEnabled; }
            set
            {
                SoundSettings.isMusicSoundEnabled = value;
                // Each change queues the whole sound settings message, not only the flag that
                // changed.
                SendSoundSettings();
            }
        }

        public bool EffectsSoundEnabled
        {
            get { return SoundSettings.isEffectsSoundEnabled; }
            set
            {
                SoundSettings.isEffectsSoundEnabled = value;
                SendSoundSettings();
            }
        }

        public bool AllLocalNotificationEnabled
        {
            // Reads true when the server sent no notification settings.
            get { return NotificationSettings.isAllLocalNotificationEnabled; }
            set
            {
                NotificationSettings.isAllLocalNotificationEnabled = value;
                var changeEvent = new NotificationSettingsChangeEventMessage();
                // The whole notification settings message is queued, not only this flag.
                changeEvent.settingsMessage = NotificationSettings;
                changeEvent.QueueEvent();
            }
        }

        /// <summary>
        /// A device setting: kept in PlayerPrefs and applied to the screen's auto-rotation.
        /// </summary>
        public bool RotationEnabled
        {
            // A missing key reads as enabled.
            get { return PlayerPrefs.GetInt(kRotationEnabledKey, 1) != 0; }
            set
            {
                PlayerPrefs.SetInt(kRotationEnabledKey, value ? 1 : 0);
                // Only upside-down portrait is toggled. The getter reads PlayerPrefs, not Screen.
                Screen.autorotateToPortraitUpsideDown = value;
            }
        }

        public void UnlockItem(string itemId)
        {
            // Does nothing without data. Unlocks are kept on the message only; nothing here queues
            // a change event or raises OnUserInfoChanged.
            if (Message == null)
            {
                return;
            }
            if (Message.unlockedItemIds == null)
            {
                Message.unlockedItemIds = new System.Collections.Generic.List<string>();
            }
            // Repeated unlocks of the same id are stored once.
            if (!Message.unlockedItemIds.Contains(itemId))
            {
                Message.unlockedItemIds.Add(itemId);
            }
        }

        public bool HasUnlockedItem(string itemId)
        {
            return Message != null && Message.unlockedItemIds != null && Message.unlockedItemIds.Contains(itemId);
        }

        protected override void HandleDataUpdated(IUserInfoMessage data)
        {
            // A data update raises one event per key type, All included, whatever actually
            // changed.
            foreach (UserInfoKeyType keyType in System.Enum.GetValues(typeof(UserInfoKeyType)))
            {
                RaiseChanged(keyType);
            }
        }

        private UserSettingsMessage Settings
        {
            get
            {
                var message = MessageOrEmpty;
                if (message.settings == null)
                {
                    // The created settings are stored on the message, so later reads of a loaded
                    // message return the same object.
                    message.settings = new UserSettingsMessage();
                }
                return message.settings;
            }
        }

        private SoundSettingsMessage SoundSettings
        {
            get
            {
                if (Settings.soundSettings == null)
                {
                    // Missing sound settings start with music and effects both on.
                    Settings.soundSettings = new SoundSettingsMessage { isMusicSoundEnabled = true, isEffectsSoundEnabled = true };
                }
                return Settings.soundSettings;
            }
        }

        private NotificationSettingsMessage NotificationSettings
        {
            get
            {
                if (Settings.notificationSettings == null)
                {
                    // Missing notification settings start with local notifications on.
                    Settings.notificationSettings = new NotificationSettingsMessage { isAllLocalNotificationEnabled = true };
                }
                return Settings.notificationSettings;
            }
        }

        private void SendSoundSettings()
        {
            var changeEvent = new SoundSettingsChangeEventMessage();
            changeEvent.settingsMessage = SoundSettings;
            changeEvent.QueueEvent();
        }

        /// <summary>
        /// The event is static, so listeners get only the key type and no UserInfo instance.
        /// </summary>
        private static void RaiseChanged(UserInfoKeyType keyType)
        {
            if (OnUserInfoChanged != null)
            {
                OnUserInfoChanged(keyType);
            }
        }
    }
}
