/*
 * Shows the reward badge with the controller's amount, e.g. "+50", when showRewards is set, and
 * hides it otherwise.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;

namespace Belsavel.Game{
public class FBConnectSuccessView : MonoBehaviour
{
    [SerializeField]
    GameObject _rewardView;

    [SerializeField]
    FontController _rewardText;

    FBConnectSuccessViewController _controller;

    public void Configure (FBConnectSuccessViewController controller)
    {
        _controller = controller;

        if (_controller.showRewards)
        {
            _rewardView.SetActive (true);
            _rewardText.text = "+" + _controller.rewardAmount;
        }
        else
        {
            _rewardView.SetActive (false);
        }
    }
}
}
