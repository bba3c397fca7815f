/*
 * Level node view for the world map. Configure takes the LevelNodeController from the config and
 * sets the label. Once the level is complete it shows a checkmark and disables both buttons;
 * otherwise it shows particles. It also loads the gleam and sparkle materials. SetLocked leaves
 * exactly one of the locked and unlocked buttons active, NodePressed opens level selection, and
 * destruction notifies the controller.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.UI;
using Belsavel.Core;

namespace Belsavel.Game.UI
{
	public class KingOfTheHillLevelNodeView : MonoBehaviour, ILevelNodeView, IConfigurable<LevelNodeConfig>
	{
		#region member variables
		// UI items
		[SerializeField]
		FontController _levelNumber;
		[SerializeField]
		Image _buttonImage;
		[SerializeField]
		Button _unlockedButton;
		[SerializeField]
		Button _lockedButton;
		[SerializeField]
		Image _checkmark;
		[SerializeField]
		GameObject _particles;

		[SerializeField]
		public Renderer _iconGleamRenderer;
		[SerializeField]
		public Renderer _nodeSparkleRenderer;

		LevelNodeController _controller;

		/// <summary>
		/// -1 starts the cache, so the first Configure sets the label unless the level id is -1;
		/// later calls skip it while the id is unchanged.
		/// </summary>
		int _displayedLevelId = -1;
		
		#endregion member variables

		#region ILevelNodeView interface implementation
		
		public void Configure( LevelNodeConfig config )
		{
			_controller = config.controller;

			// Configure UI
			int levelId = _controller.LevelDataMessage.levelData.levelId;

			if (levelId != _displayedLevelId) 
			{
				_levelNumber.text = GetDisplayLevelText();
				_displayedLevelId = levelId;
			}

			bool isLevelComplete = _controller.IsLevelCompleted(levelId);
			_checkmark.gameObject.SetActive(isLevelComplete);
			
			_particles.SetActive(!isLevelComplete);

			// Completed levels become non-interactable, and incomplete ones are re-enabled on
			// every Configure.
			SetInteractable(!isLevelComplete);

			MaterialLoader.LoadMaterialWithRenderer("gleam_texture_map", _iconGleamRenderer);
			MaterialLoader.LoadMaterialWithRenderer("sparklesparkle", _nodeSparkleRenderer);
		} 

		public void SetInteractable(bool interactable)
		{
			_unlockedButton.interactable = interactable;
			_lockedButton.interactable = interactable;
		}
		
		public string GetDisplayLevelText()
		{
			return _controller.LevelDataMessage.levelData.displayString;
		}

		public void SetLocked(bool locked)
		{
			// Both buttons are deactivated first so that exactly one ends up active.
			_unlockedButton.gameObject.SetActive(false);
			_lockedButton.gameObject.SetActive(false);
			if (locked)
			{
				_lockedButton.gameObject.SetActive(true);
			}
			else
			{
				_unlockedButton.gameObject.SetActive(true);
			}
		}
		
		public TutorialSpotlightFilterEllipse SpotlightFilter()
		{
			RectTransform rectTransform = _buttonImage.rectTransform;
			Vector2 screenPoint = RectTransformUtility.WorldToScreenPoint(ApplicationController.Instance.WorldMapCamera, rectTransform.position);
			// Ellipse centered on the button image's screen position as seen by the world map
			// camera.
			TutorialSpotlightFilterEllipse spotlightFilter = new TutorialSpotlightFilterEllipse(50, 50, 50, 50, screenPoint);
			return spotlightFilter;
		}
		
		#endregion ILevelNodeView interface implementation

		#region lifecycle
		void OnDestroy() 
		{
			// Null when the view is destroyed before Configure has run.
			if(_controller != null)
			{
				_controller.OnViewDestroy();
			}
		}
		#endregion lifecycle
		#region notifications

		public void NodePressed()
		{
			_controller.OpenLevelSelection();
		}
		#endregion notifications

		public bool IsActiveAndEnabled ()
		{
			return isActiveAndEnabled;
		}
		
		public GameObject GateViewPlaceHolder ()
		{
			// This node type has no gate placeholder.
			return null;
		}
	}
}
