/*
 * Unity component for the Facebook connect prompt: Configure shows or hides the reward badge from
 * the controller's fields, and the close and login buttons forward to the controller, which must
 * be configured first.
 */
using UnityEngine;
using Belsavel.UI;
using Belsavel.Core;

namespace Belsavel.Game{
public class FBLoginView : MonoBehaviour, IConfigurable<FBLoginViewController>
{
    FBLoginViewController _controller;

    [SerializeField]
    GameObject _rewardView;

    [SerializeField]
    FontController _rewardText;

    public void Configure (FBLoginViewController controller)
    {
        _controller = controller;

        if (controller.showRewards)
        {
            _rewardView.SetActive (true);
            _rewardText.text = "+" + controller.rewardAmount;
        }
        else
        {
            _rewardView.SetActive (false);
        }
    }

    public void OnClosePressed()
    {
        _controller.CloseDialogFromButton();
    }
    
    public void OnFBLoginPressed()
    {
        _controller.FBLogin();
    }
}
}
