/*
 * Plain data holder that implements the core local notification interface through auto-properties.
 */
using System;

namespace Belsavel.Game
{
    /// <summary>
    /// No property checks or normalises its value, so unset strings stay null and unset numbers
    /// stay zero.
    /// </summary>
    public class AppScheduleLocalNotification : Belsavel.Core.ILocalNotification
    {
        public string NotificationMessage
        {
            get;
            set;
        }

        public Int32 TimeRemaining
        {
            get;
            set;
        }

        public string Header
        {
            get;
            set;
        }

        public int Type
        {
            get;
            set;
        }

        public int Category
        {
            get;
            set;
        }

        public string SummaryText
        {
            get;
            set;
        }
    }
}
