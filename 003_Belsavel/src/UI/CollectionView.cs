/*
 * ReloadData destroys the old elements, reserves one null slot per provider entry and requests
 * every prefab. Each load callback places its element in its slot, and a countdown of pending
 * loads fires LayoutComplete when it reaches zero. A generation number captured by each reload
 * makes callbacks from an earlier reload destroy what they load instead of placing it. Loading
 * goes through an IElementFactory on the same object when there is one, otherwise through
 * PrefabLoader. Selection setup and the element callbacks run when an element is placed, and
 * cleanup runs before it is destroyed.
 */
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.UI
{
    /// <summary>
    /// Builds one element per data provider entry, from the prefab the provider names, under the
    /// elements container. Elements load asynchronously; once all of a reload are in place the
    /// subscribers hear OnCollectionLayoutComplete.
    /// </summary>
    public class CollectionView : MonoBehaviour, ICollectionView, ICollectionSpatialHandler
    {
        [SerializeField, Optional]
        private RectTransform _elementsContainer;

        private readonly List<ICollectionViewCallbackSubscriber> _subscribers = new List<ICollectionViewCallbackSubscriber>();
        private readonly List<GameObject> _elements = new List<GameObject>();
        /// <summary>
        /// Incremented by each ReloadData; load callbacks compare it with the value they captured.
        /// </summary>
        private int _generation;
        /// <summary>
        /// Counts the loads of the current reload that have not returned yet, failed ones included.
        /// </summary>
        private int _pending;

        public ICollectionViewDataProvider DataProvider { get; set; }

        public ICollectionElementCallbackSubscriber ElementCallbackSubscriber { get; set; }

        public IElementSelector ElementSelector
        {
            // Looked up on each access and may be null.
            get { return GetComponent<IElementSelector>(); }
        }

        public ICollectionSpatialHandler SpatialHandler
        {
            get
            {
                // GetComponent may return this view itself, since it implements the interface too.
                var handler = GetComponent<ICollectionSpatialHandler>();
                return handler ?? this;
            }
        }

        private RectTransform Container
        {
            // Falls back to the view's own transform, which is null here if that is not a
            // RectTransform.
            get { return _elementsContainer != null ? _elementsContainer : transform as RectTransform; }
        }

        public void Subscribe(ICollectionViewCallbackSubscriber subscriber)
        {
            // Null and duplicate subscribers are ignored.
            if (subscriber != null && !_subscribers.Contains(subscriber))
            {
                _subscribers.Add(subscriber);
            }
        }

        public void Unsubscribe(ICollectionViewCallbackSubscriber subscriber)
        {
            _subscribers.Remove(subscriber);
        }

        public void ReloadData()
        {
            Clear();
            // If a reload at generation 3 is followed by another before its loads return, the
            // generation becomes 4. The late callbacks still hold 3 and destroy their elements.
            int generation = ++_generation;
            int count = DataProvider != null ? DataProvider.GetElementsCount() : 0;
            for (int i = 0; i < count; i++)
            {
                // The null slots reserve positions, so each element lands at its index whatever
                // order the loads finish in.
                _elements.Add(null);
            }

            _pending = count;
            // An empty or missing provider completes at once, so subscribers still hear of the
            // layout.
            if (count == 0)
            {
                LayoutComplete();
                return;
            }

            for (int i = 0; i < count; i++)
            {
                // A fresh copy per iteration; capturing the for variable would give every callback
                // its final value.
                int index = i;
                LoadElement(DataProvider.GetElementName(index), element =>
                {
                    if (generation != _generation)
                    {
                        if (element != null)
                        {
                            Destroy(element);
                        }
                        return;
                    }
                    // A null load leaves its slot null but still counts down, so one failed prefab
                    // does not hold back layout completion.
                    if (element != null)
                    {
                        PlaceElement(element, index);
                    }
                    // With 3 entries, _pending starts at 3; the callbacks bring it to 2, 1 and 0,
                    // and the third one fires LayoutComplete.
                    if (--_pending == 0)
                    {
                        LayoutComplete();
                    }
                });
            }
        }

        public void ReloadIndex(int index)
        {
            // Indices out of range or not yet loaded are ignored.
            if (index < 0 || index >= _elements.Count || _elements[index] == null)
            {
                return;
            }
            var element = _elements[index].GetComponent<ICollectionViewElement>();
            if (element != null && ElementCallbackSubscriber != null)
            {
                // Runs cleanup and then setup on the same object, instead of loading the prefab
                // again.
                ElementCallbackSubscriber.OnCleanupElement(element);
                ElementCallbackSubscriber.OnSetupElement(element);
            }
        }

        /// <summary>
        /// Scrolls the elements container so the element sits at the top left, less the padding.
        /// </summary>
        public void MoveToIndex(int index, float horizontalPadding = 0f, float verticalPadding = 0f, bool animated = false)
        {
            if (index < 0 || index >= _elements.Count || _elements[index] == null || Container == null)
            {
                return;
            }
            var element = _elements[index].transform as RectTransform;
            if (element != null)
            {
                // With the element at (120, -80) and padding 10 and 5, the container moves to (10
                // - 120, -5 + 80) = (-110, 75).
                Container.anchoredPosition = new Vector2(horizontalPadding - element.anchoredPosition.x,
                    -verticalPadding - element.anchoredPosition.y);
            }
        }

        private void LoadElement(string prefabName, OnLoadCallback callback)
        {
            var factory = GetComponent<IElementFactory>();
            if (factory != null)
            {
                // The factory is given the current provider before each load.
                factory.DataProvider = DataProvider;
                factory.LoadElement(prefabName, callback);
                return;
            }
            // Without a factory, the element is instantiated through PrefabLoader with the
            // container's game object.
            PrefabLoader.InstantiateOnObject(Container.gameObject, prefabName, loaded => callback(loaded));
        }

        private void PlaceElement(GameObject element, int index)
        {
            // Passing false keeps the prefab's local position, rotation and scale relative to the
            // container.
            element.transform.SetParent(Container, false);
            element.SetActive(true);
            _elements[index] = element;

            var size = DataProvider.GetElementSize(index);
            var rect = element.transform as RectTransform;
            // A null size from the provider keeps the prefab's own size.
            if (size != null && rect != null)
            {
                rect.sizeDelta = new Vector2(size.width, size.height);
            }

            var collectionElement = element.GetComponent<ICollectionViewElement>();
            if (collectionElement == null)
            {
                return;
            }
            // The index is assigned before the selection and setup hooks run, so the element
            // already carries its position when they receive it.
            collectionElement.Index = index;

            var selectable = collectionElement as ISelectableElement;
            if (selectable != null && ElementSelector != null)
            {
                ElementSelector.SetupSelectionObject(selectable);
            }
            if (ElementCallbackSubscriber != null)
            {
                ElementCallbackSubscriber.OnSetupElement(collectionElement);
            }
        }

        private void Clear()
        {
            foreach (var element in _elements)
            {
                // Null slots belong to loads that are still pending or that failed.
                if (element == null)
                {
                    continue;
                }
                var collectionElement = element.GetComponent<ICollectionViewElement>();
                if (collectionElement != null)
                {
                    var selectable = collectionElement as ISelectableElement;
                    if (selectable != null && ElementSelector != null)
                    {
                        ElementSelector.CleanupSelectionObject(selectable);
                    }
                    if (ElementCallbackSubscriber != null)
                    {
                        ElementCallbackSubscriber.OnCleanupElement(collectionElement);
                    }
                }
                // Unity defers Destroy to the end of the frame, so the objects linger until then
                // even though the list is cleared.
                Destroy(element);
            }
            _elements.Clear();
        }

        private void LayoutComplete()
        {
            // Iterates a copy, so a subscriber may unsubscribe inside its callback.
            foreach (var subscriber in _subscribers.ToArray())
            {
                subscriber.OnCollectionLayoutComplete(this);
            }
        }
    }
}
