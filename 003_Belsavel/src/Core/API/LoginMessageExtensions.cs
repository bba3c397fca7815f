/*
 * Fills a LoginMessage in place with client version, device identifiers, locale, OS, screen and
 * ad-attribution data, and returns the same instance so the call can be chained. Values come from
 * the AppConfig and DeviceUtils singletons. Time-zone fields are filled only if the lookup does
 * not throw. Social sign-on fields are filled last by SocialSignOnManager.
 */
using System;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.Initialization;
using Belsavel.Core.SocialSignOn;

namespace Belsavel.Core.API
{
    public static class LoginMessageExtensions 
    {
        public static LoginMessage Initialize(this LoginMessage message)
        {
            message.clientVersion = (AppConfig.Instance.Version);
            message.asid = (DeviceUtils.Instance.Asid);
            message.adid = (DeviceUtils.Instance.Adid);
            message.loc = (DeviceUtils.Instance.LocaleCode);
            message.idfa = (DeviceUtils.Instance.Idfa);
            message.idfv = (DeviceUtils.Instance.Idfv);
            message.cachedIdfv = DeviceUtils.Instance.CachedIdfv;
            message.tefa = (DeviceUtils.Instance.TrackingEnabled);
            message.advertisingId = (DeviceUtils.Instance.AdvertisingId);
            message.serial = (DeviceUtils.Instance.Serial);
			// source is assigned only on devices DeviceUtils flags this way; on other devices it
			// keeps whatever value it already had.
			if (DeviceUtils.Instance.IsAmazonDevice) {
				message.source = ("amazon");
			}
            // premium is always sent as true, whatever the device or app state.
            message.premium = (true);
            message.points = (AppConfig.Instance.Points);
            message.osVersion = (DeviceUtils.Instance.OSVersion);
            message.lang = (DeviceUtils.Instance.LanguageCode);
            message.osName = (DeviceUtils.Instance.OSName);
            message.model = (DeviceUtils.Instance.Model);
            // Screen resolution is encoded as width and height joined by an underscore, for
            // example 1080 and 1920 become "1080_1920".
            message.sr = (string.Format("{0}_{1}", DeviceUtils.ScreenWidth(), DeviceUtils.ScreenHeight()));
            message.deviceSize = DeviceUtils.DeviceSizeInInches();
			message.adAttributionDetails = DeviceUtils.Instance.AdAttributionDetails;
            // Any exception from the time-zone lookup is swallowed, so a failing lookup leaves
            // timeZone and timeZoneOffset unchanged and the rest of the message intact.
            try
            {
                TimeZone localZone = TimeZone.CurrentTimeZone;
                // The daylight name is sent only while daylight saving is in effect at the current
                // local time, and the standard name otherwise.
                message.timeZone = (localZone.IsDaylightSavingTime(DateTime.Now) ? localZone.DaylightName : localZone.StandardName );
                // The offset is TimeSpan text, for example "-05:00:00" for five hours behind UTC.
                message.timeZoneOffset = (localZone.GetUtcOffset(DateTime.Now).ToString() );
            }
            catch (Exception) {}
         
            // Runs after every other field is set, so the social sign-on manager sees a fully
            // initialized message.
            SocialSignOnManager.Instance.SetSocialSignOnFieldsForLogin(message);
            return message;
        }
    }
}
