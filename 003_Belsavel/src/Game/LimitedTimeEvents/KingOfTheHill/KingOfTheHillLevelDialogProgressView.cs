/*
 * Sets one level marker in the level dialog's progress strip. Configure asks the controller about
 * the level at Index and switches crowns, level labels and the current, previous, passed, failed,
 * active and inactive visuals to match. Index must be set before Configure. Each paired object
 * gets opposite states, so exactly one of current or previous, and one of active or inactive, is
 * on.
 */
using System;
using System.Collections.Generic;
using UnityEngine;



using Belsavel.UI;

namespace Belsavel.Game.LimitedTimeEvents.KingOfTheHill {
	public class KingOfTheHillLevelDialogProgressView : MonoBehaviour {
		[SerializeField] private GameObject 		_previousLevelContainer = null;
		[SerializeField] private GameObject 		_currentLevelContainer = null;
		
		[SerializeField] private GameObject			_inactiveState = null;
		[SerializeField] private GameObject			_activeState = null;
		[SerializeField] private GameObject			_passed = null;
		[SerializeField] private GameObject			_failed = null;
		
		[SerializeField] private List<GameObject>	_crowns = null;
		[SerializeField] private List<FontController>	_levelNumberLabels = null;
		[HideInInspector] public int 				Index {get; set;} //mono editor prevents auto props with serialization from showing up in inspector

		public void Configure(IKingOfTheHillLevelDialogProgressViewController controller) {
			for (int i = 0; i < _crowns.Count; i ++) {
				// Every crown marks only the last level, so all crowns switch on or off together.
				_crowns[i].SetActive(controller.IsLastLevel(Index));
			}
			
			for (int i = 0; i < _levelNumberLabels.Count; i ++) {
				_levelNumberLabels[i].text = controller.LevelDisplayId(Index);
			}
			
			_previousLevelContainer.SetActive(!controller.IsCurrentLevel(Index));
			_currentLevelContainer.SetActive(controller.IsCurrentLevel(Index));
			
			_passed.SetActive(controller.IsLevelCompleted(Index));
			_failed.SetActive(controller.IsLevelFailed(Index));
			
			_inactiveState.SetActive(!controller.IsLevelAvailable(Index));
			_activeState.SetActive(controller.IsLevelAvailable(Index));
		}
	}
}
