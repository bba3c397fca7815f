/*
 * Creates, reuses, finds and positions view instances under a ViewManager, and every path ends in
 * ManageInstantiation. New views come from PrefabLoader.InstantiateOnObject on the manager's
 * GameObject. Reused ones come from an ElementRecycler that GetRecycler adds on first need, and
 * the finding methods look for an existing child instance first. Whatever the source,
 * ManageInstantiation registers the GameObject with the manager under the prefab name and then
 * calls the caller's callback 0.1 seconds later from a coroutine on the manager. The point-based
 * variants wrap that callback so the view is moved to the requested position just before the
 * caller's callback runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;

namespace Belsavel.UI {
  /// <summary>
  /// Creating, reusing, and recycling views.
  /// </summary>
  public static class ViewManagerExtensions {
    /// <summary>
    /// Receives the created or reused view, either as the requested component or as the GameObject
    /// itself.
    /// </summary>
    public delegate void PostViewCreationCallback<ComponentType>(ComponentType component);

    // <CREATION> --------------------

    public static ViewLoadRequest Create<ComponentType>(
        this ViewManager viewManager,
        string prefabName,
        PostViewCreationCallback<ComponentType> callback)
        where ComponentType : MonoBehaviour {
      // The returned request wraps the prefab loader's request. The view itself arrives only
      // through the callback, after loading and the extra 0.1 s delay.
      return new ViewLoadRequest { PrefabLoadRequest = PrefabLoader.InstantiateOnObject(viewManager.gameObject, prefabName,
          (viewInstance) => {
            ManageInstantiation(viewManager, viewInstance, prefabName, callback);
          }) };
    }

    public static void Create(
        this ViewManager viewManager,
        string prefabName,
        PostViewCreationCallback<GameObject> callback) {
      // Unlike the generic overload, this returns nothing, so the caller gets no handle on the
      // load.
      PrefabLoader.InstantiateOnObject(viewManager.gameObject, prefabName,
          (viewInstance) => {
            ManageInstantiation(viewManager, viewInstance, prefabName, callback);
          });
    }

    // <CREATION AT POINTS> --------------------

    public static void CreateAtWorldPoint<ComponentType>(
        this ViewManager viewManager,
        string prefabName,
        Vector3 worldPoint,
        PostViewCreationCallback<ComponentType> callback)
        where ComponentType : MonoBehaviour {
      PrefabLoader.InstantiateOnObject(viewManager.gameObject, prefabName,
          (viewInstance) => {
            // Positioning sits inside the wrapped callback, so it happens after the 0.1 s delay,
            // right before the caller's callback, and not at instantiation time.
            ManageInstantiation<ComponentType>(viewManager, viewInstance, prefabName,
                (instance) => {
                  SetWorldPoint(viewManager.transform as RectTransform,
                      instance.gameObject, worldPoint);
                  callback(instance);
                });
          });
    }

    public static void CreateAtWorldPoint(
        this ViewManager viewManager,
        string prefabName,
        Vector3 worldPoint,
        PostViewCreationCallback<GameObject> callback) {
      PrefabLoader.InstantiateOnObject(viewManager.gameObject, prefabName,
          (viewInstance) => {
            ManageInstantiation(viewManager, viewInstance, prefabName,
                (instance) => {
                  SetWorldPoint(viewManager.transform as RectTransform,
                      instance, worldPoint);
                  callback(instance);
                });
          });
    }

    public static void CreateAtScreenPoint<ComponentType>(
        this ViewManager viewManager,
        string prefabName,
        Vector3 screenPoint,
        PostViewCreationCallback<ComponentType> callback)
        where ComponentType : MonoBehaviour {
      PrefabLoader.InstantiateOnObject(viewManager.gameObject, prefabName,
          (viewInstance) => {
            ManageInstantiation<ComponentType>(viewManager, viewInstance, prefabName,
                (instance) => {
                  // screenPoint is taken as a Vector3, but SetScreenPoint narrows it to a Vector2,
                  // so its z component has no effect.
                  SetScreenPoint(viewManager.transform as RectTransform,
                      instance.gameObject, screenPoint);
                  callback(instance);
                });
          });
    }

    public static void CreateAtScreenPoint(
        this ViewManager viewManager,
        string prefabName,
        Vector3 screenPoint,
        PostViewCreationCallback<GameObject> callback) {
      PrefabLoader.InstantiateOnObject(viewManager.gameObject, prefabName,
          (viewInstance) => {
            ManageInstantiation(viewManager, viewInstance, prefabName,
                (instance) => {
                  SetScreenPoint(viewManager.transform as RectTransform,
                      instance.gameObject, screenPoint);
                  callback(instance);
                });
          });
    }

    // <REUSING> --------------------

    public static ViewLoadRequest ReuseOrCreate<ComponentType>(
        this ViewManager viewManager,
        string prefabName,
        PostViewCreationCallback<ComponentType> callback)
        where ComponentType : MonoBehaviour {
      // The prefab name doubles as the reuse identifier, the same identifier FindReuseOrCreate
      // looks up.
      return ReuseOrCreate(viewManager, prefabName,
          prefabName, callback);
    }

    public static ViewLoadRequest ReuseOrCreate<ComponentType>(
        this ViewManager viewManager,
        string prefabName,
        string reuseIdentifier,
        PostViewCreationCallback<ComponentType> callback)
        where ComponentType : MonoBehaviour {
      // On first use this adds the recycler and its hidden container to the manager.
      ElementRecycler recycler = viewManager.GetRecycler();
      GameObject reusableElement = recycler.GetReusableElement(reuseIdentifier);
      if (reusableElement == null) {
        // Only this branch returns a real load request. The reuse branch returns an empty
        // ViewLoadRequest because the element already exists.
        return viewManager.Create(prefabName, callback);
      } else {
        // A reused element is registered under prefabName, not under reuseIdentifier.
        viewManager.ManageInstantiation(reusableElement, prefabName,
            callback);
      }
      return new ViewLoadRequest();
    }

    public static void ReuseOrCreateAtWorldPoint<ComponentType>(
        this ViewManager viewManager,
        string prefabName,
        Vector3 worldPoint,
        PostViewCreationCallback<ComponentType> callback)
        where ComponentType : MonoBehaviour {
      ReuseOrCreateAtWorldPoint(viewManager, prefabName,
          worldPoint, prefabName, callback);
    }

    public static void ReuseOrCreateAtWorldPoint<ComponentType>(
        this ViewManager viewManager,
        string prefabName,
        Vector3 worldPoint,
        string reuseIdentifier,
        PostViewCreationCallback<ComponentType> callback)
        where ComponentType : MonoBehaviour {
      ElementRecycler recycler = viewManager.GetRecycler();
      GameObject reusableElement = recycler.GetReusableElement(reuseIdentifier);
      if (reusableElement == null) {
        viewManager.CreateAtWorldPoint(
            prefabName, worldPoint, callback);
      } else {
        // A reused element is positioned inside the delayed callback, the same as a freshly
        // created one.
        viewManager.ManageInstantiation<ComponentType>(reusableElement,
            prefabName, (instance) => {
              SetWorldPoint(viewManager.transform as RectTransform,
                  instance.gameObject, worldPoint);
              callback(instance.GetComponent<ComponentType>());
            });
      }
    }

    public static void ReuseOrCreateAtScreenPoint<ComponentType>(
        this ViewManager viewManager,
        string prefabName,
        Vector3 screenPoint,
        PostViewCreationCallback<ComponentType> callback)
        where ComponentType : MonoBehaviour {
      ReuseOrCreateAtScreenPoint(viewManager, prefabName,
          screenPoint, prefabName, callback);
    }

    public static void ReuseOrCreateAtScreenPoint<ComponentType>(
        this ViewManager viewManager,
        string prefabName,
        Vector3 screenPoint,
        string reuseIdentifier,
        PostViewCreationCallback<ComponentType> callback)
        where ComponentType : MonoBehaviour {
      ElementRecycler recycler = viewManager.GetRecycler();
      GameObject reusableElement = recycler.GetReusableElement(reuseIdentifier);
      if (reusableElement == null) {
        viewManager.CreateAtScreenPoint(
            prefabName, screenPoint, callback);
      } else {
        viewManager.ManageInstantiation<ComponentType>(reusableElement,
            prefabName, (instance) => {
              SetScreenPoint(viewManager.transform as RectTransform,
                  instance.gameObject, screenPoint);
              callback(instance);
            });
      }
    }

    public static void StoreForReuse(this ViewManager viewManager,
        GameObject viewForReuse, string reuseIdentifier) {
      ElementRecycler recycler = viewManager.GetRecycler();
      // The element is handed out again only to a later call that passes this same identifier; the
      // overloads without an identifier use the prefab name.
      recycler.StoreElementForReuse(viewForReuse, reuseIdentifier);
    }

    private static ElementRecycler GetRecycler(this ViewManager viewManager) {
      ElementRecycler recycler = viewManager.GetComponent<ElementRecycler>();
      // Non-recycling managers will lazily get recyclers when recycling.
      if (recycler == null) {
        recycler = viewManager.gameObject.AddComponent<ElementRecycler>();
        // The container is created with a RectTransform so it fits the canvas hierarchy it is
        // parented into.
        RectTransform reusableElementsContainer =
            new GameObject("ReusableElements", new System.Type[] {
              typeof(RectTransform)
            }).GetComponent<RectTransform>();
        // An inactive parent makes every child inactive in the hierarchy, so elements held under
        // it are neither drawn nor updated.
        reusableElementsContainer.gameObject.SetActive(false);
        // Passing false keeps the container's local position, rotation and scale relative to the
        // view manager instead of its world placement.
        reusableElementsContainer.transform.SetParent(viewManager.transform, false);
        recycler.ReusableElementsContainer = reusableElementsContainer;
      }
      return recycler;
    }

    // <FINDING> --------------------

    ///
    /// This will create if the item doesn't exist.
    ///
    /// NOTE: If you need to recycle/reuse, please call
    /// FindReuseOrCreate
    ///
    public static void FindOrCreate<ComponentType>(
        this ViewManager viewManager,
        string prefabName,
        PostViewCreationCallback<ComponentType> callback)
        where ComponentType : MonoBehaviour {
      // An existing child found under the prefab name is managed again, and the callback runs for
      // it as if it were new.
      GameObject viewInstance = viewManager.GetChildInstance(prefabName);
      if (viewInstance == null) {
        viewManager.Create(prefabName, callback);
      } else {
        viewManager.ManageInstantiation(viewInstance, prefabName, callback);
      }
    }

    ///
    /// This will recycle if a recycled instance exists, otherwise It will create
    /// an instance if nonexistant.
    ///
    public static void FindReuseOrCreate<ComponentType>(
        this ViewManager viewManager,
        string prefabName,
        PostViewCreationCallback<ComponentType> callback)
        where ComponentType : MonoBehaviour {
      // Lookup order is an existing child, then a recycled element stored under the prefab name,
      // and only then a new instance.
      GameObject viewInstance = viewManager.GetChildInstance(prefabName);
      if (viewInstance == null) {
        // Attempt to reuse an instance...
        ElementRecycler recycler = viewManager.GetRecycler();
        viewInstance = recycler.GetReusableElement(prefabName);
        if (viewInstance == null) {
          // Don't start chaining unnecessarily...
          viewManager.Create(prefabName, callback);
          return;
        }
      }
      viewManager.ManageInstantiation(viewInstance, prefabName, callback);
    }
    // <SETTING_POINTS> --------------------

    private static void SetWorldPoint(RectTransform canvasRect,
        GameObject viewInstance, Vector3 worldPoint) {
      Canvas canvas = canvasRect.GetComponent<Canvas>();
      // Camera.main projects the world point to screen pixels. The canvas camera then maps those
      // pixels back onto the canvas plane, so the view lines up with the world point even when the
      // two cameras differ.
      Vector2 screenPoint = RectTransformUtility.WorldToScreenPoint(
          Camera.main, worldPoint);
      RectTransform instanceRect = viewInstance.GetComponent<RectTransform>();
      Vector3 instanceWorldPoint;
      // If the screen ray misses the canvas plane, this returns false and the view keeps its
      // current position.
      if (RectTransformUtility.ScreenPointToWorldPointInRectangle(
          canvasRect, screenPoint, canvas.worldCamera, out instanceWorldPoint)) {
        instanceRect.position = instanceWorldPoint;
      }
    }

    private static void SetScreenPoint(RectTransform canvasRect,
        GameObject viewInstance, Vector3 screenPoint) {
      Canvas canvas = canvasRect.GetComponent<Canvas>();
      RectTransform instanceRect = viewInstance.GetComponent<RectTransform>();
      Vector3 instanceWorldPoint = Vector3.zero;
      // Here screenPoint is converted to a Vector2, dropping z. For example, (100, 50, 7) is
      // treated as (100, 50).
      if (RectTransformUtility.ScreenPointToWorldPointInRectangle(
          canvasRect, screenPoint, canvas.worldCamera, out instanceWorldPoint)) {
        instanceRect.position = instanceWorldPoint;
      }
    }
    // <MANAGING INSTANTIATIONS> --------------------

    private static void ManageInstantiation<ComponentType>(
        this ViewManager viewManager,
        GameObject viewInstance,
        string instanceName,
        PostViewCreationCallback<ComponentType> callback)
        where ComponentType : MonoBehaviour {
      // A null instance is ignored, and the callback is then never called.
      if (viewInstance != null) {
        viewManager.ManageView(viewInstance, instanceName);
        // The component is looked up before the delay; if the view has no ComponentType, the
        // callback receives null.
        ComponentType component = viewInstance.GetComponent<ComponentType>();
        // The coroutine runs on the view manager, so deactivating or destroying the manager within
        // 0.1 s stops it, and the callback never fires.
        viewManager.StartCoroutine(DelayCallback(()=> {
          callback(component);
        }));
      }
    }

    private static void ManageInstantiation(
        this ViewManager viewManager,
        GameObject viewInstance,
        string instanceName,
        PostViewCreationCallback<GameObject> callback) {
      if (viewInstance != null) {
        viewManager.ManageView(viewInstance, instanceName);
        viewManager.StartCoroutine(DelayCallback(()=>{
          callback(viewInstance);
        }));
      }
    }

    private static IEnumerator DelayCallback(System.Action delayedAction) {
      // WaitForSeconds counts scaled time, so while Time.timeScale is 0 the callback keeps
      // waiting.
      yield return new WaitForSeconds(0.1f);
      delayedAction();
    }
  }
}
