/*
 * Lazily created singleton that finds three scene cameras by GameObject name and caches them. Each
 * getter repeats the name lookup while its cached value is null, so a camera that is not found yet
 * is searched for again on every later access.
 */
using UnityEngine;

namespace Belsavel.Game
{
	public class CameraManager
	{
		private static CameraManager _instance;
		public static CameraManager Instance { get { if (_instance == null) _instance = new CameraManager(); return _instance;  } }

		private Camera _gameBoardCamera;
		private Camera _foregroundCamera;

		private string kGameBoardName = "GameBoardCamera";
		private string kForegroundCameraName = "BoardForeground Camera";

		public Camera GameBoardCamera
		{
			get
			{
				// Unity's overloaded null check also treats a destroyed Camera as null, so after a
				// scene change the camera is looked up again.
				if(_gameBoardCamera == null)
				{
					_gameBoardCamera = CameraFromObject(kGameBoardName);
				}

				return _gameBoardCamera;
			}
		}

		public Camera ForegroundCamera
		{
			get
			{
				if(_foregroundCamera == null)
				{
					_foregroundCamera = CameraFromObject(kForegroundCameraName);
				}
				return _foregroundCamera;
			}
		}

		private Camera _uiCamera;
		private string kUICameraName = "UICamera";

		public Camera UICamera
		{
			get
			{
				if(_uiCamera == null)
				{
					_uiCamera = CameraFromObject(kUICameraName);
				}
				return _uiCamera;
			}
		}

		/// <summary>
		/// Static helper that hands the point conversion to BoardAnimationRecipe.
		/// </summary>
		public static Vector3 CameraPointToCameraPoint(Camera source, Camera destination, Vector3 position)
		{
			return BoardAnimationRecipe.CameraPointToCameraPoint(source, destination, position);
		}

		private Camera CameraFromObject(string name)
		{
			var board = GameObject.Find(name);
			// Returns null when no object has that name; GetComponent also yields null when the
			// object has no Camera.
			if(board == null) return null;
			return board.GetComponent<Camera>();
		}
	}
}
