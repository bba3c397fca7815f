/*
 * Makes the CTA object report taps, selection and drag forwarding to this component's game object,
 * adding any component that is missing.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.InputHandling;

namespace Belsavel.CellBoard
{
    public class CTADraggableBehaviour : CTABehaviour
    {

        TappableObject _tappableObject;
		DragForwardingObject _dragForwarder;

        protected override void SetUpCTAGameObject(GameObject ctaObject)
		{
			base.SetUpCTAGameObject(ctaObject);
			
			_tappableObject = _ctaObject.GetOrAddComponent<TappableObject>();
			_tappableObject.listener = this.gameObject;

			var selectableObject = _ctaObject.GetOrAddComponent<SelectableObject>();
			selectableObject.listener = this.gameObject;
			
			_dragForwarder = _ctaObject.GetOrAddComponent<DragForwardingObject>();
			_dragForwarder.listener = this.gameObject;
			// Drag forwarding starts disabled, so drags are not passed on until it is enabled.
			_dragForwarder.enabled = false;
		}
    }
}
