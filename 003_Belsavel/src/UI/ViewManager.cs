using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace Belsavel.UI
{
    /// <summary>
    /// Owns the views under one canvas: registers itself by object name in ViewManagerRegistry,
    /// parents the views handed to it and keeps their draw order (the last child is on top).
    /// </summary>
    public class ViewManager : MonoBehaviour
    {
        private readonly Dictionary<GameObject, string> _managedViews = new Dictionary<GameObject, string>();

        private void Awake()
        {
            ViewManagerRegistry.Register(this);
        }

        private void OnDestroy()
        {
            ViewManagerRegistry.Unregister(this);
        }

        /// <summary>
        /// The nearest ViewManager at or above the given object, or null.
        /// </summary>
        public static ViewManager GetParentViewManager(Component component)
        {
            return component == null ? null : component.GetComponentInParent<ViewManager>();
        }

        public static ViewManager GetParentViewManager(GameObject view)
        {
            return view == null ? null : view.GetComponentInParent<ViewManager>();
        }

        /// <summary>
        /// Takes the view under this manager, on top of the others, named after its prefab; the UI
        /// tracking manager times it from here until its show ends.
        /// </summary>
        public void ManageView(GameObject view, string prefabName)
        {
            if (view == null)
            {
                return;
            }

            UITrackingManager.Instance.OnViewLoadRequested(prefabName);
            UITrackingManager.Instance.OnManagedInstantiation(view);
            view.name = prefabName;
            view.transform.SetParent(transform, false);
            // A view wakes up here but starts (and shows) only when its Show activates it, after it is configured.
            view.SetActive(false);
            view.transform.SetAsLastSibling();
            _managedViews[view] = prefabName;
        }

        /// <summary>
        /// The live view managed under the prefab name, or null.
        /// </summary>
        public GameObject GetChildInstance(string prefabName)
        {
            foreach (var pair in _managedViews)
            {
                if (pair.Key != null && pair.Value == prefabName && pair.Key.transform.parent == transform)
                {
                    return pair.Key;
                }
            }
            return null;
        }

        /// <summary>
        /// Draws the view (any object under this manager) above its siblings.
        /// </summary>
        public void MoveToTop(GameObject view)
        {
            if (IsUnderManager(view))
            {
                view.transform.SetAsLastSibling();
            }
        }

        public void MoveToBottom(GameObject view)
        {
            if (IsUnderManager(view))
            {
                view.transform.SetSiblingIndex(0);
            }
        }

        /// <summary>
        /// Puts view directly above other in the draw order.
        /// </summary>
        public void MoveAboveView(GameObject view, GameObject other)
        {
            if (view == null || other == null || view.transform.parent != transform || other.transform.parent != transform)
            {
                return;
            }

            int otherIndex = other.transform.GetSiblingIndex();
            int viewIndex = view.transform.GetSiblingIndex();
            view.transform.SetSiblingIndex(viewIndex < otherIndex ? otherIndex : otherIndex + 1);
        }

        /// <summary>
        /// Components of type T on the views that are showing or shown, topmost view first. Views
        /// not yet shown, or hidden or hiding, are left out.
        /// </summary>
        public T[] GetViewComponents<T>()
        {
            var found = new List<T>();
            for (int i = transform.childCount - 1; i >= 0; i--)
            {
                var child = transform.GetChild(i);
                if (!child.gameObject.activeSelf)
                {
                    continue;
                }
                var helper = child.GetComponent<ViewShowHideHelper>();
                if (helper != null && (helper.CurrentState == ViewShowHideHelper.ViewState.ViewStateHidden
                    || helper.CurrentState == ViewShowHideHelper.ViewState.ViewStateHiding))
                {
                    continue;
                }
                var component = child.GetComponent<T>();
                if (component != null)
                {
                    found.Add(component);
                }
            }
            return found.ToArray();
        }

        private bool IsUnderManager(GameObject view)
        {
            return view != null && view.transform != transform && view.transform.IsChildOf(transform);
        }

        /// <summary>
        /// Names of the active views, bottom to top, comma separated.
        /// </summary>
        public string GetAllActiveViewNames()
        {
            var names = new StringBuilder();
            for (int i = 0; i < transform.childCount; i++)
            {
                var child = transform.GetChild(i);
                if (!child.gameObject.activeSelf || !_managedViews.ContainsKey(child.gameObject))
                {
                    continue;
                }
                if (names.Length > 0)
                {
                    names.Append(',');
                }
                names.Append(child.name);
            }
            return names.ToString();
        }
    }
}
