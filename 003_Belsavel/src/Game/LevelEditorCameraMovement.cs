/*
 * Scrolls the main camera vertically in the level editor for Deep levels. A touch that starts
 * where a physics raycast hits nothing enables scrolling, later drag deltas move the camera's Y
 * within limits, and only a touch ending turns scrolling off.
 */
using UnityEngine;
using Belsavel.GameEditor;
using Belsavel.InputHandling;
using Belsavel.Puzzle;

namespace Belsavel.Game {
		public class LevelEditorCameraMovement : MonoBehaviour {
	
	    public float moveSensitivityY;
	    public bool invertMoveY;
	    
		Camera _camera;
		public const float CAMERA_BOARD_DOWN_OFFSET = 14f;
		public const float CAMERA_BOARD_UP_OFFSET = 4.8f;

		/// <summary>
		/// Set only when a touch begins over no collider, so drags that start on board objects
		/// never scroll.
		/// </summary>
		bool _canMove;

		void Start()
		{
			_camera = Camera.main;
		}
		
		void Update() 
		{
			switch (TouchInput.Phase) 
			{
			case TouchPhase.Began:
				if(Singleton<EditorBoardController>.Instance.editedLevel.goal.levelType == LevelType.Deep &&
					!Singleton<EditorBoardController>.Instance.disabled &&
			    	TouchInput.IsTouching)
			  	{
					Ray ray = Camera.main.ScreenPointToRay(TouchInput.TouchPosition);
					RaycastHit hit;
					if (Physics.Raycast(ray, out hit)) 
					{
					} 
					else 
					{
						_canMove = true;
					}
					
				}
			  break;
			  
			case TouchPhase.Moved:
				if(_canMove)
				{
    				Vector2 deltaPosition = TouchInput.TouchDeltaPosition;
					// A drag is skipped when the board Height is not above 14 minus Y unless
					// delta.y is negative, or when Y is at or above 4.8 unless delta.y is
					// positive.
					if(Singleton<EditorBoardController>.Instance.board.Height > (( _camera.transform.position.y * -1f )+CAMERA_BOARD_DOWN_OFFSET) 
				        || deltaPosition.y < 0f)
    				{
    					if(CAMERA_BOARD_UP_OFFSET > _camera.transform.position.y
    					    || deltaPosition.y > 0f)
    					{
			        		float deltaY = deltaPosition.y * this.moveSensitivityY * Time.deltaTime;
			                // Example: delta.y 10, sensitivity 2 and a 0.02 s frame give 0.4, and
			                // without invertMoveY the camera moves by -0.4.
			                deltaY = this.invertMoveY ? deltaY : (-1) * deltaY;
			                _camera.transform.position += new Vector3(0f, deltaY, 0f);
			            }
			        }
				}
			  break;
			  
			  case TouchPhase.Ended:
				_canMove = false;
			  break;
			  case TouchPhase.Canceled:
			  break;
			  case TouchPhase.Stationary:
			  break;
			  
			}
		}

		
	}
}
