using System;
using System.Collections.Generic;

namespace Belsavel.Core.API
{
    /// <summary>
    /// Hands work from worker threads to the main thread: AddAction may be called from any thread,
    /// and the queued actions run in order from the main thread's next Update.
    /// Read Instance on the main thread first, since it may create the host object.
    /// </summary>
    public class ThreadEventProcessor : Singleton<ThreadEventProcessor>
    {
        private readonly Queue<Action> _actions = new Queue<Action>();

        private void Awake()
        {
            // A framework host: a relogin's scene wipe must not drop queued replies.
            gameObject.hideFlags = UnityEngine.HideFlags.HideAndDontSave;
        }

        public void AddAction(Action action)
        {
            lock (_actions)
            {
                _actions.Enqueue(action);
            }
        }

        private void Update()
        {
            while (true)
            {
                Action action;
                lock (_actions)
                {
                    if (_actions.Count == 0)
                    {
                        return;
                    }
                    action = _actions.Dequeue();
                }
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    UnityEngine.Debug.LogError(e.ToString());
                }
            }
        }
    }
}
