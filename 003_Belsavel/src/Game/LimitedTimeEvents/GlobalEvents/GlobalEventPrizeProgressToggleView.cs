/*
 * A single chest marker on the prize progress bar. The owning view sets its index, toggle group,
 * threshold label and earned state, and a press reports that index back through the delegate.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.UI;

namespace Belsavel.Game.LimitedTimeEvents.GlobalEvents
{
public class GlobalEventPrizeProgressToggleView : MonoBehaviour {

    #region Properties

    /// <summary>
    /// Set by the owner after the prefab loads. The press handler reports this value, so it must
    /// match the toggle's position in the threshold list.
    /// </summary>
    public int Index { get; set;}

    #endregion

    [SerializeField]
    private Toggle _toggle;

    [SerializeField]
    private FontController _prizeProgressThresholdNumber;

    [SerializeField]
    private GameObject _prizeProgressClosedChest;

    [SerializeField]
    private GameObject _prizeProgressOpenChest;

    [SerializeField]
    private GameObject _prizeProgressCheckmark;

    private IGlobalEventPrizeProgressToggleViewDelegate _delegate;

    #region Public Methods

    public void Configure(GlobalEventPrizeProgressToggleViewConfig config) {
        _delegate = config.viewDelegate;
    }

    /// <summary>
    /// Joining the shared group lets the progress view use AnyTogglesOn and SetAllTogglesOff across
    /// all chests.
    /// </summary>
    public void SetToggleGroup (ToggleGroup group) {
        _toggle.group = group;
    }

    public void SetToggleInteractable (bool isInteractable) {
        _toggle.interactable = isInteractable;
    }

    public void SetToggleOn (bool isOn) {
        _toggle.isOn = isOn;
    }

    public void SetProgressThresholdNumber (string threshold) {
        _prizeProgressThresholdNumber.text = threshold;
    }

    /// <summary>
    /// The checkmark and open chest share one flag and the closed chest takes its inverse, so
    /// exactly one chest state is visible.
    /// </summary>
    public void SetPrizeEarned (bool isClaimed) {
        _prizeProgressCheckmark.SetActive (isClaimed);
        _prizeProgressOpenChest.SetActive (isClaimed);
        _prizeProgressClosedChest.SetActive (!isClaimed);
    }

    #endregion

    #region UI Event Handling

    public void OnPrizeProgressTogglePressed() {
        _delegate.OnPrizeProgressTogglePressed (Index);
    }

    #endregion
}
}
