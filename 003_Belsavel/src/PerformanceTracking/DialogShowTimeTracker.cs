/*
 * Aggregates how long each dialog takes to show, keyed by timer name. The base TimeTracker calls
 * OnTimerComplete when a timer ends, and each completion is folded into a per-name Data record.
 * FlushData turns the records into DialogShowTimeMessage entries and empties the map. Turning
 * tracking off also discards collected data.
 */
using System.Collections.Generic;
using Belsavel.PerformanceTracking.ChangeEvents;

namespace Belsavel.PerformanceTracking
{
    public class DialogShowTimeTracker : TimeTracker
    {
        public class Data
        {
            public Data(string name)
            {
                Name = name;
            }

            public string Name { get; private set; }
            public int ShownCount { get; private set; }
            public long TotalTime { get; private set; }
            public long MaxTime { get; private set; }
            /// <summary>
            /// Integer division. Records in the map always have a ShownCount of at least 1, because
            /// a record is added only just before Aggregate runs. Example: times 100 and 201 give a
            /// TotalTime of 301 and an AvgTime of 150.
            /// </summary>
            public long AvgTime { 
                get {
                    return TotalTime / ShownCount;
                }
            }

            public void Aggregate(long timeElapsed)
            {
                ShownCount++;
                TotalTime += timeElapsed;
                if (timeElapsed > MaxTime)
                {
                    MaxTime = timeElapsed;
                }
            }

            public override string ToString()
            {
                return string.Format("Shown: ({0}), Time: (Avg:{1}, Max:{2})", ShownCount, AvgTime, MaxTime);
            }
        }

        Dictionary<string, Data> _dialogShownData = new Dictionary<string, Data>();

        public bool HasData()
        {
            return _dialogShownData.Count > 0;
        }

        public override void EnableTimeTracking(bool enabled)
        {
            base.EnableTimeTracking(enabled);
            if (!enabled)
            {
                _dialogShownData.Clear();
            }
        }

        public DialogShowTimeMessage[] FlushData()
        {
            DialogShowTimeMessage[] messages = new DialogShowTimeMessage[_dialogShownData.Count];
            int i = 0;
            foreach (var kvp in _dialogShownData)
            {
                string name = kvp.Key;
                Data data = kvp.Value;

                messages[i] = new DialogShowTimeMessage(name, data.ShownCount, data.AvgTime, data.MaxTime);
                i++;
            }
            // Clearing after the copy means each completion is reported once.
            _dialogShownData.Clear();

            return messages;
        }

        protected override void OnTimerComplete(string key, long timeElapsed, bool timedOut)
        {
            // timedOut is not checked, so timed-out timers are aggregated with their elapsed time
            // like any other.
            base.OnTimerComplete(key, timeElapsed, timedOut);

            AddDialogShowTimeData(key, timeElapsed);
        }

        private void AddDialogShowTimeData(string name, long timeElapsed)
        {
            // The first completion for a name creates its record; later ones reuse it.
            if (!_dialogShownData.ContainsKey(name))
            {
                Data data = new Data(name);
                _dialogShownData.Add(name, data);
            }

            _dialogShownData[name].Aggregate(timeElapsed);
        }
    }
}
