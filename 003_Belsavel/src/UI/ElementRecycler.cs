/*
 * Pools UI elements for reuse, one stack per reuse identifier. Storing notifies the element's
 * IRecyclable components and moves it under ReusableElementsContainer, or under this object when
 * none is set, then pushes it. Fetching pops until it finds an element not yet destroyed, notifies
 * its IRecyclable components and returns it. Without an explicit identifier, the element's object
 * name is the key.
 */
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.UI
{
    /// <summary>
    /// Keeps spare elements under an inactive container, grouped by reuse identifier.
    /// </summary>
    public class ElementRecycler : MonoBehaviour, IElementRecycler
    {
        private readonly Dictionary<string, Stack<GameObject>> _elements = new Dictionary<string, Stack<GameObject>>();

        public RectTransform ReusableElementsContainer { get; set; }

        public void StoreElementForReuse(GameObject element)
        {
            if (element != null)
            {
                // The object name is the key, so a later fetch must ask for that same name.
                StoreElementForReuse(element, element.name);
            }
        }

        public void StoreElementForReuse(GameObject element, string reuseIdentifier)
        {
            if (element == null)
            {
                return;
            }

            Stack<GameObject> stack;
            if (!_elements.TryGetValue(reuseIdentifier, out stack))
            {
                stack = new Stack<GameObject>();
                _elements.Add(reuseIdentifier, stack);
            }
            // Contains is a linear scan; a repeated store of the same element does nothing and
            // gets no second OnStore, so it cannot be handed out twice.
            if (stack.Contains(element))
            {
                return;
            }

            foreach (var recyclable in element.GetComponents<IRecyclable>())
            {
                recyclable.OnStore();
            }
            // false keeps the element's local position, rotation and scale rather than its world
            // ones.
            element.transform.SetParent(ReusableElementsContainer != null ? ReusableElementsContainer : transform, false);
            stack.Push(element);
        }

        /// <summary>
        /// A stored element for the identifier, or null when none is left.
        /// </summary>
        public GameObject GetReusableElement(string reuseIdentifier)
        {
            Stack<GameObject> stack;
            if (reuseIdentifier == null || !_elements.TryGetValue(reuseIdentifier, out stack))
            {
                return null;
            }

            while (stack.Count > 0)
            {
                var element = stack.Pop();
                // Unity's null check is true for destroyed objects, so elements destroyed while
                // stored are dropped here.
                if (element == null)
                {
                    continue;
                }
                foreach (var recyclable in element.GetComponents<IRecyclable>())
                {
                    recyclable.OnReuse();
                }
                return element;
            }
            return null;
        }
    }
}
