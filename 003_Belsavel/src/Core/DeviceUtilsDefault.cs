/*
 * Provides DeviceUtils for platforms without a native helper, using only Unity's SystemInfo,
 * Application and PlayerPrefs. The five identifier properties resolve the same way on every read:
 * AppConfig's CustomDeviceIdentifier when it is non-empty, otherwise
 * SystemInfo.deviceUniqueIdentifier, so read together they all match. Nothing is cached, so each
 * getter recomputes its value. The crash and open-settings operations have empty bodies.
 */
using Belsavel.Core.Initialization;
using UnityEngine;

namespace Belsavel.Core
{
    public class DeviceUtilsDefault : DeviceUtils
    {
        public DeviceUtilsDefault()
        {

        }
        
        public override string Idfv 
        {
            get
            {
                if (string.IsNullOrEmpty(AppConfig.Instance.CustomDeviceIdentifier))
                {
                    return SystemInfo.deviceUniqueIdentifier; 
                }
                return AppConfig.Instance.CustomDeviceIdentifier;
            }
        }
        
        public override string Idfa 
        {
            get
            {
                if (string.IsNullOrEmpty(AppConfig.Instance.CustomDeviceIdentifier))
                {
                    return SystemInfo.deviceUniqueIdentifier; 
                }
                return AppConfig.Instance.CustomDeviceIdentifier;
            }
        }
                
        public override string Adid 
        {
            get
            { 
                if (string.IsNullOrEmpty(AppConfig.Instance.CustomDeviceIdentifier))
                {
                    return SystemInfo.deviceUniqueIdentifier; 
                }
                return AppConfig.Instance.CustomDeviceIdentifier;
            }
        }

        public override string Asid 
        {
            get
            { 
                if (string.IsNullOrEmpty(AppConfig.Instance.CustomDeviceIdentifier))
                {
                    return SystemInfo.deviceUniqueIdentifier; 
                }
                return AppConfig.Instance.CustomDeviceIdentifier;
            }
        }
        
        public override string MacAddress 
        {
            get
            {
                if (string.IsNullOrEmpty(AppConfig.Instance.CustomDeviceIdentifier))
                {
                    return SystemInfo.deviceUniqueIdentifier; 
                }
                return AppConfig.Instance.CustomDeviceIdentifier;
            }
        }
        
        public override string OSName
        {
            get { return "Android"; }
        }
        
        public override bool IsLowEndDevice
        {
            get { return false; }
        }

        public override void CrashGame()
        {

        }
        
        public override string OSVersion
        {
            get
            {
                // Splitting a non-null string always yields at least one element, so the last
                // space-separated token is returned. For example, "Mac OS X 10.15.7" gives
                // "10.15.7".
                string[] os = SystemInfo.operatingSystem.Split(' ');
                if (os.Length > 0)
                {
                    return os[os.Length - 1];
                }
                return null;
            }
        }
        
        public override bool IsAmazonDevice 
        {
            get { return false; }
        }
        
        public override string LocaleCode
        {
            get
            {
                // Returns the SystemLanguage enum name, such as "English" or "ChineseSimplified",
                // not an ISO code.
                return Application.systemLanguage.ToString();
            }
        }
        
        public override string LanguageCode
        {
            get
            {
                string getLanguageCode = Application.systemLanguage.ToString();
                // Applies the same debug-only DebugLanguage override as the Android version, but
                // on every read, since nothing is stored here.
                if (Debug.isDebugBuild && PlayerPrefs.HasKey("DebugLanguage"))
                {
                    getLanguageCode = PlayerPrefs.GetString("DebugLanguage");
                }
                return getLanguageCode;
            }
        }

        public override string AdvertisingId
        {
            get { return null; }
        }

        public override bool SupportOpenDeviceSettings
        {
            get { return false; }
        }
        
        public override void OpenDeviceSettings()
        {
        }
    }
}
