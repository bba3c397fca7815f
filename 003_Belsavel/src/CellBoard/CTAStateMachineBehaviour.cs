/*
 * On entering its animator state, creates a "CTA" child under the animated object and shows the
 * CTA for a state name. It can move the CTA to an anchor position and then adds an offset. On exit
 * it hides and destroys that child. The CTA is kept in a field between the two callbacks.
 */
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.CellBoard
{
    public class CTAStateMachineBehaviour : StateMachineBehaviour
    {
        public string ctaStateName = string.Empty;
        public bool shouldLookForAnchor;
        public Vector3 ctaOffset;
        CTABehaviour _cta;

        public override void OnStateEnter (Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            // An empty name falls back to the runtime type name, so a subclass named X shows the
            // CTA for state "X".
            if (string.IsNullOrEmpty (ctaStateName)) {
                ctaStateName = GetType ().Name;
            }

			var ctaObject = animator.transform.AddChild ("CTA");
			_cta = ctaObject.GetOrAddComponent<CTABehaviour> ();
			_cta.ShowCTAForState (ctaStateName);

            if (shouldLookForAnchor) {
                SetCTAPosition (_cta.transform, animator.gameObject);
            }

            // The offset is added after any anchor move, so it shifts the CTA away from the
            // anchor.
            _cta.transform.localPosition += ctaOffset;
        }

        private void SetCTAPosition (Transform ctaTransform, GameObject baseParent)
        {
            if (baseParent == null) {
                return;
            }

            // Takes the first TransformHolder on the object or its children; with none, the CTA
            // stays where it was created.
            var holder = baseParent.GetComponentInChildren<TransformHolder> ();
            if (holder == null) {
                return;
            }
            ctaTransform.position = holder.transformRef.position;
        }



        public override void OnStateExit (Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            // Hides the CTA and removes the child object created on entry.
            if (_cta != null) {
                _cta.HideCTA ();
                Destroy (_cta.gameObject);
                _cta = null;
            }
        }
    }
}
