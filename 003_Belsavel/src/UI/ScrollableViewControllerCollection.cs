#region

using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

using Belsavel.Core;

#endregion

namespace Belsavel.UI
{
    /// <summary>
    /// ViewControllerCollections are used to manage a collection of ViewControllers that
    /// appear in a scrolling list. They automatically create and destroy objects and generate
    /// the proper layout. ViewControllerCollections manage objects that need to be pooled and
    /// are optimised for performance.
    /// 
    /// Objects with multiple heights and/or multiple types are supported.
    /// </summary>
    public class ScrollableViewControllerCollection<T> : IDisposable, IEnumerable<T>, IViewControllerCollection<T>

        // Each T in the container needs to support being part of a scrolling layout
        where T : IScrollableViewControllerCollectionElement
    {
        private readonly string _containerPrefix;
        private readonly RectTransform _boundaryRect;
        private readonly RectTransform _layoutContainer;
        /// <summary>
        /// One element per delegate item, at the item's index. Elements keep their layout space
        /// even while no controller is attached.
        /// </summary>
        private readonly List<LayoutElement> _layoutElements = new List<LayoutElement>();

        private ICoroutineHelper _dirtyLayoutCoroutineHelper;
        private readonly IScrollableViewControllerCollectionDelegate<T> _delegate;
        private readonly List<IScrollableViewControllerCollectionCallbackSubscriber> _subscribers =
            new List<IScrollableViewControllerCollectionCallbackSubscriber>();

        /// <summary>
        /// visible view controller index to its corresponding instances
        /// </summary>
        private readonly Dictionary<int, T> _visibleViewControllers = new Dictionary<int, T>();

        /// <summary>
        /// type of view controller to its pool of unused instances
        /// </summary>
        private readonly Dictionary<Type, Stack<T>> _pooledViewControllers = new Dictionary<Type, Stack<T>>();

        public ScrollableViewControllerCollection(RectTransform layoutContainer,
                                                   RectTransform boundaryRect,
                                                   IScrollableViewControllerCollectionDelegate<T>
                                                       viewControllerSetDelegate, 
                                                       string containerPrefix = "")
        {
            _delegate = viewControllerSetDelegate;
            _containerPrefix = containerPrefix;
            _boundaryRect = boundaryRect;
            _layoutContainer = layoutContainer;

            // Starts per-frame updates at construction. Dispose is the only place they are
            // unregistered.
            UnityLifecycleHelper.RegisterForUpdate(HandleUpdate);
        }

        #region IEnumerable

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _visibleViewControllers.Values.GetEnumerator();
        }
        #endregion

        #region IDisposable
        public void Dispose()
        {
            UnityLifecycleHelper.UnregisterForUpdate(HandleUpdate);

            if (_dirtyLayoutCoroutineHelper != null)
            {
                _dirtyLayoutCoroutineHelper.Stop();
                _dirtyLayoutCoroutineHelper = null;
            }

            _subscribers.Clear();
            Clear();
        }
        #endregion

        #region EventSubscription

        public void Subscribe(IScrollableViewControllerCollectionCallbackSubscriber subscriber)
        {
            _subscribers.Add(subscriber);
        }

        public void Unsubscribe(IScrollableViewControllerCollectionCallbackSubscriber subscriber)
        {
            _subscribers.Remove(subscriber);
        }
        #endregion

        /// <summary>
        /// Reconfigure this collection to match the state of the delegate object.
        /// </summary>
        public void Refresh()
        {
            var poolCount = _delegate.PoolCount;

            // destroy extra layout elements
            var elementsChanged = false;

            // Trims from the end so RemoveAt keeps lower indices valid. The controller is pooled
            // before its container is destroyed.
            for (var i = _layoutElements.Count - 1; i >= poolCount; i--)
            {
                PoolViewController(i);
                UnityEngine.Object.Destroy(_layoutElements[i].gameObject);
                _layoutElements.RemoveAt(i);
                elementsChanged = true;
            }

            // update existing layout elements
            for (var i = _layoutElements.Count - 1; i >= 0; i--)
            {
                var config = _delegate.GetViewLayoutConfig(i);

                if (!config.Equals(_layoutElements[i]))
                {
                    _layoutElements[i].Configure(config);
                    elementsChanged = true;
                }
            }

            // update existing view controllers
            var controllersToDestroy = new List<int>();

            // Indices are collected first because pooling removes entries from
            // _visibleViewControllers, and changing a Dictionary while enumerating it throws.
            foreach (var keyValuePair in _visibleViewControllers)
            {
                var index = keyValuePair.Key;
                var viewController = keyValuePair.Value;

                var vcTypeNow = viewController.GetType();
                var vcTypeFuture = _delegate.GetViewControllerType(index);

                // A type change returns the controller to the pool. HandleUpdate attaches one of
                // the right type on a later frame while the slot is visible.
                if (vcTypeNow != vcTypeFuture)
                {
                    controllersToDestroy.Add(index);
                }
                else
                {
                    _delegate.ConfigureViewController(viewController, index);
                    viewController.Refresh();
                }
            }

            for (var i = 0; i < controllersToDestroy.Count; i++)
            {
                PoolViewController(controllersToDestroy[i]);
            }

            // create new layout elements
            for (var i = _layoutElements.Count; i < poolCount; i++)
            {
                // i equals Count here, so this appends.
                _layoutElements.Insert(i, MakeLayoutElement(i));
                elementsChanged = true;
            }

            // force layout on use after this point
            if (elementsChanged)
            {
                // While this handle is set, HandleUpdate does nothing, so controllers are not
                // placed against positions that are about to change.
                _dirtyLayoutCoroutineHelper = CoroutineHelper.StartCoroutine(DirtyLayoutCoroutine());
            }
        }

        /// <summary>
        /// Destroy pooled view controllers and layout objects
        /// </summary>
        public void Clear()
        {
            // Only visible controllers need Dismiss; pooled ones were dismissed when they were
            // pooled and are simply dropped.
            var enumerator = GetEnumerator();

            while (enumerator.MoveNext())
            {
                enumerator.Current.Dismiss();
            }

            for (var i = 0; i < _layoutElements.Count; i++)
            {
                UnityEngine.Object.Destroy(_layoutElements[i].gameObject);
            }

            _layoutElements.Clear();
            _visibleViewControllers.Clear();
            _pooledViewControllers.Clear();
        }

        /// <summary>
        /// Update loop that maintains the state of visible layout elements.
        /// </summary>
        private void HandleUpdate()
        {
            if (_dirtyLayoutCoroutineHelper != null)
            {
                return;
            }

            // Visibility is a world-space overlap with the boundary rect. Overlapping slots get a
            // controller and the rest are pooled.
            var boundaryWorldRect = _boundaryRect.GetWorldRect();

            for (var i = 0; i < _layoutElements.Count; i++)
            {
                var layoutElement = _layoutElements[i];
                var isLayoutVisible = IsLayoutElementVisible(layoutElement, boundaryWorldRect);

                if (isLayoutVisible == false)
                {
                    PoolViewController(i);
                    continue;
                }

                if (_visibleViewControllers.ContainsKey(i))
                {
                    continue;
                }

                T viewController;

                // Pools are keyed by type so a reused controller matches what the delegate wants
                // for this index.
                var typeNeeded = _delegate.GetViewControllerType(i);
                var pool = GetPooledViewControllersForType(typeNeeded);

                if (pool.Count > 0)
                {
                    viewController = pool.Pop();
                }
                else
                {
                    viewController = _delegate.MakeViewController(i);
                }

                _visibleViewControllers[i] = viewController;

                // Index and parent are set before Configure and Present so both see the final
                // slot.
                viewController.Index = i;
                viewController.ParentContainer = layoutElement.transform;

                _delegate.ConfigureViewController(viewController, i);

                viewController.Present();
            }
        }

        /// <summary>
        /// Pool the view controller at the given layout index for later re-use.
        /// </summary>
        private void PoolViewController(int i)
        {
            if (!_visibleViewControllers.ContainsKey(i))
            {
                return;
            }

            var viewController = _visibleViewControllers[i];
            _visibleViewControllers.Remove(i);

            viewController.Dismiss();

            // The key is the instance's runtime type. It matches GetViewControllerType only when
            // that returns the concrete type.
            var type = viewController.GetType();
            var pool = GetPooledViewControllersForType(type);
            pool.Push(viewController);
        }

        /// <summary>
        /// Returns stack of pooled instances given the type of their view controller. A new object
        /// is created if there is no corresponding instantiated pool.
        /// </summary>
        private Stack<T> GetPooledViewControllersForType(Type type)
        {
            if (!_pooledViewControllers.ContainsKey(type))
            {
                _pooledViewControllers[type] = new Stack<T>();
            }

            return _pooledViewControllers[type];
        }

        /// <summary>
        /// Create a new layout element
        /// </summary>
        private LayoutElement MakeLayoutElement(int index)
        {
            // Names are one-based: with prefix "Row", index 0 is named "RowContainer_1".
            var containerName = string.Format("{0}Container_{1}", _containerPrefix, index + 1);

            var obj = new GameObject(containerName, typeof(RectTransform), typeof(LayoutElement));

            
            var transform = obj.transform;
            transform.SetParent(_layoutContainer);
            transform.Reset();

            var config = _delegate.GetViewLayoutConfig(index);

            var layoutElement = obj.GetComponent<LayoutElement>();
            layoutElement.Configure(config);

            return layoutElement;
        }

        /// <summary>
        /// Returns true if the rect of the given layout element overlaps the given world rectangle
        /// </summary>
        private static bool IsLayoutElementVisible(LayoutElement other, Rect boundaryWorldRect)
        {
            var rect = other.transform as RectTransform;

            var worldRect = rect.GetWorldRect();
            return worldRect.Overlaps(boundaryWorldRect);
        }

        /// <summary>
        /// Waits until the next frame to notify subscribers of a recent completed layout change.
        /// </summary>
        private IEnumerator DirtyLayoutCoroutine()
        {
            // Waits one frame so Unity UI has rebuilt the layout before subscribers or
            // HandleUpdate read positions.
            yield return null;

            for (var i = 0; i < _subscribers.Count; i++)
            {
                _subscribers[i].OnLayoutComplete();
            }

            // Clearing the handle lets HandleUpdate resume.
            _dirtyLayoutCoroutineHelper = null;
        }
    }
}
