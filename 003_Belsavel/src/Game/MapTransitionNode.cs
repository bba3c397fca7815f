/*
 * Shows a boat path on the world map leading to another world and forwards taps on it to the map
 * controller. Start hides the node when its target world is past the world count. Otherwise it
 * plays a mesh animation chosen by the travel direction and by whether the target world is
 * unlocked. Its FBMapIcons detach, attach and finish a flying player picture.
 */
using System;
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.Game
{
	public class MapTransitionNode : MonoBehaviour
	{
		private const float LEADERBOARD_MY_Y_OFFSET = 120.0f;
		
		private bool _loadingMyPicturePrefab;
		private FBMapIcons _mapIcons;
		private bool _shouldSetupPictures;
		private WorldMapController _mapController;

		[SerializeField]
		private int _worldIdToTransitionTo;

		[SerializeField]
		private S8Mesh _mesh;

		private void Start()
		{
			_mapIcons = new FBMapIcons(0, gameObject, 0, LEADERBOARD_MY_Y_OFFSET);
			_mapController = gameObject.GetComponentInParent<WorldMapController>();
			if(_worldIdToTransitionTo <= Worlds.Instance.NumberOfWorlds())
			{
				gameObject.SetActive(true);
				// Example: current world 3 and target 2 give "left" and number 2, so an unlocked
				// target plays "world_map/boat2_leftarrow.pbin"; target 4 gives "right", number 3
				// and "world_map/boat_generic_rightarrow.pbin".
				string pathDirection = _worldIdToTransitionTo <= _mapController.CurrentWorldId ? "left" : "right";
				int transitionNumber = Math.Min(_worldIdToTransitionTo, _mapController.CurrentWorldId);
				
				string arrowText = !Worlds.Instance.IsWorldUnLocked(_worldIdToTransitionTo) ? "noarrow" : "arrow";

				// The node stays active but gets no animation when no mesh is assigned.
				if(_mesh == null)
				{
					return;
				}
				if(transitionNumber <= 2)
				{
					_mesh.pbinPath = String.Format("world_map/boat{0}_{1}{2}.pbin", transitionNumber, pathDirection, arrowText);
				}
				else
				{
					_mesh.pbinPath = String.Format("world_map/boat_generic_{0}{1}.pbin", pathDirection, arrowText);
				}

				_mesh.ResetAndPlay();
			}
			else
			{
				gameObject.SetActive(false);
			}
		}

		public void MapTransitionPressed()
		{
			// Taps on a locked or nonexistent target world are ignored.
			if(!Worlds.Instance.IsWorldUnLocked(_worldIdToTransitionTo))
			{
				return;
			}

			if(_worldIdToTransitionTo > Worlds.Instance.NumberOfWorlds())
			{
				return;
			}

			_mapController.OnNextWorldNodeTapped(_worldIdToTransitionTo);
		}

		public GameObject RemoveMyPicture()
		{
			return _mapIcons.DetachMyPicture();
		}
		
		public void AttachMyPicture(GameObject picture, float duration)
		{
			if(picture == null)
			{
				return;
			}
			
			_mapIcons.AttachMyPicture(picture, duration);
		}
		
		public void SetupMyPicture()
		{
			if(_mapIcons != null)
			{
				_mapIcons.SetupPictures(true);
			}
		}
		
		public void FinishFlyingPicture()
		{
			// Assumes Start has already created the icons.
			_mapIcons.FinishFlyingPicture();
		}
	}
}
