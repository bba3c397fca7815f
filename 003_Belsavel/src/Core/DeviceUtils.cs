using System;
using System.Diagnostics;
using UnityEngine;

namespace Belsavel.Core
{
    /// <summary>
    /// Device and screen facts. Instance is the platform's subclass: DeviceUtilsAndroid on an
    /// Android device, DeviceUtilsDefault everywhere else.
    /// </summary>
    public abstract class DeviceUtils
    {
        public const string kAndroidOsName = "Android";
        public const string kiOSName = "iOS";
        private const string kCachedIdfvKey = "DeviceUtils.CachedIdfv";

        private static DeviceUtils _instance;
        private static Action _didReceiveMemoryWarning;

        protected string _localeCode;
        protected string _languageCode;

        public static DeviceUtils Instance
        {
            get
            {
                if (_instance == null)
                {
#if UNITY_ANDROID && !UNITY_EDITOR
                    _instance = new DeviceUtilsAndroid();
#else
                    _instance = new DeviceUtilsDefault();
#endif
                }
                return _instance;
            }
        }

        /// <summary>
        /// Raised when the operating system reports low memory.
        /// </summary>
        public static event Action DidReceiveMemoryWarning
        {
            add
            {
                if (_didReceiveMemoryWarning == null)
                {
                    Application.lowMemory += RaiseMemoryWarning;
                }
                _didReceiveMemoryWarning += value;
            }
            remove { _didReceiveMemoryWarning -= value; }
        }

        private static void RaiseMemoryWarning()
        {
            if (_didReceiveMemoryWarning != null)
            {
                _didReceiveMemoryWarning();
            }
        }

        public static int ScreenWidth() { return Screen.width; }
        public static int ScreenHeight() { return Screen.height; }
        public static bool IsGamePortraitOrientation() { return Screen.height >= Screen.width; }
        public static bool IsGameLandscapeOrientation() { return !IsGamePortraitOrientation(); }

        /// <summary>
        /// Screen diagonal in inches, or 0 when the screen density is unknown.
        /// </summary>
        public static float DeviceSizeInInches()
        {
            float dpi = Screen.dpi;
            if (dpi <= 0f)
            {
                return 0f;
            }
            return (float)Math.Sqrt((double)Screen.width * Screen.width + (double)Screen.height * Screen.height) / dpi;
        }

        public abstract string Idfv { get; }
        public abstract string Idfa { get; }
        public abstract string Adid { get; }
        public abstract string Asid { get; }
        public abstract string MacAddress { get; }
        public abstract string OSName { get; }
        public abstract string OSVersion { get; }
        public abstract string LocaleCode { get; }
        public abstract string LanguageCode { get; }
        public abstract string AdvertisingId { get; }
        public abstract bool IsLowEndDevice { get; }
        public abstract bool IsAmazonDevice { get; }
        public abstract bool SupportOpenDeviceSettings { get; }
        public abstract void OpenDeviceSettings();
        public abstract void CrashGame();

        public virtual string PersistentDataPath { get { return Application.persistentDataPath; } }
        public virtual string Model { get { return SystemInfo.deviceModel; } }
        public virtual string Serial { get { return string.Empty; } }
        public virtual bool TrackingEnabled { get { return true; } }
        public virtual string AdAttributionDetails { get { return null; } }
        public virtual bool SupportsRewardedVideoAds { get { return !IsLowEndDevice; } }

        /// <summary>
        /// The first Idfv this install reported, kept across launches.
        /// </summary>
        public virtual string CachedIdfv
        {
            get
            {
                string cached = PlayerPrefs.GetString(kCachedIdfvKey, string.Empty);
                if (string.IsNullOrEmpty(cached) && !string.IsNullOrEmpty(Idfv))
                {
                    cached = Idfv;
                    PlayerPrefs.SetString(kCachedIdfvKey, cached);
                    PlayerPrefs.Save();
                }
                return cached;
            }
        }

        /// <summary>
        /// When the app process started, in unix milliseconds.
        /// </summary>
        public virtual long GetAppLaunchTimestamp
        {
            get { return new DateTimeOffset(Process.GetCurrentProcess().StartTime.ToUniversalTime()).ToUnixTimeMilliseconds(); }
        }
    }
}
