/*
 * Relays selection and deselection notifications to registered subscribers, skipping any that are
 * null or report themselves inactive, while the relay itself always reports active.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.InputHandling
{
    public class SelectionForwardingObject : MonoBehaviour, ISelectionSubscriber
    {
        /// <summary>
        /// Created in Awake, so targets can only be added or removed after Awake has run.
        /// </summary>
        List<ISelectionSubscriber> _forwardingTargets;

        void Awake()
        {
            _forwardingTargets = new List<ISelectionSubscriber>();
        }

        public void AddForwardingTarget(ISelectionSubscriber target)
        {
            _forwardingTargets.Add(target);
        }

        public void RemoveForwardingTarget(ISelectionSubscriber target)
        {
            // List removal drops only the first matching entry, so a target added twice stays
            // registered once.
            _forwardingTargets.Remove(target);
        }

        public void OnManagedSelection()
        {
            if (_forwardingTargets == null)
                return;

            for (var i = 0; i < _forwardingTargets.Count; i++)
            {
                var target = _forwardingTargets[i];
                // Skipped targets stay in the list and are notified again once they report active.
                if (target == null || !target.IsActive())
                    continue;

                target.OnManagedSelection();
            }
        }

        public void OnManagedDeselection()
        {
            if (_forwardingTargets == null)
                return;

            for (var i = 0; i < _forwardingTargets.Count; i++)
            {
                var target = _forwardingTargets[i];
                if (target == null || !target.IsActive())
                    continue;

                target.OnManagedDeselection();
            }
        }

        public bool IsActive()
        {
            return true;
        }
    }
}
