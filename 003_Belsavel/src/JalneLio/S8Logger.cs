using System;
using System.Collections.Generic;
using System.Reflection;
using Belsavel.Core;
using Belsavel.Core.AppConstants;

namespace Belsavel.JalneLio
{
    /// <summary>
    /// Hands out the tracker of each logging category and fresh track data bound to it, and
    /// writes the rows the trackers log. A category belongs to the tracker class that declares
    /// it as a "com.belsavel." string constant; the native logging library is not part of the
    /// game, so rows go to the console. The server's tracking preferences switch categories on:
    /// a category logs at INFO priority or above (its own, else the root's); with no preferences
    /// every category logs.
    /// </summary>
    public class S8Logger
    {
        private const string kCategoryPrefix = "com.belsavel.";

        private static S8Logger _instance;

        private readonly Dictionary<string, Type> _trackerTypes = new Dictionary<string, Type>();
        private readonly Dictionary<string, JalneLioTracker> _trackers = new Dictionary<string, JalneLioTracker>();

        public static S8Logger Instance
        {
            get { return _instance ?? (_instance = new S8Logger()); }
        }

        private S8Logger()
        {
            foreach (Type type in typeof(JalneLioTracker).Assembly.GetTypes())
            {
                if (type.IsAbstract || !typeof(JalneLioTracker).IsAssignableFrom(type))
                {
                    continue;
                }
                foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
                {
                    var category = field.FieldType == typeof(string) ? field.GetValue(null) as string : null;
                    if (category != null && category.StartsWith(kCategoryPrefix) && !_trackerTypes.ContainsKey(category))
                    {
                        _trackerTypes[category] = type;
                    }
                }
            }
        }

        /// <summary>
        /// Null when the category is switched off, no tracker class declares it or its tracker
        /// cannot be made.
        /// </summary>
        public JalneLioTracker GetTrackerWithCategory(string category)
        {
            JalneLioTracker tracker = null;
            if (category == null || !IsInfoEnabled(category))
            {
                return null;
            }
            if (_trackers.TryGetValue(category, out tracker))
            {
                return tracker;
            }
            Type type;
            if (_trackerTypes.TryGetValue(category, out type))
            {
                try
                {
                    tracker = (JalneLioTracker)Activator.CreateInstance(type, true);
                    tracker.CategoryName = category;
                }
                catch (Exception e)
                {
                    UnityEngine.Debug.LogWarning("[JalneLio] no tracker for " + category + ": " + e.Message);
                    tracker = null;
                }
            }
            _trackers[category] = tracker;
            return tracker;
        }

        private static bool IsInfoEnabled(string category)
        {
            var preferences = SharedConstants.IsAvailable() ? SharedConstants.Instance.TrackingPreference : null;
            if (preferences == null || preferences.data == null)
            {
                return true;
            }
            var priority = preferences.HasPriorityForCategory(category) ? preferences.GetPriorityForCategory(category) : preferences.GetRootPriority();
            return priority >= PriorityLevel.INFO && priority != PriorityLevel.NOTSET;
        }

        /// <summary>
        /// New track data of the category's data class, ready to be filled and sent; null when
        /// the category has no tracker or its data is not a T.
        /// </summary>
        public T GetTrackDataWithCategory<T>(string category) where T : JalneLioTrackData
        {
            var tracker = GetTrackerWithCategory(category);
            if (tracker == null || tracker.TrackDataClass == null || !typeof(T).IsAssignableFrom(tracker.TrackDataClass))
            {
                return null;
            }
            var trackData = (T)Activator.CreateInstance(tracker.TrackDataClass, true);
            trackData.Tracker = tracker;
            return trackData;
        }

        internal void Log(JalneLioTracker tracker, string row)
        {
            UnityEngine.Debug.Log(string.Format("[JalneLio] {0} {1}", tracker.CategoryName ?? tracker.GetType().Name, row));
        }
    }
}
