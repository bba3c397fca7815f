/*
 * Positions an orthographic board camera to suit the device orientation and moves it vertically,
 * either instantly or gradually. Portrait and landscape each have their own camera size, viewport
 * Y and starting Y, and they are reapplied whenever the orientation-change event fires.
 * AnimateToOffset only sets a target and the Animating flag. Update then steps the current offset
 * toward that target each frame until it lands. The camera's Y is always written as the
 * orientation's start Y plus the current offset, so every move ends in UpdateCameraPosition.
 */
using Belsavel.Core;
using Belsavel.InputHandling;
using System;
using UnityEngine;

namespace Belsavel.Game
{
	public class BoardCameraController : Singleton<BoardCameraController>
	{
		private const Single GAMEBOARD_CAMERA_SIZE_PORTRAIT = 5.9f;
		private const Single GAMEBOARD_CAMERA_SIZE_LANDSCAPE = 5f;

		private const Single GAMEBOARD_CAMERA_START_Y_PORTRAIT = -1.33f;
		private const Single GAMEBOARD_CAMERA_START_Y_LANDSCAPE = -0.7f;

		private const Single GAMEBOARD_CAMERA_VIEWPORT_Y_PORTRAIT = -0.3f;
		private const Single GAMEBOARD_CAMERA_VIEWPORT_Y_LANDSCAPE = -0.35f;

		private const Single CAMERA_SPEED_MULTIPLIER = 2.0f;

		[SerializeField]
		private Camera _gameboardCamera;

		/// <summary>
		/// The final offset is the last settled value and is where the next animation starts. The
		/// current offset is what the camera shows. The target is where stepping stops. The
		/// animating offset keeps the caller's raw offset so the target can be rebuilt after a
		/// rotation. The normal speed is restored when a move completes.
		/// </summary>
		private Single _finalCameraYOffset;
		private Single _currentCameraYOffset;
		private Single _targetCameraYOffset;
		private Single _animatingOffset;
		private Single _speed;
		private Single _normalSpeed;

		public Boolean Animating { get; private set; }

		private void Awake()
		{
			// Paired with the unsubscribe in OnDestroy so the destroyed controller is not called
			// back.
			DeviceOrientationEventManager.Instance.DeviceOrientationChanged += OnDeviceOrientationChanged;
		}

		private void Start()
		{
			this.UpdateGameboardCamera();
		}

		private void Update()
		{
			if (this.Animating == false)
			{
				return;
			}

			if (TouchInput.IsTouchDown)
			{
				// The doubling compounds on every frame the touch stays down, so a speed of 1
				// becomes 8 after three such frames, until the move completes and the normal speed
				// is restored.
				this._speed *= CAMERA_SPEED_MULTIPLIER;
			}

			this.UpdateCameraOffset();
		}


		protected override void OnDestroy()
		{
			DeviceOrientationEventManager.Instance.DeviceOrientationChanged -= OnDeviceOrientationChanged;
		}

		private void OnDeviceOrientationChanged()
		{
			// Only a positive stored offset triggers a rebuild. A zero offset, as after Reset,
			// keeps the old target.
			if (this._animatingOffset > 0.0f)
			{
				if (DeviceUtils.IsGamePortraitOrientation())
				{
					this._targetCameraYOffset = GAMEBOARD_CAMERA_START_Y_PORTRAIT + this._animatingOffset;
				}
				else
				{
					this._targetCameraYOffset = GAMEBOARD_CAMERA_START_Y_LANDSCAPE + this._animatingOffset;
				}
			}

			// When idle, snap straight to the new target. Mid-animation, Update keeps stepping
			// toward it instead.
			if (!this.Animating)
			{
				this._currentCameraYOffset = this._targetCameraYOffset;
				this._finalCameraYOffset = this._currentCameraYOffset;
			}

			this.UpdateGameboardCamera();
		}

		public void Reset()
		{
			this._animatingOffset = 0.0f;
			this._finalCameraYOffset = 0.0f;
			this._currentCameraYOffset = 0.0f;
			this._targetCameraYOffset = 0.0f;

			this.UpdateGameboardCamera();
		}

		private void UpdateGameboardCamera()
		{
			if (DeviceUtils.IsGamePortraitOrientation())
			{
				this._gameboardCamera.orthographicSize = GAMEBOARD_CAMERA_SIZE_PORTRAIT;
				this._gameboardCamera.rect = new Rect(0.0f, GAMEBOARD_CAMERA_VIEWPORT_Y_PORTRAIT, 1.0f, 1.0f);
			}
			else
			{
				this._gameboardCamera.orthographicSize = GAMEBOARD_CAMERA_SIZE_LANDSCAPE;
				this._gameboardCamera.rect = new Rect(0.0f, GAMEBOARD_CAMERA_VIEWPORT_Y_LANDSCAPE, 1.0f, 1.0f);
			}

			this.UpdateCameraPosition();
		}

		private void UpdateCameraPosition()
		{
			if (DeviceUtils.IsGamePortraitOrientation())
			{
				this._gameboardCamera.transform.localPosition = new Vector3(
					this._gameboardCamera.transform.localPosition.x,
					GAMEBOARD_CAMERA_START_Y_PORTRAIT + this._currentCameraYOffset,
					this._gameboardCamera.transform.localPosition.z
					);
			}
			else
			{
				this._gameboardCamera.transform.localPosition = new Vector3(
					this._gameboardCamera.transform.localPosition.x,
					GAMEBOARD_CAMERA_START_Y_LANDSCAPE + this._currentCameraYOffset,
					this._gameboardCamera.transform.localPosition.z
					);
			}
		}

		private void UpdateCameraOffset()
		{
			Boolean completed;

			// One step per frame toward the target. The move finishes once it is within 0.1. For
			// example, with current 0, target 1, speed 2 and deltaTime 0.45, current becomes 0.9,
			// the gap is 0.1, so it completes.
			if (this._currentCameraYOffset < this._targetCameraYOffset)
			{
				this._currentCameraYOffset += Time.deltaTime * this._speed;
				completed = (this._targetCameraYOffset - this._currentCameraYOffset) <= 0.1f;
			}
			else
			{
				this._currentCameraYOffset -= Time.deltaTime * this._speed;
				completed = (this._targetCameraYOffset - this._currentCameraYOffset) >= -0.1f;
			}

			if (completed)
			{
				// Snapping removes the leftover gap of up to 0.1 and records the settled value for
				// the next AnimateToOffset.
				this._currentCameraYOffset = this._targetCameraYOffset;
				this._finalCameraYOffset = this._currentCameraYOffset;
				this.Animating = false;
				this._speed = this._normalSpeed;
			}

			this.UpdateCameraPosition();
		}

		public void JumpToOffset(Single offset)
		{
			if (DeviceUtils.IsGamePortraitOrientation())
			{
				this._targetCameraYOffset = GAMEBOARD_CAMERA_START_Y_PORTRAIT + offset;
			}
			else
			{
				this._targetCameraYOffset = GAMEBOARD_CAMERA_START_Y_LANDSCAPE + offset;
			}

			this._currentCameraYOffset = this._targetCameraYOffset;
			this._finalCameraYOffset = this._currentCameraYOffset;

			this.UpdateCameraPosition();
		}

		public void AnimateToOffset(Single offset, Single speed)
		{
			// Restart from the last settled offset, so an animation interrupted midway begins
			// again from where the previous one finished.
			this._currentCameraYOffset = this._finalCameraYOffset;

            this._animatingOffset = offset;
			if (DeviceUtils.IsGamePortraitOrientation())
			{
				this._targetCameraYOffset = GAMEBOARD_CAMERA_START_Y_PORTRAIT + offset;
			}
			else
			{
				this._targetCameraYOffset = GAMEBOARD_CAMERA_START_Y_LANDSCAPE + offset;
			}
			this._speed = speed;
			this._normalSpeed = speed;

			this.Animating = true;
		}
	}
}
