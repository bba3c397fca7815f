/*
 * Drives the lose dialog for a King of the Hill level. Configure stores the controller, has it
 * place progress nodes into the serialized holders, shows or hides the lost-heart container, and
 * starts loading the lose character sprite. The give-up and replay buttons forward to that
 * controller, so Configure must run before either handler fires.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;

namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill
{
	public class KingOfTheHillLevelLoseView : MonoBehaviour, IConfigurable<KingOfTheHillLevelLoseViewController> 
	{
		[SerializeField] GameObject[] _levelProgressViewHolders;
		[SerializeField] GameObject _heartLostContainer;
        [SerializeField] Image      _characterImage;

        private KingOfTheHillLevelLoseViewController _controller;

		public void Configure(KingOfTheHillLevelLoseViewController controller)
		{
			_controller = controller;

            _controller.SetupLevelProgressNodes(_levelProgressViewHolders);

			_heartLostContainer.SetActive (_controller.ShouldShowHeartLostContainer ());

            // The sprite load is skipped when no image is wired in the inspector or when the
            // controller reports no name, which happens when no event is active.
            if(_characterImage != null && string.IsNullOrEmpty(_controller.LoseCharacterImageName) == false)
            {
                _characterImage.AsyncLoadSprite(_controller.LoseCharacterImageName);
            }
		}

		public void GiveUpButtonPressed()
		{
			_controller.ExitToMap ();
		}

		public void ReplayButtonPressed()
		{
			_controller.ReplayLevel ();
		}

	}
}
