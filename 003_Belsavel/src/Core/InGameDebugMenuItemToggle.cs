/*
 * One button in the debug menu's list. Configure stores its item and the menu's tap callback and
 * shows the item's name. SetToggled switches between the selected and unselected visuals, and
 * HandleTapped passes the stored item back to the callback. Configure must run before any tap,
 * because the callback is unset until then.
 */
using System;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Core
{
  public class InGameDebugMenuItemToggle : MonoBehaviour
  {
#region Properties

    [SerializeField]
    [Header("Outlets")]
    private FontController _itemNameText;
    [Space]
    [SerializeField]
    private GameObject _toggledContainer;
    [SerializeField]
    private GameObject _notToggledContainer;


    [SerializeField, ReadOnly]
    [Header("Properties")]
    private InGameDebugMenuItem _item;
    public InGameDebugMenuItem Item { get { return _item; } }
    private Action<InGameDebugMenuItem> _tappedCallback;
#endregion

#region Public API

    public void SetToggled(bool toggled)
    {
      _toggledContainer.SetActive(toggled);
      _notToggledContainer.SetActive(!toggled);
    }

    public void Configure(InGameDebugMenuItem item, Action<InGameDebugMenuItem> tappedCallback)
    {
      _item = item;
      _tappedCallback = tappedCallback;

      _itemNameText.text = _item.Name;
    }

#endregion

#region Event Handlers

    public void HandleTapped()
    {
      _tappedCallback(_item);
    }

#endregion
  }
}
