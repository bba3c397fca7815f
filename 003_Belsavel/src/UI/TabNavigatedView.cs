/*
 * Keeps a row of toggles and their matching content containers in step with an active tab index.
 * Configure must supply the delegate and data source before Refresh or any toggle event. Refresh
 * turns on the toggle and container at the data source's index and turns off the others. A toggle
 * turning on reports its index to the delegate, while a toggle turning off is ignored.
 */
using System.Diagnostics;
using Belsavel.Core;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.UI
{
  public class TabNavigatedView : MonoBehaviour, IConfigurable<TabNavigatedViewConfig>
  {
    [SerializeField] private Toggle[] _toggles;
    [SerializeField] private GameObject[] _gameObjectContainers;

    private ITabNavigatedViewDelegate _delegate;
    private ITabNavigatedViewDataSource _dataSource;

    public void Configure(TabNavigatedViewConfig data)
    {
      _delegate = data.viewDelegate;
      _dataSource = data.viewDataSource;
    }

    [Conditional("S8DEBUG")]
    private void AssertSetup()
    {
    }

    public void Refresh()
    {
      for (int i = 0; i < _gameObjectContainers.Length; i++)
      {
        if (i == _dataSource.ActiveIndex)
        {
          SetToggleActive(i, true);
          break;
        }
      }

      for (int i = 0; i < _gameObjectContainers.Length; i++)
      {
        if (i != _dataSource.ActiveIndex)
        {
          SetToggleActive(i, false);
        }
      }
    }

    private void SetToggleActive(int toggleIndex, bool isActive)
    {
      // An index whose container is unassigned is skipped entirely, so its toggle is left
      // unchanged as well.
      if (_gameObjectContainers[toggleIndex] == null)
      {
        return;
      }

      _toggles[toggleIndex].SetIsOn(isActive);
      _gameObjectContainers[toggleIndex].SetActive(isActive);
    }

    public void OnToggleValueChanged(int toggleIndex)
    {
      if (!_toggles[toggleIndex].isOn)
      {
        return;
      }

      _delegate.SetActiveIndex(toggleIndex);
    }
  }
}
