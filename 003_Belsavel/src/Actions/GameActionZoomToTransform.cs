/*
 * Moves the main camera toward a transform by picking a spot a set distance behind it along the
 * camera's view direction, plus an optional offset. A GameActionZoomToPosition is built at Execute
 * time and also handles Stop and Undo.
 */
using Belsavel.CameraTools;
using System.Runtime.InteropServices;
using UnityEngine;

namespace Belsavel.Actions
{
	public class GameActionZoomToTransform : IGameAction
	{
		private const float kDefaultZoomDistance = 5.0f;
		
		private Transform _transform;
		private float _zoomDistance;
		private Vector3 _offset;
		private GameActionZoomToPosition _zoomAction;
		
		public GameActionZoomToTransform(Transform transform, float zoomDistance, [Optional] Vector3 offset)
		{
			_transform = transform;
			// Zero or negative distances fall back to 5 units.
			_zoomDistance = (zoomDistance > float.Epsilon) ? zoomDistance : kDefaultZoomDistance;
			_offset = offset;
		}
		
		public GameActionZoomToTransform(Transform transform) : this(transform, kDefaultZoomDistance)
		{
		}
		
		public void Execute()
		{
			if (_transform == null)
			{
				return;
			}
			
			Vector3 zoomToPosition = _transform.position - (Camera.main.transform.forward * _zoomDistance) + _offset;
			_zoomAction = new GameActionZoomToPosition(zoomToPosition);
			_zoomAction.Execute();
		}
		
		public void Stop()
		{
			if (_zoomAction != null)
			{
				_zoomAction.Stop();
			}
		}
		
		public void Undo()
		{
			if (_zoomAction != null)
			{
				_zoomAction.Undo();
			}
		}
	}
}
