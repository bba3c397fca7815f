/*
 * Base class for a debug menu entry. Subclasses give a display name and a prefab resource name.
 * The prefab is loaded on first use, reparented into the menu's container and activated when
 * shown, deactivated when hidden, and reused afterward.
 */
using UnityEngine;

namespace Belsavel.Core
{
  public abstract class InGameDebugMenuItem
  {
    public const int kDefaultPriority = 100;

    public abstract string Name { get; }
    protected abstract string PrefabName { get; }
    
    public virtual int Priority { get { return kDefaultPriority; } }
    public virtual bool AllowedForTestingUsers { get { return false; } }

    private GameObject _prefab;

    public void AttachTo(GameObject uiObject)
    {
      Prefab.SetActive(true);
      Prefab.transform.SetParent(uiObject.transform, false);
    }

    public void Cleanup()
    {
      Prefab.SetActive(false);
    }

    protected virtual void HandlePrefabCreated() {}

    protected GameObject Prefab
    {
      get
      {
        if (_prefab == null)
        {
          _prefab = ResourcesUtils.Load(PrefabName, null, false);
          // The hook runs once, right after the prefab is loaded.
          HandlePrefabCreated();
        }
        return _prefab;
      }
    }
  }
}
