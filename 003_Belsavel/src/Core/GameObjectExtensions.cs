/*
 * Extension helpers for Unity game objects and components: finding components (adding or logging
 * when one is missing), collecting the components of direct children, walking the transform
 * hierarchy to set layers, sorting layers and sorting orders, building a slash-separated path
 * name, and destroying children or all root objects. The Component overloads only forward to their
 * game object. GetRequiredComponent reports a miss through GetFullName, so the log shows where the
 * object sits in the hierarchy. The methods keep no state of their own; each call reads or changes
 * only the Unity objects it is given.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Core
{
    public static class GameObjectExtensions
    {
        public static T GetOrAddComponent<T>(this GameObject gameObject) where T : Component
        {
            var component = gameObject.GetComponent<T>();
            // The explicit != uses Unity's overloaded null check, which the ?? operator would
            // bypass by testing only the C# reference.
            return component != null ? component : gameObject.AddComponent<T>();
        }

        public static T GetOrAddComponent<T>(this Component component) where T : Component
        {
            return component.gameObject.GetOrAddComponent<T>();
        }

        /// <summary>
        /// Gives the same result as GetOrAddComponent: the existing component when there is one,
        /// otherwise a newly added one.
        /// </summary>
        public static T AddComponentIfMissing<T>(this Component component) where T : Component
        {
            return component.gameObject.GetOrAddComponent<T>();
        }

        /// <summary>
        /// Adds offset to the sorting order of every renderer below whose order lies in [min, max].
        /// </summary>
        public static void OffsetRenderersSortingOrderInRange(this GameObject gameObject, int offset, int min, int max)
        {
            // Passing true includes inactive objects, and the object's own renderers are included
            // too. Example: with offset 10 and range [0, 5], orders 0, 3 and 5 become 10, 13 and
            // 15, while 6 and -1 stay as they are.
            foreach (var renderer in gameObject.GetComponentsInChildren<Renderer>(true))
            {
                if (renderer.sortingOrder >= min && renderer.sortingOrder <= max)
                {
                    renderer.sortingOrder += offset;
                }
            }
        }

        /// <summary>
        /// Type-based form of GetOrAddComponent&lt;T&gt;, for component types known only at run
        /// time.
        /// </summary>
        public static Component GetOrAddComponent(this GameObject gameObject, Type componentType)
        {
            var component = gameObject.GetComponent(componentType);
            return component != null ? component : gameObject.AddComponent(componentType);
        }

        /// <summary>
        /// The component the object must carry; a missing one is logged as an error and gives null.
        /// </summary>
        public static T GetRequiredComponent<T>(this GameObject gameObject) where T : class
        {
            // Looking up by Type and casting with as lets T be an interface, which the where T :
            // Component overloads cannot accept.
            var found = gameObject.GetComponent(typeof(T)) as T;
            if (found == null)
            {
                UnityEngine.Debug.LogError(gameObject.GetFullName() + " is missing required component " + typeof(T).Name);
            }
            return found;
        }

        public static T GetRequiredComponent<T>(this Component component) where T : class
        {
            return component.gameObject.GetRequiredComponent<T>();
        }

        public static bool HasComponent<T>(this GameObject gameObject) where T : class
        {
            // Takes a Type for the same reason as GetRequiredComponent, so interfaces can be
            // tested as well.
            return gameObject.GetComponent(typeof(T)) != null;
        }

        public static void RemoveComponent<T>(this GameObject gameObject) where T : Component
        {
            var component = gameObject.GetComponent<T>();
            if (component != null)
            {
                // Destroy is deferred to the end of the current frame, so the component can still
                // be found until then.
                UnityEngine.Object.Destroy(component);
            }
        }

        /// <summary>
        /// Components of the direct children only (one level down), in child order.
        /// </summary>
        public static T[] GetComponentsInImmediateChildren<T>(this GameObject gameObject) where T : class
        {
            var found = new List<T>();
            var parent = gameObject.transform;
            for (int i = 0; i < parent.childCount; i++)
            {
                // Only the first matching component of each child is taken, and children without
                // one are skipped, so the array can be shorter than childCount.
                var component = parent.GetChild(i).GetComponent(typeof(T)) as T;
                if (component != null)
                {
                    found.Add(component);
                }
            }
            return found.ToArray();
        }

        /// <summary>
        /// Sets the layer on the object and all descendants; objects in except (and their subtrees)
        /// keep theirs.
        /// </summary>
        public static void SetLayerRecursively(this GameObject gameObject, int layer, ICollection<GameObject> except = null)
        {
            if (except != null && except.Contains(gameObject))
            {
                return;
            }
            gameObject.layer = layer;
            var parent = gameObject.transform;
            for (int i = 0; i < parent.childCount; i++)
            {
                parent.GetChild(i).gameObject.SetLayerRecursively(layer, except);
            }
        }

        public static void SetLayerRecursively(this GameObject gameObject, string layerName, ICollection<GameObject> except = null)
        {
            // The name is resolved to a layer number once, and that number is reused for the whole
            // subtree.
            gameObject.SetLayerRecursively(LayerMask.NameToLayer(layerName), except);
        }

        public static void SetLayerByName(this GameObject gameObject, string layerName)
        {
            gameObject.layer = LayerMask.NameToLayer(layerName);
        }

        public static void SetSortingLayerInChildren(this GameObject gameObject, string sortingLayerName, bool includeInactive = true)
        {
            // Unlike OffsetRenderersSortingOrderInRange, this can leave out inactive renderers
            // through includeInactive. The object's own renderers are set too.
            foreach (var renderer in gameObject.GetComponentsInChildren<Renderer>(includeInactive))
            {
                renderer.sortingLayerName = sortingLayerName;
            }
        }

        /// <summary>
        /// Hierarchy path, e.g. "Canvas/Dialog/Button".
        /// </summary>
        public static string GetFullName(this GameObject gameObject)
        {
            var name = gameObject.name;
            // Starts from the object's own name and prefixes each ancestor in turn, so the root
            // comes first. A root object yields just its own name.
            for (var parent = gameObject.transform.parent; parent != null; parent = parent.parent)
            {
                name = parent.name + "/" + name;
            }
            return name;
        }

        public static void ToggleActive(this GameObject gameObject)
        {
            // Uses activeSelf, not activeInHierarchy, so the toggle flips the object's own flag
            // even while a parent is inactive.
            gameObject.SetActive(!gameObject.activeSelf);
        }

        public static void DestroyAllChildren(this GameObject gameObject, bool immediate = false)
        {
            var parent = gameObject.transform;
            // Runs from the last child backwards so that DestroyImmediate, which detaches the
            // child at once, does not shift the indices still to be visited.
            for (int i = parent.childCount - 1; i >= 0; i--)
            {
                var child = parent.GetChild(i).gameObject;
                if (immediate)
                {
                    UnityEngine.Object.DestroyImmediate(child);
                }
                else
                {
                    UnityEngine.Object.Destroy(child);
                }
            }
        }

        /// <summary>
        /// Destroys every root object, including ones kept across scene loads; only the hidden
        /// framework hosts (HideAndDontSave) are spared.
        /// </summary>
        public static void DestroyAllObjectsInScene()
        {
            foreach (GameObject gameObject in UnityEngine.Object.FindObjectsOfType(typeof(GameObject)))
            {
                // Children are skipped because destroying their root destroys the whole subtree
                // with it.
                if (gameObject.transform.parent != null || gameObject.hideFlags == HideFlags.HideAndDontSave)
                {
                    continue;
                }
                UnityEngine.Object.Destroy(gameObject);
            }
        }
    }
}
