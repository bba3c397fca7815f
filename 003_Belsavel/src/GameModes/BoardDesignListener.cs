/*
 * A Unity component that registers with BoardDesignMode and turns each mode transition into a
 * SendMessage to the components on its own GameObject. The registration made in Awake is undone in
 * OnDestroy. Receivers are optional: with DontRequireReceiver, no error is raised when no
 * component handles a message.
 */
using UnityEngine;

namespace Belsavel.GameModes
{
	public class BoardDesignListener : MonoBehaviour, IGameModeListener, IGameModeListener<BoardDesignMode>
	{
		public bool IsSubscribed { get; set; }
		
		void Awake()
		{
			BoardDesignMode.AddListener(this);
		}
		
		void OnDestroy()
		{
			BoardDesignMode.RemoveListener(this);
		}
		
		public void WillEnterGameMode ()
		{
			gameObject.SendMessage("UserWillEnterBoardDesignMode", SendMessageOptions.DontRequireReceiver);
		}
		
		public void DidEnterGameMode()
		{
			gameObject.SendMessage("UserDidEnterBoardDesignMode", SendMessageOptions.DontRequireReceiver);
		}
		
		public void WillLeaveGameMode ()
		{
			gameObject.SendMessage("UserWillLeaveBoardDesignMode", SendMessageOptions.DontRequireReceiver);
		}
		
		public void DidLeaveGameMode ()
		{
			gameObject.SendMessage("UserDidLeaveBoardDesignMode", SendMessageOptions.DontRequireReceiver);
		}
		
		public void WillReenterGameMode ()
		{
			gameObject.SendMessage("UserWillReenterBoardDesignMode", SendMessageOptions.DontRequireReceiver);
		}
		
		public void DidReenterGameMode ()
		{
			gameObject.SendMessage("UserDidReenterBoardDesignMode", SendMessageOptions.DontRequireReceiver);
		}	
	}
}
