/*
 * Pairs a request limit, which holds the maximum and the cooldown, with a request history, which
 * holds the count so far. It reports whether the count has reached the maximum. It is built either
 * empty or from an AppRequestInfoMessage.
 */
using UnityEngine;

namespace Belsavel.Social
{
    public class AppRequestLimitAndHistory
    {
        /// <summary>
        /// Both constructors replace these initial objects: the default constructor creates new
        /// ones, and the message constructor builds them from the message.
        /// </summary>
        private AppRequestLimit _limits = new AppRequestLimit();
        private AppRequestHistory _history = new AppRequestHistory();
        
        public AppRequestLimitAndHistory()
        {
            _limits = new AppRequestLimit();
            _history = new AppRequestHistory();
        }
        
        public AppRequestLimitAndHistory(AppRequestInfoMessage message)
        {
            InitWithMessage(message);
        }
        
        public int CurrentAmount
        {
            get { return _history.NumOfRequests; }
            set 
            {
                // Caps the stored count at the maximum. With MaxLimit 10, setting 12 stores 10.
                // There is no lower bound, so a negative value is stored as given.
                value = Mathf.Min(MaxLimit, value);
                _history.NumOfRequests = value;
            }
        }

        public int MaxLimit
        {
            get { return _limits.MaxLimit; }
        }

        public bool HasReachedLimit
        {
            get
            { 
                // A MaxLimit of 0 makes this true even when no requests have been made.
                return CurrentAmount >= MaxLimit; 
            }
        }

        public int Cooldown
        {
            get { return _limits.Cooldown; }
        }

        public void InitWithMessage(AppRequestInfoMessage message)
        {
            _limits = new AppRequestLimit(message.limits);
            _history = new AppRequestHistory(message.history);
        }

        public override string ToString()
        {
            return string.Format("[AppRequestModel: CurrentAmount={0}, MaxLimit={1}, HasReachedLimit={2}, Cooldown={3}]", 
                CurrentAmount, MaxLimit, HasReachedLimit, Cooldown);
        }
    }
}
