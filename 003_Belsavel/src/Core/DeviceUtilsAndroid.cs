/*
 * Implements DeviceUtils on Android by calling a Java helper created around the current Unity
 * activity. Values that need a JNI call (ASID, locale, language, OS version, advertising id) are
 * fetched on first access and cached in fields, so later reads return the same string for the life
 * of the object. Identifiers with no Android counterpart return null. A non-empty custom device
 * identifier from AppConfig replaces the native ASID, and the language code is split for Chinese
 * and can be overridden in debug builds.
 */
using Belsavel.Core.Initialization;
using UnityEngine;

namespace Belsavel.Core
{
    public class DeviceUtilsAndroid : DeviceUtils
    {
        private AndroidJavaObject _s8AndroidUtils = null;
        private string _adid = null;
        private string _asid = null ;
        private string _osVersion = null;
        private string _advertisingId = null;

        public DeviceUtilsAndroid()
        {
            AndroidJavaClass unityPlayerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = unityPlayerClass.GetStatic<AndroidJavaObject>("currentActivity");
            // Uses the same activity lookup as the notifications class but constructs the separate
            // com.belsavel.S8DeviceUtils Java class.
            _s8AndroidUtils = new AndroidJavaObject("com.belsavel.S8DeviceUtils", currentActivity);
        }
        
        public override string Idfv
        {
            // Device doesn't have this characteristic.
            get { return null; }
        }
    
        public override string Idfa
        {
            // Device doesn't have this characteristic.
            get { return null; }
        }
        
        public override string Adid
        {
            get
            {
                // We are using AdMob and the use case for backend registration and
                // Zombie Highway depends on ADID being empty so we need to return
                // empty string for tracking organic installs.
                return string.Empty;
            }
        }

        public override string Asid
        {
            get
            {
                // The cache test is a null check, so a null from the native call is retried on the
                // next read. Once a value is cached, later changes to CustomDeviceIdentifier are
                // not picked up.
                if (_asid == null)
                {
                    if (string.IsNullOrEmpty(AppConfig.Instance.CustomDeviceIdentifier))
                    {
                        _asid = _s8AndroidUtils.Call<string>("getASID");
                    }
                    else
                    {
                        _asid = AppConfig.Instance.CustomDeviceIdentifier;
                    }
                }
                return _asid;
            }
        }
        
        public override string MacAddress
        {
            // Device doesn't have this characteristic.
            get { return null; }
        }

        public override string OSName
        {
            get { return "Android"; }
        }

        public override string LocaleCode
        {
            get
            {
                if (_localeCode == null)
                {
                    _localeCode = _s8AndroidUtils.Call<string>("getLocaleCode");
                }
                return _localeCode;
            }
        }

        public override string LanguageCode
        {
            get
            {
                if (_languageCode == null)
                {
                    string getLanguageCode = _s8AndroidUtils.Call<string>("getLanguageCode");
                    if (string.Equals(getLanguageCode, "zh", System.StringComparison.CurrentCultureIgnoreCase))
                    {
                        // Distinguish Chinese Simplified vs Chinese Traditional for different regions
                        var localeCode = LocaleCode;

                        // Plain "zh" is split using the cached locale. With zh_HK or zh_TW (any
                        // case) it becomes zh-Hant; with any other locale, such as zh_CN, it
                        // becomes zh-Hans.
                        if (string.Equals(localeCode, "zh_TW", System.StringComparison.CurrentCultureIgnoreCase) ||
                            string.Equals(localeCode, "zh_HK", System.StringComparison.CurrentCultureIgnoreCase))
                        {
                            getLanguageCode = "zh-Hant";
                        }
                        else
                        {
                            getLanguageCode = "zh-Hans";
                        }
                    }
                    // In debug builds, a DebugLanguage value in PlayerPrefs replaces everything
                    // above, including the Chinese mapping. Because the result is cached, setting
                    // it after the first read has no effect on this instance.
                    if (Debug.isDebugBuild && PlayerPrefs.HasKey("DebugLanguage"))
                    {
                        getLanguageCode = PlayerPrefs.GetString("DebugLanguage");
                    }
                    _languageCode = getLanguageCode;
                }
                return _languageCode;
            }
        }
        
        public override bool IsLowEndDevice
        {
            get { return false; }
        }

        public override bool SupportOpenDeviceSettings
        {
            get { return true; }
        }
        
        public override void OpenDeviceSettings()
        {
            _s8AndroidUtils.Call("OpenDeviceSettings");
        }

        public override void CrashGame()
        {
            _s8AndroidUtils.Call("crashGame");
        }

        public override string OSVersion
        {
            get
            {
                if (_osVersion == null)
                {
                    _osVersion = _s8AndroidUtils.Call<string>("getOSVersion");
                }
                return _osVersion;
            }
        }
        
        public override bool IsAmazonDevice 
        {
            get { return false; }
        }

        public override string AdvertisingId
        {
            get
            {
                if (_advertisingId == null)
                {
                    _advertisingId = _s8AndroidUtils.Call<string>("getAdvertisingId");
                }
                return _advertisingId;
            }
        }
    }
}
