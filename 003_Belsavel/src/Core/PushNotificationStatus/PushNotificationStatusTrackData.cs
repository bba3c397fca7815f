/*
 * Carries the details of one push notification status tracking event as plain settable properties,
 * on top of the JalneLioTrackData type it extends.
 */
using System;
using UnityEngine;
using Belsavel.Core;
using Belsavel.JalneLio;

namespace Belsavel.Core.PushNotificationStatus
{
    public class PushNotificationStatusTrackData : JalneLioTrackData
    {
        /// <summary>
        /// The parameterless constructor leaves every string property null and Status false until a
        /// caller sets them.
        /// </summary>
        public PushNotificationStatusTrackData()
        {
        }

        public string FeatureName
        {
            get;
            set;
        }

        public string ChannelName
        {
            get;
            set;
        }

        public string ViewName
        {
            get;
            set;
        }

        public string Action
        {
            get;
            set;
        }

        public bool Status
        {
            get;
            set;
        }
    }
}
