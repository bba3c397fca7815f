/*
 * Builds the list of local notifications to schedule from the configured messages. For each
 * message that has texts, it picks a delay in seconds: time until energy is full for
 * EnergyRefilled, otherwise the message's own interval. Delays that would land outside the daily
 * sending window are moved to the window start. Only one message is kept per delay, and each kept
 * message gets a randomly chosen text.
 */
using System.Collections.Generic;
using Belsavel.Core;
using System;
using System.Linq;
using Belsavel.Energy;
using UnityEngine;

namespace Belsavel.Game
{
    public class AppLocalNotificationCollector : ILocalNotificationCollector
    {
        public List<Belsavel.Core.ILocalNotification> FetchScheduledLocalNotification()
        {
            Dictionary<int, LocalNotificationMessage> dict = new Dictionary< int, LocalNotificationMessage>();
            List<AppScheduleLocalNotification> list = new List<AppScheduleLocalNotification>();

            var constants = AppConstants.Instance.LocalNotificationConstants;

            // With no constants or no messages, an empty list is returned.
            if(constants == null || AppConstants.Instance.LocalNotifications == null)
                return list.Cast<Belsavel.Core.ILocalNotification>().ToList();

            TimeSpan ts = DateTime.Now.TimeOfDay;
            // Seconds since local midnight, the same scale as the sending window bounds.
            int totalSeconds = (int)ts.TotalSeconds;

            foreach( var message in AppConstants.Instance.LocalNotifications )
            {
                if(message.texts.Count == 0)
                    continue;

                int time = 0;
                switch( message.notificationType ) 
                {
                case LocalNotificationType.EnergyRefilled:
                    time = EnergyManager.Instance.TimeUntilFullEnergy();
                    break;
                default:
                    time = message.interval;
                    break;
                }

                // A zero delay, for example when energy is already full, schedules nothing for
                // this message.
                if(time == 0)
                    continue;

                int notificationTime = time + totalSeconds;

                //Adjust to fit to the sending window
                if(notificationTime < constants.sendingWindowStartTime) {
                    time = constants.sendingWindowStartTime - totalSeconds;

                }
                else if(notificationTime > constants.sendingWindowEndTime) {
                    // Past the window end, the delay becomes the rest of today (86400 minus now)
                    // plus the window start, so it fires at the window start tomorrow.
                    time = (86400 - totalSeconds) + constants.sendingWindowStartTime;
                }

                // Messages that share a delay compete for one slot. The lower priority value wins,
                // and on equal priority the lower notificationId wins.
                var currentVal = dict.GetValueOrDefault(time);
                if(currentVal != null) {
                    if(currentVal.priority < message.priority)
                        continue;
                    else if(currentVal.priority == message.priority && currentVal.notificationId < message.notificationId)
                        continue;
                }

                dict.Update(time, message);
            }

            foreach (var entry in dict )
            {
                list.Add(new AppScheduleLocalNotification {
                    TimeRemaining = entry.Key,
                    NotificationMessage = entry.Value.texts[UnityEngine.Random.Range(0, entry.Value.texts.Count)],
                    Type = GetNofiticationTypeForMessage(entry.Value)
                });
            }

            return list.Cast<Belsavel.Core.ILocalNotification>().ToList();
        }

        /// <summary>
        /// The type is the integer value of the message's notificationType enum.
        /// </summary>
        private int GetNofiticationTypeForMessage(LocalNotificationMessage message)
        {
            return (int)message.notificationType;
        }
    }
}
