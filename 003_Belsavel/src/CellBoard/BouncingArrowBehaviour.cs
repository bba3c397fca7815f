/*
 * Shows a bouncing arrow on this object's transform through a BouncingArrowViewController created
 * in Start, and dismisses the arrow in OnDestroy. The component is destroyed on the first
 * touch-down, when a timer runs out, or by anything else that destroys it.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.Controllers;
using Belsavel.Core.Views;
using UnityEngine;
using Belsavel.Core.Assets;
using Belsavel.Core.ContainerTypes;

namespace Belsavel.CellBoard
{
	public class BouncingArrowBehaviour : MonoBehaviour
	{
		public float AutomaticDismissDuration { get; set; }
		public bool DismissOnAnyTouch { get; set; }
		public Direction Direction { get; set; }
		public Vector3 Offset { get; set; }
		public bool DestroyIfTargetLost { get; set; }
		
		private BouncingArrowViewController _controller;
		
		/// <summary>
		/// Awake runs before callers can set these properties, so values assigned right after
		/// AddComponent override them; a duration of 0 starts no timer.
		/// </summary>
		void Awake()
		{
			this.AutomaticDismissDuration = 0;
			this.DismissOnAnyTouch = true;
		}

		void Start()
		{
			_controller = new BouncingArrowViewController(this.transform, Direction, Offset, DestroyIfTargetLost);
			BouncingArrowViewController.Present(_controller);

			if (AutomaticDismissDuration > 0)
			{
				StartCoroutine(DismissWhenExpired());
			}
		}

		void Update()
		{
			if (DismissOnAnyTouch)
			{
				if (InputHandling.TouchInput.IsTouchDown)
				{
					// Destroys only this component, not its GameObject, and OnDestroy then
					// dismisses the arrow.
					Destroy(this);
				}
			}
		}

		void OnDestroy()
		{
			if (_controller != null)
			{
				_controller.Dismiss();
				_controller = null;
			}
		}

		System.Collections.IEnumerator DismissWhenExpired()
		{
			yield return new WaitForSeconds(this.AutomaticDismissDuration);
			Destroy(this);
		}
	}
}
