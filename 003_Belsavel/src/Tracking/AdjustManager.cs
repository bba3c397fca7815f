/*
 * Starts the Adjust SDK when shared constants supply an app token, and sends in-app purchase
 * revenue events to it. Purchase logging and event creation both check the same enabled test. They
 * then look up the event token by name in a shared map, and skip the event when no token is found.
 * Initialize picks sandbox mode and verbose logs outside production builds.
 */
using com.adjust.sdk;
using Belsavel.Core.Initialization;
using Belsavel.Core.AppConstants;
using UnityEngine;

namespace Belsavel.Tracking
{
	public class AdjustManager : MonoBehaviour, Belsavel.Core.Initialization.IInitializable 
	{
        private const string IAP_EVENT = "revenueFromIAP";
        private const string TUTORIAL_COMPLETE_EVENT = "tutorialComplete";
        private const string RETENTION_EVENT = "retentionReached";

		// 
		// Properties
		// 

        public static bool IsAdjustEnabled
        {
			// The availability check runs first, and the && stops evaluation, so Instance is read
			// only when constants are available.
			get { return SharedConstants.IsAvailable() && !string.IsNullOrEmpty(SharedConstants.Instance.AdjustAppToken); }
        }

		public static void LogPurchase(float price, string currencyCode, string transactionId)
		{
			if (!IsAdjustEnabled)
			    return;

			AdjustEvent adjustEvent = MakeAdjustEventForType(IAP_EVENT);
			if (adjustEvent == null)
				return;
			
			adjustEvent.setRevenue(price, currencyCode);
			adjustEvent.setTransactionId(transactionId);
			Adjust.trackEvent(adjustEvent);
		}

		private static AdjustEvent MakeAdjustEventForType(string eventType)
		{
			if (!IsAdjustEnabled)
				return null;
			
			string eventToken = null;
			// TryGetValue leaves eventToken null for a missing name, so an unmapped event type
			// returns null below.
			SharedConstants.Instance.AdjustEventsToTrack.TryGetValue(eventType, out eventToken);
			
			if (string.IsNullOrEmpty(eventToken))
				return null;
			
			return new AdjustEvent(eventToken);
		}

        // 
        // Member variables
        // 

		private bool _isInitialized;

        // 
        // Properties
        // 

        public string InitializeErrorMessage
        {
            get { return null; }
        }

        public bool InitializedFailed
        {
            get { return !string.IsNullOrEmpty(InitializeErrorMessage); }
        }

		public bool IsInitialized
		{
			get { return _isInitialized; }
		}

		// 
		// Public Methods
		// 

		public void Initialize()
		{
			if (IsAdjustEnabled && !IsInitialized)
			{
				AdjustEnvironment environment = AdjustEnvironment.Production;
				AdjustLogLevel logLevel = AdjustLogLevel.Info;
				// Any environment other than PROD, such as a development build, goes to the
				// sandbox with verbose logging.
				if (AppConfig.Instance.Environment != AppConfig.BuildEnvironment.PROD)
				{
					environment = AdjustEnvironment.Sandbox;
					logLevel = AdjustLogLevel.Verbose;
				}
			
				AdjustConfig config = new AdjustConfig(SharedConstants.Instance.AdjustAppToken, environment);
				config.setLogLevel(logLevel);
				config.setSendInBackground(false);
				config.setLaunchDeferredDeeplink(true);
				
				Adjust.start(config);
			}
			
			// This is set outside the check, so even with Adjust disabled the manager reports
			// initialized, and later calls never start the SDK.
			_isInitialized = true;
		}

        public void InitializeBeforeLogin()
        {
            Initialize();
        }
	}
}
