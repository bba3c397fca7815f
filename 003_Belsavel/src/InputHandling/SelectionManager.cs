/*
 * Keeps the list of selected objects and notifies ISelectionSubscriber components as objects are
 * selected or deselected. SelectObject first deselects the first selected object and then adds the
 * new one, so while deselection is enabled the new object replaces the current one; with
 * deselectionEnabled false the removal is skipped and selections accumulate. Each change notifies
 * active subscribers in the object's hierarchy, then the active subscribers registered through
 * AddSubscriber. While the component is disabled, only whitelisted objects can be selected.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Belsavel.InputHandling;
using Belsavel.Core;

namespace Belsavel.InputHandling
{
	public class SelectionManager : Singleton<SelectionManager> 
	{
		public bool deselectionEnabled = true;
		[SerializeField]
		private List<GameObject> _selectedObjects;

		// Objects that can still be selected while the selection manager is disabled.
		HashSet<GameObject> _whitelistedObjects;
		List<ISelectionSubscriber> _subscriberList;
		
		void Awake() 
		{
			// Any serialized contents of _selectedObjects are replaced here; calls made before
			// Awake would find these collections null.
			_selectedObjects = new List<GameObject>();
			_whitelistedObjects = new HashSet<GameObject>();
			_subscriberList = new List<ISelectionSubscriber>();
		}

        public bool IsSelected(GameObject selected)
        {
            foreach (var obj in _selectedObjects)
            {
                if (obj == selected)
                    return true;
            }

            return false;
        }

        GameObject FirstSelectedObject
        {
            get
            {
                return _selectedObjects.GetFirst();
            }
        }

        bool CanSelectObject(GameObject selected)
        {
            if (!enabled && !_whitelistedObjects.Contains(selected))
                return false;

            // Selecting the object that is already first does nothing, so subscribers are not
            // notified twice.
            return (selected != FirstSelectedObject);
        }

        public void SelectObject(GameObject selected)
        {
            if (!CanSelectObject(selected))
                return;

            // Runs even when selected is null, so passing null clears the current selection
            // without adding anything.
            PrepareSelection(selected);

			// Only allow for a valid object to be selected, if valid object, add in the selected and call on selection event.
			if (selected != null)
			{
				_selectedObjects.Add(selected);
				OnSelection(selected);
			}
        }

		public void Deselect()
		{
			if (!deselectionEnabled)
				return;

			Deselect(FirstSelectedObject);
		}

		void PrepareSelection(GameObject selected)
		{
			var firstObject = FirstSelectedObject;

			Deselect(firstObject);
		}

		void Deselect(GameObject deselected)
		{
			if (!deselectionEnabled)
				return;

			// Only notify if the object was actually selected.
			if (_selectedObjects.Remove(deselected))
			{
				OnDeselection(deselected);
			}
			
		}

		// Deselect all selected objects.
        void DeselectAllObjects()
		{
            if (!deselectionEnabled)
                return;

            // Clear all objects.
            foreach (var obj in _selectedObjects)
            {
                // Notifications run before Clear, so IsSelected still reports true for each object
                // during its callbacks.
                OnDeselection(obj);
            }

            _selectedObjects.Clear();
        }

        public void AddSubscriber(ISelectionSubscriber subscriber)
        {
            _subscriberList.Add(subscriber);
        }

        public void RemoveSubscriber(ISelectionSubscriber subscriber)
        {
            _subscriberList.Remove(subscriber);
        }

		void OnSelection(GameObject selected)
		{
			var subscribers = selected.GetComponentsInChildren<ISelectionSubscriber>();
			
			foreach (var subscriber in subscribers)
			{
                if (subscriber.IsActive())
				    subscriber.OnManagedSelection();
			}

		    // Global subscribers receive every selection without being told which object it was.
		    foreach (var subscriber in _subscriberList)
		    {
		        if (subscriber.IsActive())
		            subscriber.OnManagedSelection();
		    }
		}

		void OnDeselection(GameObject deselected)
		{
            // A destroyed GameObject compares equal to null in Unity, so its hierarchy is skipped
            // while global subscribers are still notified.
            if(deselected != null)
            {
                var subscribers = deselected.GetComponentsInChildren<ISelectionSubscriber>();
			
                foreach (var subscriber in subscribers)
                {
                    if (subscriber.IsActive())
                        subscriber.OnManagedDeselection();
                }
            }

            foreach (var subscriber in _subscriberList)
            {
                if (subscriber.IsActive())
                    subscriber.OnManagedDeselection();
            }
        }
		public bool WhiteListGameObject(GameObject gameObject)
		{
			// Returns false when the object is already whitelisted.
			return _whitelistedObjects.Add(gameObject);
		}

		public bool RemoveGameObjectFromWhiteList(GameObject gameObject)
		{
			return _whitelistedObjects.Remove(gameObject);
		}
	}

}
