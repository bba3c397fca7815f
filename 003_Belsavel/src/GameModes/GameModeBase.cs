/*
 * Models game modes whose enter, re-enter and leave steps are passed on to listeners. Each mode
 * instance keeps its own list of subscribed listeners, and GameMode<T> adds a static list shared
 * by every instance of T. A listener's IsSubscribed flag keeps it in at most one subscribed list
 * at a time and stops it from being notified twice. WillEnterGameMode and WillLeaveGameMode also
 * raise static events that carry the concrete mode type, before any listener is called.
 */
using System;
using System.Collections.Generic;

namespace Belsavel.GameModes
{
	/// <summary>
	/// A mode the game can be in; GameModeManager drives the enter/leave calls, which go to the
	/// subscribed listeners and to the static events.
	/// </summary>
	public abstract class GameMode
	{
		/// <summary>
		/// These are raised with GetType(), so subscribers receive the concrete subclass such as
		/// BoardDesignMode, not GameMode.
		/// </summary>
		public static event Action<Type> WillEnterGameModeEvent;
		public static event Action<Type> WillLeaveGameModeEvent;

		/// <summary>
		/// Holds only listeners accepted by AddSubscriber, so each one here has IsSubscribed set to
		/// true.
		/// </summary>
		private readonly List<IGameModeListener> _listeners = new List<IGameModeListener>();

		/// <summary>
		/// A null array is ignored. Null entries, and listeners already subscribed to this or any
		/// other mode, are skipped one by one.
		/// </summary>
		public void Subscribe(IGameModeListener[] listeners)
		{
			if (listeners == null)
			{
				return;
			}
			foreach (IGameModeListener listener in listeners)
			{
				AddSubscriber(listener);
			}
		}

		/// <summary>
		/// Clears the flag on each listener before emptying the list, so the same listeners can
		/// subscribe again later.
		/// </summary>
		public void Unsubscribe()
		{
			foreach (IGameModeListener listener in _listeners)
			{
				listener.IsSubscribed = false;
			}
			_listeners.Clear();
		}

		protected void AddSubscriber(IGameModeListener listener)
		{
			// IsSubscribed is a flag on the listener, not on this mode, so a listener subscribed
			// elsewhere is refused here.
			if (listener == null || listener.IsSubscribed)
			{
				return;
			}
			listener.IsSubscribed = true;
			_listeners.Add(listener);
		}

		/// <summary>
		/// The flag is cleared only when the listener was actually in this list, so removing a
		/// listener owned by another mode leaves that subscription intact.
		/// </summary>
		protected void RemoveSubscriber(IGameModeListener listener)
		{
			if (listener != null && _listeners.Remove(listener))
			{
				listener.IsSubscribed = false;
			}
		}

		protected virtual IEnumerable<IGameModeListener> Listeners
		{
			get { return _listeners; }
		}

		private void Notify(Action<IGameModeListener> call)
		{
			// Listeners is copied first, so a callback may subscribe or unsubscribe listeners
			// without breaking the loop. Listeners added during a callback are only called on the
			// next notification.
			foreach (IGameModeListener listener in new List<IGameModeListener>(Listeners))
			{
				call(listener);
			}
		}

		public virtual void WillEnterGameMode()
		{
			if (WillEnterGameModeEvent != null)
			{
				WillEnterGameModeEvent(GetType());
			}
			Notify(l => l.WillEnterGameMode());
		}

		public virtual void DidEnterGameMode() { Notify(l => l.DidEnterGameMode()); }

		public virtual void WillReenterGameMode() { Notify(l => l.WillReenterGameMode()); }

		public virtual void DidReenterGameMode() { Notify(l => l.DidReenterGameMode()); }

		public virtual void WillLeaveGameMode()
		{
			if (WillLeaveGameModeEvent != null)
			{
				WillLeaveGameModeEvent(GetType());
			}
			Notify(l => l.WillLeaveGameMode());
		}

		public virtual void DidLeaveGameMode() { Notify(l => l.DidLeaveGameMode()); }
	}

	/// <summary>
	/// A game mode whose listeners can register themselves for their whole lifetime, without being
	/// handed to GameModeManager.EnableGameMode.
	/// </summary>
	public abstract class GameMode<T> : GameMode where T : GameMode<T>
	{
		/// <summary>
		/// Static per closed generic type, so BoardDesignMode and EditableItemEditMode each keep
		/// their own list.
		/// </summary>
		private static readonly List<IGameModeListener<T>> s_listeners = new List<IGameModeListener<T>>();

		/// <summary>
		/// Null is ignored and duplicates are refused, so a listener is never called twice from
		/// this list.
		/// </summary>
		public static void AddListener(IGameModeListener<T> listener)
		{
			if (listener != null && !s_listeners.Contains(listener))
			{
				s_listeners.Add(listener);
			}
		}

		public static void RemoveListener(IGameModeListener<T> listener)
		{
			s_listeners.Remove(listener);
		}

		/// <summary>
		/// Instance subscribers come first, then the static listeners.
		/// </summary>
		protected override IEnumerable<IGameModeListener> Listeners
		{
			get
			{
				foreach (IGameModeListener listener in base.Listeners)
				{
					yield return listener;
				}
				foreach (IGameModeListener<T> listener in s_listeners)
				{
					// A static listener with IsSubscribed set is skipped. That avoids a second
					// call when it is also subscribed here, and it also stays silent while
					// subscribed to another mode.
					if (!listener.IsSubscribed)
					{
						yield return listener;
					}
				}
			}
		}
	}

	/// <summary>The player arranges the board's cells.</summary>
	public class BoardDesignMode : GameMode<BoardDesignMode>
	{
	}

	/// <summary>The player moves or rotates one editable item.</summary>
	public class EditableItemEditMode : GameMode<EditableItemEditMode>
	{
	}
}
