/*
 * Picks which content the slider dialog shows, energy or gem, from the slider type of the
 * controller it is configured with.
 */
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.Game.UI
{
    public class NotificationSliderView : MonoBehaviour, IConfigurable<NotificationSliderViewController>
    {
        [SerializeField]
        private GameObject _energyView;

        [SerializeField]
        private GameObject _gemView;

        private NotificationSliderViewController _controller;

        public void Configure(NotificationSliderViewController inputController)
        {
            _controller = inputController;

            // Any type other than energy shows the gem view, so exactly one of the two objects is
            // active.
            var energy = (_controller.sliderType == NotificationSliderType.NotificationSliderTypeEnergy);
            _energyView.SetActive(energy);
            _gemView.SetActive(energy == false);
        }
    }
}
