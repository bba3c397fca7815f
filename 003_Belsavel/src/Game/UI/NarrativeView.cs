/*
 * Fills the narrative dialog from the controller's narrativeMessage: the text, plus five images
 * loaded asynchronously by name for the background, the left and right foreground and the left and
 * right baby figures. Configure must get a controller whose narrativeMessage is already set, since
 * every value shown is read from it when Configure runs.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;

namespace Belsavel.Game.UI
{
    public class NarrativeView : MonoBehaviour, IConfigurable<NarrativeViewController>
    {
        [SerializeField]
        private Image _narrativeBackgroundImage = null;
        [SerializeField]
        private Image _narrativeForegroundLeftImage = null;
        [SerializeField]
        private Image _narrativeForegroundRightImage = null;
        [SerializeField]
        private Image _babyLeftImage = null;
        [SerializeField]
        private Image _babyRightImage = null;
        [SerializeField]
        private Belsavel.UI.FontController _text = null;

        NarrativeViewController _controller;


        public void Configure(NarrativeViewController inputController)
        {
            // The controller is kept, but the displayed content is copied once here and is not
            // refreshed if the message changes later.
            _controller = inputController;

            _text.text = _controller.narrativeMessage.text;

            _narrativeBackgroundImage.AsyncLoadSprite( _controller.narrativeMessage.narrativeBackground);
            _narrativeForegroundLeftImage.AsyncLoadSprite( _controller.narrativeMessage.narrativeForegroundLeft);
            _narrativeForegroundRightImage.AsyncLoadSprite( _controller.narrativeMessage.narrativeForegroundRight);
            _babyLeftImage.AsyncLoadSprite( _controller.narrativeMessage.babyLeft);
            _babyRightImage.AsyncLoadSprite(_controller.narrativeMessage.babyRight);
        }
    }
}
