/*
 * The debug menu root. On Awake it creates one toggle per menu item and shows the first item. Each
 * frame it moves itself to the last sibling so that it draws over the other UI. Menu items are
 * found by reflection once, then filtered, sorted and cached in a static array shared by all
 * instances.
 */
using System;
using System.Collections.Generic;
using Belsavel.S8Linq;
using TMPro;
using UnityEngine;

namespace Belsavel.Core
{
  public class InGameDebugMenu : MonoBehaviour
  {
#region Properties

    // These items will be sorted on init, so the order of this array does not need to be maintained
    private static InGameDebugMenuItem[] _menuItems = null;
    private static InGameDebugMenuItem[] MenuItems
    {
      get
      {
        if (_menuItems == null)
        {
          // Every implementation type of InGameDebugMenuItem is created through
          // Activator.CreateInstance, so each one needs a public parameterless constructor.
          _menuItems = TypeUtils<InGameDebugMenuItem>.ImplementationTypes
            .GetSelectEnumerable(t => (InGameDebugMenuItem)Activator.CreateInstance(t))
            .GetWhereEnumerable(item =>
            {
              // An item is kept in debug builds. Otherwise it is kept only when it allows testing
              // users and the current user is one.
              bool isUserAllowed = item.AllowedForTestingUsers && UserInfo.Instance.IsTestingUser;
              return UnityEngine.Debug.isDebugBuild || isUserAllowed;
            })
            .ToArray();

          // Items are sorted by descending priority, so 200 comes before the default 100.
          // Array.Sort is unstable, so items with equal priority have no fixed order.
          Array.Sort(_menuItems, (a, b) => b.Priority.CompareTo(a.Priority));
        }
        return _menuItems;
      }
    }
#endregion

#pragma warning disable 0169, 0114, 0649

    [Header("Outlets")]
    [SerializeField]
    private GameObject _menuItemContainer;
    [SerializeField]
    private GameObject _activeItemContainer;

    private InGameDebugMenuItem _activeItem;
    private List<InGameDebugMenuItemToggle> _toggles = new List<InGameDebugMenuItemToggle>();

#pragma warning restore 0169, 0114, 0649

#region MonoBehaviour Callbacks

    private void Awake()
    {
      SetupMenuItems();
    }

    private void Update()
    {
      // Ensure this debug menu is always on top of all other siblings
      Transform parent = transform.parent;
      if (parent == null)
      {
        UnityEngine.Debug.LogError("No parent for InGameDebugMenu!");
        return;
      }

      // The menu is reordered only when it isn't already last.
      if (transform.GetSiblingIndex() != parent.childCount - 1)
      {
        transform.SetAsLastSibling();
      }
    }

    private void SetupMenuItems()
    {
      if (MenuItems.IsNullOrEmpty())
      {
        return;
      }

      for (int i = 0; i < MenuItems.Length; i++)
      {
        InGameDebugMenuItem item = MenuItems[i];
        var itemToggle = ResourcesUtils.Load<InGameDebugMenuItemToggle>(
            "InGameDebugMenuItemToggle", _menuItemContainer, false);
        itemToggle.Configure(item, HandleItemTapped);

        _toggles.Add(itemToggle);
      }

      // The highest-priority item is shown first. This line is reached only when at least one item
      // exists.
      HandleItemTapped(MenuItems[0]);
    }

#endregion

#region Private Methods

    private void HandleItemTapped(InGameDebugMenuItem item)
    {
      for (int i = 0; i < _toggles.Count; i++)
      {
        var toggle = _toggles[i];
        // Only the toggle for the tapped item shows as selected.
        toggle.SetToggled(toggle.Item == item);
      }

      // The previous item's prefab is deactivated before the new one is attached. Tapping the
      // current item deactivates it and then reactivates it.
      CleanupActiveItem();

      _activeItem = item;
      _activeItem.AttachTo(_activeItemContainer);
    }

    private void CleanupActiveItem()
    {
      if (_activeItem != null)
      {
        _activeItem.Cleanup();
        _activeItem = null;
      }
    }

#endregion
  }
}
