/*
 * Wraps Adjust SDK calls: enabled state, pause and resume, offline mode, device token, start with
 * a config, event tracking, referrer, and IDFA retrieval. The Google ad id is delivered to a
 * string callback rather than returned.
 */
using System;

namespace com.adjust.sdk
{
    public interface IAdjust
    {
        bool isEnabled();
        void onPause();
        void onResume();
        void sendFirstPackages();
        void setEnabled(bool enabled);
        void setOfflineMode(bool enabled);
        void setDeviceToken(string deviceToken);
        void start(AdjustConfig adjustConfig);
        void trackEvent(AdjustEvent adjustEvent);
        String getIdfa();
        void setReferrer(String referrer);
        void getGoogleAdId(Action<string> onDeviceIdsRead);
    }
}
