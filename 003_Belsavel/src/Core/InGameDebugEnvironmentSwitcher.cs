/*
 * A debug panel for changing the build environment stored in AppConfig. Awake fills the dropdown
 * once with every BuildEnvironment value by name. Each OnEnable moves the selection to AppConfig's
 * current environment, and Apply writes the selected value back. Dropdown index i and
 * kAllBuildEnvironments[i] name the same value because the options and the lookup both come from
 * this one array.
 */
using System.Collections.Generic;
using Belsavel.Core.Initialization;
using BuildEnvironment = Belsavel.Core.Initialization.AppConfig.BuildEnvironment;
using TMPro;
using UnityEngine;

namespace Belsavel.Core
{
  public class DebugEnvironmentSwitcher : MonoBehaviour
  {
#region Properties

#pragma warning disable 0169, 0114, 0649

    [Header("Outlets")]
    [SerializeField]
    private TMP_Dropdown _environmentDropdown;

#pragma warning restore 0169, 0114, 0649

    /// <summary>
    /// This is computed once per type, in the order Enum.GetValues returns, and shared by every
    /// instance.
    /// </summary>
    private static readonly BuildEnvironment[] kAllBuildEnvironments = (BuildEnvironment[])System.Enum.GetValues(typeof(BuildEnvironment));
#endregion

#region MonoBehaviour Callbacks

    private void Awake()
    {
      RefreshEnvironmentDropdown();
    }

    private void OnEnable()
    {
      SyncEnvironmentDropdownWithAppConfig();
    }

#endregion

#region Public API

    public void HandleApplyPressed()
    {
      AppConfig.Instance.Environment = GetSelected();
    }

#endregion

#region Private Methods

    private void RefreshEnvironmentDropdown()
    {
      var options = new List<TMP_Dropdown.OptionData>();
      for (int i = 0; i < kAllBuildEnvironments.Length; i++)
      {
        BuildEnvironment environment = kAllBuildEnvironments[i];
        options.Add(new TMP_Dropdown.OptionData(System.Enum.GetName(typeof(BuildEnvironment), environment)));
      }

      _environmentDropdown.options = options;
    }

    private void SyncEnvironmentDropdownWithAppConfig()
    {
      for (int i = 0; i < kAllBuildEnvironments.Length; i++)
      {
        BuildEnvironment environment = kAllBuildEnvironments[i];
        // If no value matches, the dropdown keeps whatever selection it already had.
        if (environment != AppConfig.Instance.Environment)
        {
          continue;
        }

        _environmentDropdown.value = i;
        break;
      }
    }

    private BuildEnvironment GetSelected()
    {
      // Both guards fall back to LOCAL and log a warning instead of indexing the array.
      if (kAllBuildEnvironments == null)
      {
        UnityEngine.Debug.LogWarning("No valid BuildEnvironments!");
        return BuildEnvironment.LOCAL;
      }

      if (kAllBuildEnvironments.Length <= 0)
      {
        UnityEngine.Debug.LogWarning("No valid BuildEnvironments!");
        return BuildEnvironment.LOCAL;
      }

      int index = _environmentDropdown.value;
      return kAllBuildEnvironments[index];
    }

#endregion
  }

  public class InGameDebugEnvironmentSwitcherMenuItem : InGameDebugMenuItem
  {
    public sealed override string Name { get { return "Switch Environments"; } }
    protected sealed override string PrefabName { get { return "DebugEnvironmentSwitcher"; } }
  }
}
