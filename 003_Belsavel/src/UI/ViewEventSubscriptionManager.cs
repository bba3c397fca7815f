/*
 * Routes view lifecycle events (show begin and end, hide begin and end, dismiss) to subscribers. A
 * subscriber goes into one list per event interface it implements, keyed by that interface's type.
 * Broadcasting for an interface type calls the matching method on each subscriber in that list, in
 * the order they subscribed. Unsubscribe and Clear remove entries from the same dictionary.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Belsavel.UI
{
	public class ViewEventSubscriptionManager
	{
		public ViewEventSubscriptionManager()
		{
		}

		public void Subscribe(IViewEventSubscriber subscriber)
		{
			if (subscriber == null)
				return;

			// These checks are independent, so an object implementing several interfaces is added
			// to each matching list; subscribing it twice adds it twice and its handlers then run
			// twice per event.
			if (subscriber is IViewShowBeginSubscriber)
				SubscribeViewEvent<IViewShowBeginSubscriber>(subscriber);

			if (subscriber is IViewShowEndSubscriber)
				SubscribeViewEvent<IViewShowEndSubscriber>(subscriber);

			if (subscriber is IViewHideBeginSubscriber)
				SubscribeViewEvent<IViewHideBeginSubscriber>(subscriber);

			if (subscriber is IViewHideEndSubscriber)
				SubscribeViewEvent<IViewHideEndSubscriber>(subscriber);
			
			if (subscriber is IViewDismissSubscriber)
				SubscribeViewEvent<IViewDismissSubscriber>(subscriber);
		}

		public void Unsubscribe(IViewEventSubscriber subscriber)
		{
			if (subscriber == null)
				return;

			// List.Remove drops only the first match, so a subscriber added twice needs two
			// Unsubscribe calls.
			foreach (var subscribers in _subscribers.Values)
				subscribers.Remove(subscriber);
		}

		public void BroadcastEvent<TViewEvent>(GameObject view) where TViewEvent : IViewEventSubscriber
		{
			List<IViewEventSubscriber> subscribers;
			if (_subscribers.TryGetValue(typeof(TViewEvent), out subscribers))
			{
				// Iterates over a copy, so handlers may subscribe or unsubscribe during the
				// broadcast; those added are not called this time and those removed are still
				// called.
				foreach (var subscriber in subscribers.ToArray())
					TriggerEvent<TViewEvent>(subscriber, view);
			}
		}

		public void Clear()
		{
			_subscribers.Clear();
		}

		private void SubscribeViewEvent<TViewEvent>(IViewEventSubscriber observer) where TViewEvent : IViewEventSubscriber
		{
			List<IViewEventSubscriber> subscribers;
			if (!_subscribers.TryGetValue(typeof(TViewEvent), out subscribers))
			{
				subscribers = new List<IViewEventSubscriber>();
				_subscribers.Add(typeof(TViewEvent), subscribers);
			}

			subscribers.Add(observer);
		}

		private void TriggerEvent<TViewEvent>(IViewEventSubscriber subscriber, GameObject target) where TViewEvent : IViewEventSubscriber
		{
			// Chooses the method by comparing the type argument; a type not listed here makes the
			// call do nothing.
			if (typeof(TViewEvent) == typeof(IViewShowBeginSubscriber))
				((IViewShowBeginSubscriber)subscriber).OnViewShowBegin(target);
			else if (typeof(TViewEvent) == typeof(IViewShowEndSubscriber))
				((IViewShowEndSubscriber)subscriber).OnViewShowEnd(target);
			else if (typeof(TViewEvent) == typeof(IViewHideBeginSubscriber))
				((IViewHideBeginSubscriber)subscriber).OnViewHideBegin(target);
			else if (typeof(TViewEvent) == typeof(IViewHideEndSubscriber))
				((IViewHideEndSubscriber)subscriber).OnViewHideEnd(target);
			else if (typeof(TViewEvent) == typeof(IViewDismissSubscriber))
				((IViewDismissSubscriber)subscriber).OnViewDismiss(target);
		}

		private Dictionary<Type, List<IViewEventSubscriber>> _subscribers = new Dictionary<Type, List<IViewEventSubscriber>>();
	}
}
