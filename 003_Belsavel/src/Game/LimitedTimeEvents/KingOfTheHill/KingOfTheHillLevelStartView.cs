/*
 * Drives the pre-game dialog for a King of the Hill level. Configure stores the controller, lets
 * it lay out the progress nodes, sets the header text, and starts an async load of the event
 * character sprite.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using Belsavel.UI;

namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill
{
	public class KingOfTheHillLevelStartView : MonoBehaviour, IConfigurable<KingOfTheHillLevelStartViewController> 
	{
        [SerializeField] FontController 	_headerText;
		[SerializeField] GameObject[] 		_levelProgressViewHolders;
		[SerializeField] Image              _characterImage;

		private KingOfTheHillLevelStartViewController _controller;

		public void Configure(KingOfTheHillLevelStartViewController controller)
		{
			_controller = controller;
			
			_controller.SetupLevelProgressNodes(_levelProgressViewHolders);
            _headerText.text = _controller.HeaderText();

            // The load is skipped when no image is assigned or when no active event supplies a
            // name.
            if(_characterImage != null && string.IsNullOrEmpty(controller.CharacterImageName) == false)
            {
               _characterImage.AsyncLoadSprite(controller.CharacterImageName);
            }

		}
	}
}
