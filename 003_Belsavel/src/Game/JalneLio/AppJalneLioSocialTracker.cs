/*
 * Sends analytics events for social and share funnels. Static helpers fetch track data for the
 * social or share category, fill a funnel-start or mid-funnel event, and send it. The tracker then
 * flattens each event into a string list whose positions match the schema keys. Channel and
 * context are kept on the tracker between events, so mid-funnel events, which never set them,
 * still report the channel their funnel started with. Facebook login results are reported by
 * subscribing to FacebookManager events just for one attempt.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.GameEditor;
using Belsavel.Game;

using Belsavel.JalneLio;

using Belsavel.Social;

namespace Belsavel.Game.JalneLio
{
public class AppJalneLioSocialTracker : JalneLioTracker
	{
		/// <summary>
		/// The category chosen here decides which funnel an event belongs to.
		/// </summary>
		public const string kCatSocial = "com.belsavel.prod.social";
		public const string kCatShare = "com.belsavel.prod.share";

		public const string kLogChannelAuth = "Authorization";
		public const string kLogChannelRequest = "Request";

		public const string kLogContextAsk = "Ask";
		public const string kLogContextIncent = "Incentivized";
		public const string kLogContextNoIncent = "NotIncentivized";

		public const string kLogActionClick = "Click";
		public const string kLogActionView = "View";

		public const string kLogStatusSuccess = "Success";
		public const string kLogStatusFailure = "Failure";

		/// <summary>
		/// These keep the last non-null value they were given and fill it into later events that
		/// leave it null.
		/// </summary>
		public string Channel { get; set; }
		public string ChannelContext { get; set; }

		public override System.Type TrackDataClass { get { return typeof(AppJalneLioSocialTrackData); } }
		
		List<string> _schemaArray;
		/// <summary>
		/// Built once, on first read; its 14 keys must stay in the same order as the 14 values
		/// built in ConstructArrayWithTrackData.
		/// </summary>
		public override List<string> SchemaKeyArray
		{
			get {
				if (_schemaArray == null)
					_schemaArray = new List<string>() {
																"Funnel", "Channel", "ChannelContext", "ViewName",
																"Action", "Status", "ViewDetail", "DaysToCollect",
																"NumberOfRequest", "ItemAmount", "ItemBalance",
																"ItemName", "ErrorInfo",
																"IsFunnelStart"
					};
				return _schemaArray;
			}
		}

	    public override bool UseExtendedTrackId
	    {
	        get { return true; }
	    }

		public override List<string> ConstructArrayWithTrackData(JalneLioTrackData trackingData)
		{
			AppJalneLioSocialTrackData data = trackingData as AppJalneLioSocialTrackData;
			
			if (data.Channel != null) {
				this.Channel = data.Channel;
			}
			
			if (data.ChannelContext != null) {
				this.ChannelContext = data.ChannelContext;
			}
			
			// The flag is written as "1" or "0".
			string isFunnelStartStr = ( data.IsFunnelStart ? "1" : "0" );
			string tempStrChannel = this.Channel;
			// A missing channel is logged but the event is still sent, with an empty channel.
			if ( tempStrChannel == null ) {
				tempStrChannel = string.Empty;
				Debug.Log( "Channel was not set. A funnel is missing!" );
			}

			
			// Null strings become empty. Context comes from the stored property, not the event, so
			// it carries over. Numbers are always written, so a zero is sent as "0".
			List<string> array = new List<string>() {
														data.Funnel == null ? string.Empty : data.Funnel,
														tempStrChannel,
														ChannelContext == null ? string.Empty : ChannelContext,
														data.ViewName == null ? string.Empty : data.ViewName,
														data.Action == null ? string.Empty : data.Action,
														data.Status == null ? string.Empty : data.Status,
														data.ViewDetail == null ? string.Empty : data.ViewDetail,
														
														data.DaysToCollect.ToString(),
														data.NumberOfRequests.ToString(),
														data.ItemAmount.ToString(),
														data.ItemBalance.ToString(),
														data.ItemName == null ? string.Empty : data.ItemName,
														data.ErrorInfo == null ? string.Empty : data.ErrorInfo,
														isFunnelStartStr
			};
			
			return array;
		}

		/// <summary>
		/// Marks the start of a funnel; the channel and context set here are kept by the tracker
		/// for later events.
		/// </summary>
		public static void TrackSocialFunnelStartChannel(string channel, string context, string viewName, string viewDetail, string action)
		{
			AppJalneLioSocialTrackData data = S8Logger.Instance.GetTrackDataWithCategory<AppJalneLioSocialTrackData>(kCatSocial);
			data.IsFunnelStart = true;
			data.Channel = channel;
			data.ChannelContext = context;
			data.ViewName = viewName;
			data.ViewDetail = viewDetail;
			data.Action = action;
			data.Send();
		}
		
		/// <summary>
		/// Empty status or action and a count of zero or less mean leave that field unset; a null
		/// status or action is still assigned.
		/// </summary>
		public static void TrackSocialMidFunnelViewName(string viewName, string viewDetail, string status = "", string action = "", int numberOfRequests = 0)
		{
			AppJalneLioSocialTrackData data = S8Logger.Instance.GetTrackDataWithCategory<AppJalneLioSocialTrackData>(kCatSocial);
			data.ViewName = viewName;
			data.ViewDetail = viewDetail;
			if (status != string.Empty)
				data.Status = status;
			if (action != string.Empty)
				data.Action = action;
			if (numberOfRequests > 0)
				data.NumberOfRequests = numberOfRequests;
			data.Send();
		}
		
		/// <summary>
		/// Same as the social start but in the share category, with a funnel name as well.
		/// </summary>
		public static void TrackShareFunnelStartFunnel(string funnel, string channel, string context, string viewName, string viewDetail, string action)
		{
			AppJalneLioSocialTrackData data = S8Logger.Instance.GetTrackDataWithCategory<AppJalneLioSocialTrackData>(kCatShare);
			data.IsFunnelStart = true;
			data.Funnel = funnel;
			data.Channel = channel;
			data.ChannelContext = context;
			data.ViewName = viewName;
			data.ViewDetail = viewDetail;
			data.Action = action;
			data.Send();
		}
		
		/// <summary>
		/// Share-category twin of the social mid-funnel helper, with the same skip rules.
		/// </summary>
		public static void TrackShareMidFunnelViewName(string viewName, string viewDetail, string status = "", string action = "", int numberOfRequests = 0)
		{
			AppJalneLioSocialTrackData data = S8Logger.Instance.GetTrackDataWithCategory<AppJalneLioSocialTrackData>(kCatShare);
			data.ViewName = viewName;
			data.ViewDetail = viewDetail;
			if (status != string.Empty)
				data.Status = status;
			if (action != string.Empty)
				data.Action = action;
			if (numberOfRequests > 0)
				data.NumberOfRequests = numberOfRequests;
			data.Send();
		}
		

        /// <summary>
        /// The view name and detail of the pending Facebook login, read by the listeners when the
        /// result arrives.
        /// </summary>
        private static string kCurrentLoginViewName = string.Empty;
        private static string kCurrentLoginViewDetail = string.Empty;

        /// <summary>
        /// Removes both handlers, so the first result of an attempt is the only one reported.
        /// </summary>
        private static void RemoveFacebookListeners()
        {
            FacebookManager.OnLoginSuccess -= FacebookLoginSuccess;
            FacebookManager.OnLoginFailure -= FacebookLoginFailure;
        }

        private static void FacebookLoginSuccess()
        {
            RemoveFacebookListeners();

            TrackSocialMidFunnelViewName(kCurrentLoginViewName, kCurrentLoginViewDetail, kLogStatusSuccess);
        }

        private static void FacebookLoginFailure(string messageAppStringKey, bool userCancelled)
        {
            RemoveFacebookListeners();

            TrackSocialMidFunnelViewName(kCurrentLoginViewName, kCurrentLoginViewDetail, kLogStatusFailure);
        }

        /// <summary>
        /// Does not start a login; it saves the view context and subscribes, so success or failure
        /// is reported whenever FacebookManager raises it.
        /// </summary>
        public static void TrySocialLogin(string viewName, string viewDetail)
        {
            kCurrentLoginViewName = viewName;
            kCurrentLoginViewDetail = viewDetail;  

            FacebookManager.OnLoginSuccess += FacebookLoginSuccess;
            FacebookManager.OnLoginFailure += FacebookLoginFailure;
        }
		}
}
