/*
 * A CTA whose shown object can be tapped, with taps going either to a listener game object or to
 * an ICTATap delegate. Each public entry point sets one of these targets and clears the other
 * before showing the CTA. SetUpCTAGameObject reads both fields when it configures the CTA object.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.InputHandling;

namespace Belsavel.CellBoard
{
    public class CTATappableBehaviour : CTABehaviour
    {
        public float tapDetectionSize = 0.4f;
        
        GameObject _tapListener;
        ICTATap _tapDelegate;

        public void ShowTappableCTAForState(string stateName,ICTATap tapDelegate)
        {
            _tapDelegate = tapDelegate;
            _tapListener = null;
            ShowCTAForState(stateName);
        }

        public void ShowTappableCTAForState(string stateName,GameObject tapListener)
        {
            _tapListener = tapListener;
            _tapDelegate = null;
            ShowCTAForState (stateName);
        }

        protected override void SetUpCTAGameObject (GameObject ctaObject)
        {
            base.SetUpCTAGameObject (ctaObject);
            var tappableObject = _ctaObject.GetOrAddComponent<TappableObject> ();
            // The listener is null when a delegate was chosen, so TappableObject then has no
            // listener.
            tappableObject.listener = _tapListener;

            var boxCollider = _ctaObject.GetComponent<BoxCollider>();
            // An existing collider is kept unchanged. A new one is sized by tapDetectionSize: 0.4
            // gives a 0.4 cube centred 0.4 above the origin.
            if(boxCollider == null){
                boxCollider = _ctaObject.AddComponent<BoxCollider>();
                boxCollider.size = Vector3.one * tapDetectionSize;
                boxCollider.center = Vector3.up * tapDetectionSize;
            }

            if(_tapDelegate != null){
                var ctaTapResponder = ctaObject.GetOrAddComponent<CTATapResponder>();
                ctaTapResponder.OnTapDelegate = _tapDelegate;
            } else {
                // This drops any responder left from an earlier delegate setup, so that old
                // delegate no longer gets taps once a listener object is used.
                ctaObject.RemoveComponent<CTATapResponder>();  
            }
        }
    }
}
