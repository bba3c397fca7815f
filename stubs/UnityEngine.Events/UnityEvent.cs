// Stands in for UnityEngine.Events (UnityEvent, UnityEvent<T0>, UnityAction): runtime listeners really fire on Invoke.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	public enum UnityEventCallState { Off = 0, EditorAndRuntime = 1, RuntimeOnly = 2 }

	public abstract class UnityEventBase
	{
		readonly List<Delegate> _calls = new List<Delegate>();
		// States of the listeners a scene file would have wired; the stand-in has no scene files, so none.
		readonly List<UnityEventCallState> _persistent = new List<UnityEventCallState>();

		public int GetPersistentEventCount() { return _persistent.Count; }

		public void SetPersistentListenerState(int index, UnityEventCallState state) { _persistent[index] = state; }

		public void RemoveAllListeners() { _calls.Clear(); }

		protected void AddCall(Delegate call) { if (call != null) _calls.Add(call); }

		protected void RemoveCall(Delegate call)
		{
			int i = _calls.LastIndexOf(call);
			if (i >= 0) _calls.RemoveAt(i);
		}

		// A listener added or removed while the event runs takes effect from the next Invoke.
		protected Delegate[] Calls() { return _calls.ToArray(); }
	}

	[Serializable]
	public class UnityEvent : UnityEventBase
	{
		public UnityEvent() { }
		public void AddListener(UnityAction call) { AddCall(call); }
		public void RemoveListener(UnityAction call) { RemoveCall(call); }
		public void Invoke()
		{
			foreach (var call in Calls()) ((UnityAction)call)();
		}
	}

	[Serializable]
	public abstract class UnityEvent<T0> : UnityEventBase
	{
		public void AddListener(UnityAction<T0> call) { AddCall(call); }
		public void RemoveListener(UnityAction<T0> call) { RemoveCall(call); }
		public void Invoke(T0 arg0)
		{
			foreach (var call in Calls()) ((UnityAction<T0>)call)(arg0);
		}
	}
}
