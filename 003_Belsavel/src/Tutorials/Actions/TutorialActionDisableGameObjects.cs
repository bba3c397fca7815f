/*
 * Tutorial step that deactivates a message-configured list of game objects while it runs and
 * reactivates the list when it ends.
 */
using UnityEngine;
using Belsavel.Actions;

namespace Belsavel.Tutorials.Actions
{
	public class TutorialActionDisableGameObjects : TutorialAction
	{
		#region Private Variables

		private TutorialActionGameObjectInfo	_gameObjectInfo;

		#endregion //Private Variables

		#region Construction

		public TutorialActionDisableGameObjects()
		{

		}

		#endregion //Construction

		#region ITutorialAction Implementation

		public override void OnActionStarted		()
		{
			// _gameObjectInfo is set only in LoadFromMessage, which must run first. Null entries
			// are skipped here and in OnActionEnded.
			foreach( var go in _gameObjectInfo.GetObjectList() )
			{
				if( go == null )
					continue;

				go.SetActive(false);
			}
		}

		public override void OnActionEnded			()
		{
			// GetObjectList is called again rather than cached, and every listed object is
			// activated, including one that was already inactive before the step.
			foreach( var go in _gameObjectInfo.GetObjectList() )
			{
				if( go == null )
					continue;
				
				go.SetActive(true);
			}
		}

		public override void LoadFromMessage		(TutorialActionMessage message)
		{
			_gameObjectInfo = new TutorialActionGameObjectInfo(message);

			base.LoadFromMessage(message);
		}

		#endregion //ITutorialAction Implementation
	}
}
