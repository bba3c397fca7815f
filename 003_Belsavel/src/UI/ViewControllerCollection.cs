/*
 * Keeps a list of view controllers in step with a delegate that reports how many there should be
 * and that creates and configures them. Refresh walks the list from the end, dismissing and
 * removing entries at or beyond the delegate's PoolCount and reconfiguring and refreshing the
 * rest. It then makes and presents new controllers until the count matches. Removed controllers
 * are dismissed and dropped rather than pooled, and Dispose does nothing.
 */
namespace Belsavel.UI
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    using UnityEngine;

    /// <summary>
    /// ViewControllerCollections are used to manage a collection of ViewControllers.
    /// </summary>
    
    public class ViewControllerCollection<T> : IDisposable, IEnumerable<T>, IViewControllerCollection<T>
        where T : IViewControllerCollectionElement
    {
        private readonly IViewControllerCollectionDelegate<T> _delegate;
        private readonly List<T> _viewControllers = new List<T>();

        public ViewControllerCollection(IViewControllerCollectionDelegate<T> viewControllerCollectionDelegate)
        {
            _delegate = viewControllerCollectionDelegate;
        }

        #region IEnumerable

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        
        #endregion

        #region IDisposable
        /// <summary>
        /// Empty: disposing leaves the controllers presented, and Clear is what dismisses them.
        /// </summary>
        void IDisposable.Dispose()
        {
        }
        #endregion

        public int Count
        {
            get { return _viewControllers.Count; }
        }

        public T this[int index]
        {
            get
            {
                // An out-of-range index logs an error and returns default(T), which is null for
                // reference types, rather than throwing.
                if (_viewControllers.Count > index && index >= 0)
                {
                    return _viewControllers[index];
                }

                Debug.LogError("Attempting to access an invalid ViewController index in the ViewControllerSet.");
                return default(T);
            }
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _viewControllers.GetEnumerator();
        }

        /// <summary>
        /// Reconfigure this collection to match the state of the delegate object.
        /// </summary>
        public void Refresh()
        {
            // Walking backwards keeps removals from shifting the indexes still to visit. For
            // example, with 5 controllers and a PoolCount of 3, indexes 4 and 3 are dismissed and
            // indexes 2 to 0 are reconfigured.
            for (var i = _viewControllers.Count - 1; i >= 0; i--)
            {
                var viewController = _viewControllers[i];

                if (i >= _delegate.PoolCount)
                {
                    viewController.Dismiss();
                    _viewControllers.Remove(viewController);
                }
                else
                {
                    _delegate.ConfigureViewController(viewController, i);
                    viewController.Refresh();
                }
            }

            for (var i = _viewControllers.Count; i < _delegate.PoolCount; i++)
            {
                // New controllers get no ConfigureViewController call here, only
                // MakeViewController and Present.
                var viewController = _delegate.MakeViewController(i);
                viewController.Present();
                
                _viewControllers.Add(viewController);
            }
        }

        /// <summary>
        /// Dismiss and remove all view controllers
        /// </summary>
        public void Clear()
        {
            for (var i = 0; i < _viewControllers.Count; i++)
            {
                _viewControllers[i].Dismiss();
            }

            _viewControllers.Clear();
        }
    }

}
